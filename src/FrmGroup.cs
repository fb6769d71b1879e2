/*
 * Shows a list of all camera group names from CamGroupManager above the panoramic video view.
 * Picking a name looks the group up and raises eventGetCamGroup, which the constructor wires to
 * the view's GetGroupCams. The view reports its play state through eventGetVideoState. The owner's
 * map handlers then get eventClearAndReMarkQJ while playing and eventClearMarkQJ otherwise.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace QJVideo
{
    //全景摄像机分组窗体: 分组列表和全景视频画面
    public partial class FrmGroup : Form
    {
        #region 成员变量
        public EventHandler eventGetCamGroup;
        public EventHandler eventClearAndReMarkQJ;
        public EventHandler eventClearMarkQJ;
        private CamGroupCollection m_lstCamGroup;
        #endregion

        public FrmGroup()
        {
            InitializeComponent();
            frmQJVideoView.eventGetVideoState += onGetVideoState;
            eventGetCamGroup += frmQJVideoView.GetGroupCams;
            m_lstCamGroup = CamGroupManager.Instance.LstAllCamGroup;
            foreach (CamGroup camGroup in m_lstCamGroup.List)
            {
                lstGroup.Items.Add(camGroup.Name);
            }
        }

        public FrmQJVideoView GetView()
        {
            return frmQJVideoView;
        }

        public List<string> GetPlayListCamQJ()
        {
            return frmQJVideoView.GetPlayListCam();
        }

        public void CloseQJVideo()
        {
            frmQJVideoView.StopVideoQJ();
        }

        //选中分组即播放该组摄像机
        private void lstGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            CamGroup camGroup = m_lstCamGroup.FindByName((string)lstGroup.SelectedItem);
            // Only a group found by that name is passed on.
            if (camGroup != null)
            {
                eventGetCamGroup(camGroup, e);
            }
        }

        //播放中则重新标注摄像机, 否则清除标注
        private void onGetVideoState(object sender, EventArgs e)
        {
            // The sender must be a boxed bool; any other sender throws InvalidCastException here.
            EventHandler handler = (bool)sender ? eventClearAndReMarkQJ : eventClearMarkQJ;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
