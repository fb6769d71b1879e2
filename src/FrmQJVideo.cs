/*
 * Hosts two panels: the left one embeds a FrmGroup as a child form, and the right one shows the
 * map form supplied by App. Events raised by FrmGroup drive map marking: one clears all marked
 * cameras and marks those in the group form's play list, another only clears. InitControl must run
 * after App is set, since loading the map reads App.MapForm; ReleaseControl closes the video,
 * clears marks and then takes the map back out of the panel.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FormMap;
using PluginFramework;

#endregion

namespace QJVideo
{
    public partial class FrmQJVideo : Form
    {
        #region 全景摄像机成员变量
        private IApplication app;
       


        public IApplication App
        {
            set { app = value; }
            get { return app; }
        }
        /// <summary>
        /// Refreshed from FrmGroup.GetView on every AddGroupAndVideo call and handed out by
        /// GetPlayControl.
        /// </summary>
        public UserControl m_ctrlQJView;
        private FrmGroup frmCamGroup;
        #endregion
    
        private IContainer components = null;
        /// <summary>
        /// Calls AddGroupAndVideo here; InitControl calls it again on the same FrmGroup, whose
        /// handlers are added only once.
        /// </summary>
        public FrmQJVideo()
        {
            InitializeComponent();

            AddGroupAndVideo();
        }
        /// <summary>
        /// Creates the embedded group form and subscribes its events only once. The panel add
        /// still runs on every call, which leaves the form in the panel once.
        /// </summary>
        private void AddGroupAndVideo()
        {
            if (frmCamGroup == null)
            {
                // TopLevel false lets the form sit inside panelGroup as a child control, filling
                // it with no border.
                frmCamGroup = new FrmGroup
                {
                    TopLevel = false,
                    Dock = DockStyle.Fill,
                    FormBorderStyle = FormBorderStyle.None
                };
            
                frmCamGroup.eventGetCamGroup += onGetGroupInfo;
                frmCamGroup.eventClearAndReMarkQJ += onClearAndReMarkQJ;
                frmCamGroup.eventClearMarkQJ += onClearMarkQJ;
            }
            panelGroup.Controls.Add(frmCamGroup);
            m_ctrlQJView = frmCamGroup.GetView();
            frmCamGroup.Visible = true;
        }
        public UserControl GetPlayControl()
        {
            return m_ctrlQJView;
        }
        public void InitControl()
        {
            AddGroupAndVideo();
            LoadMapQJ();
        }
        public void ReleaseControl()
        {
            CloseVideoQJ();
            ClearMapMarkQJ();
            ReleaseMapQJ();
        }
        #region 加载地图
        private void LoadMapQJ()
        {
            // App must be set first; a null App makes this throw.
            app.MapForm.Text = "地图";
            panelGIS.Controls.Add(app.MapForm);
            app.MapForm.Visible = true;
        }
        private void ReleaseMapQJ()
        {
            // The map form is only hidden and detached, not disposed, so LoadMapQJ can add it
            // again.
            panelGIS.Controls.Remove(app.MapForm);
            app.MapForm.Visible=false;
        }
        #endregion

        #region　加载和释放视频
        public void CloseVideoQJ()
        {
            if (frmCamGroup != null)
            {
                frmCamGroup.CloseQJVideo();
            }
        }
        #endregion

        #region 底图摄像机标注功能

        private void ClearMapMarkQJ()
        {
            // The map form is cast to GisForm, so any other form type here makes the cast throw.
            if (app.MapForm != null)
            {
                ((GisForm)app.MapForm).ClearAllMarkCams();
            }
        }
        /// <summary>
        /// Clears before marking so that marks from an earlier group do not remain beside the
        /// cameras from the current play list.
        /// </summary>
        private void LoadMapMarkQJ()
        {
            if (app.MapForm != null)
            {
                ((GisForm)app.MapForm).ClearAllMarkCams();
                ((GisForm)app.MapForm).MarkPlayingCams(frmCamGroup.GetPlayListCamQJ(),"");
            }
        }

        private void onClearAndReMarkQJ(object sender, EventArgs e)
        {
            LoadMapMarkQJ();
        }
        private void onClearMarkQJ(object sender, EventArgs e)
        {
            ClearMapMarkQJ();
        }
        private void onGetGroupInfo(object sender, EventArgs e)
        {
            // A sender that is not a CamGroup makes the cast throw; a null sender passes the cast
            // and is skipped.
            CamGroup camgroup=(CamGroup)sender;
            if (camgroup != null)
            {
                string infoGroup = "";
                foreach (CamGroupItem item in camgroup.GroupItem.List)
                {
                    int camid = item.CamId;
                    infoGroup += camid.ToString() + "$";
                }
            }
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
   
 
   
}
