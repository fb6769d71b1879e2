/*
 * Shows video from a CPlayQJVideo player drawing into panelQJView, and turns mouse input on that
 * panel into player calls: left-button drags pan by the mouse offset, wheel notches zoom, and the
 * snap button saves a frame as a JPEG. GetGroupCams loads a group's cameras into the player, then
 * controls playback and reports the player's state through eventGetVideoState; the camera ids it
 * collects are what GetPlayListCam returns.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SysCommon;
using SysConfig;
using VideoCommon;

#endregion

namespace QJVideo
{
    public partial class FrmQJVideoView : UserControl
    {
        #region 全景摄像机成员变量
        /// <summary>
        /// Raised at the end of GetGroupCams with the player's QJVideoState as sender; there is no
        /// null check, so a handler must be attached first.
        /// </summary>
        public EventHandler eventGetVideoState;
        private CPlayQJVideo m_playerQJ = null;
        private CamGroupItemCollection m_curCamGroup = null;
        private List<string> m_QJCamList=new List<string>();
        private Point m_pLastPoint;   //前一个鼠标位置
        private int m_nCurGroup = -1;
        private string m_strCamInfo = "";//默认摄像机
        #endregion
        #region 成员变量
        /// <summary>
        /// Replaced in every constructor by the path from SysPathManager, so this startup-relative
        /// value only holds before the first instance is built.
        /// </summary>
        private static string m_strQJSnapPath= Application.StartupPath + "\\..\\Data\\QJVideoSnap";
        #endregion


        private IContainer components = null;

        #region 全景摄像机方法

        public FrmQJVideoView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the player is bound to panelQJView's window
            // handle.
            InitQJPlayer();
            m_strQJSnapPath =SysPathManager.Instance.GetPath(SysPathManager.Instance._pathQJSnap); 
        }
        //初始化播放器
        private void InitQJPlayer()
        {
            if (m_playerQJ == null)
            {
                m_playerQJ = new CPlayQJVideo();
                m_playerQJ.VideoHandle = panelQJView.Handle;
            }

        }

        /// <summary>
        /// 获取组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GetGroupCams(object sender, EventArgs e)
        {
            CamGroup camgroup = (CamGroup) sender;
            if (camgroup != null)
            {
                // The group name must be numeric text, or Convert.ToInt32 throws before any state
                // is changed.
                m_nCurGroup = Convert.ToInt32(camgroup.Name);
                m_QJCamList.Clear();
                m_strCamInfo = "";
                m_curCamGroup = camgroup.GroupItem;
                foreach (CamGroupItem item in camgroup.GroupItem.List)
                {
                    int camid = item.CamId;
                    string type = item.CamType;

                    // E.g. items with ids 5 and 7 and types A and B give the text 5$A;7$B; and the
                    // play list 5, 7.
                    m_strCamInfo += camid.ToString() + "$" + type + ";";
                    m_QJCamList.Add(camid.ToString());
                }
                m_playerQJ.SetParameter(m_nCurGroup, m_strCamInfo);
            }
            // Runs even when the sender is null, acting on whatever group the player last
            // received.
            m_playerQJ.PlayControlQJVideo();
            eventGetVideoState(m_playerQJ.QJVideoState, e);
        }
        public List<string> GetPlayListCam()
        {
            return m_QJCamList;
        }
        public Boolean PlayVideoQJ()
        {
            return m_playerQJ.PlayQJVideo();
        }

        public void StopVideoQJ()
        {

            m_playerQJ.StopQJVideo();
        }

        #endregion

        private void btnQJSnap_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(m_strQJSnapPath))
            {
                Directory.CreateDirectory(m_strQJSnapPath);
            }
            string strPath = m_strQJSnapPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
            string strInfo = "";
          
            Point pMessage = PointToScreen(new Point(Width / 2  -130, Height / 2 ));

            try
            {
                m_playerQJ.QJVideoSnap(strPath);
            }
            catch (Exception ex)
            {
                // Clearing the path skips the success text below, so the message shows the
                // exception text instead.
                strPath = "";
                strInfo = ex.ToString() + "抓图失败，请重试！";
            }
            if (strPath != "")
            {
                strInfo = "抓图成功，图片保存路径为：" + strPath;
            }
            AlarmSure.Instance.Init(strInfo, pMessage);
            AlarmSure.Instance.ShowDialog();
        }



        #region 视频画面鼠标滚动 拖动

        private void panelQJView_MouseDown(object sender, MouseEventArgs e)
        {
            // Starting from the press point makes the first drag step relative to where the button
            // went down.
            m_pLastPoint = e.Location;
            panelQJView.Focus();

        }

        private void panelQJView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panelQJView.Cursor = Cursors.Hand;
                // E.g. last point (100, 50) and current (104, 47) move the video by (4, -3);
                // storing the new point afterwards keeps each step incremental.
                Int32 x = e.Location.X - m_pLastPoint.X; //鼠标x坐标差值
                Int32 y = e.Location.Y - m_pLastPoint.Y; //鼠标y坐标差值
                m_playerQJ.MoveQJVideo(x, y);
                m_pLastPoint = e.Location;//记录上次位置
            }
        }

        private void panelQJView_MouseUp(object sender, MouseEventArgs e)
        {
            m_playerQJ.StopMoveQJVideo();
            panelQJView.Cursor = Cursors.Default;
        }
        private void FrmQJVideoView_Load(object sender, EventArgs e)
        {
            panelQJView.MouseWheel += OnMouseWheel;
        }
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Up notches scale by 1.1 and down notches by 1/1.1, about 0.909, so one of each
            // cancels out; a zero delta does nothing.
            if (e.Delta > 0)
            {
                m_playerQJ.SetQJVideoScale(1.1f, 3);
            }
            else if (e.Delta < 0)
            {
                m_playerQJ.SetQJVideoScale(1 / 1.1f, 3);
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.panelQJView = new System.Windows.Forms.Panel();
            this.btnQJSnap = new DevComponents.DotNetBar.ButtonX();
            this.panelQJView.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelQJView
            // 
            this.panelQJView.BackColor = System.Drawing.Color.Transparent;
            this.panelQJView.Controls.Add(this.btnQJSnap);
            this.panelQJView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelQJView.Location = new System.Drawing.Point(0, 0);
            this.panelQJView.Name = "panelQJView";
            this.panelQJView.Size = new System.Drawing.Size(458, 321);
            this.panelQJView.TabIndex = 14;
            this.panelQJView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelQJView_MouseDown);
            this.panelQJView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelQJView_MouseMove);
            this.panelQJView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelQJView_MouseUp);
            // 
            // btnQJSnap
            // 
            this.btnQJSnap.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQJSnap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQJSnap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(134)))), ((int)(((byte)(202)))));
            this.btnQJSnap.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnQJSnap.CustomColorName = "MyColorName2";
            this.btnQJSnap.FocusCuesEnabled = false;
            this.btnQJSnap.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQJSnap.HoverImage = global::QJVideo.Properties.Resources.截图hover状态;
            this.btnQJSnap.Image = global::QJVideo.Properties.Resources.截图常态;
            this.btnQJSnap.Location = new System.Drawing.Point(422, 6);
            this.btnQJSnap.Name = "btnQJSnap";
            this.btnQJSnap.PressedImage = global::QJVideo.Properties.Resources.截图down状态;
            this.btnQJSnap.Size = new System.Drawing.Size(30, 30);
            this.btnQJSnap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnQJSnap.TabIndex = 14;
            this.btnQJSnap.TabStop = false;
            this.btnQJSnap.Text = "截图";
            this.btnQJSnap.Tooltip = "截图";
            this.btnQJSnap.Click += new System.EventHandler(this.btnQJSnap_Click);
            // 
            // FrmQJVideoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panelQJView);
            this.Name = "FrmQJVideoView";
            this.Size = new System.Drawing.Size(458, 321);
            this.Load += new System.EventHandler(this.FrmQJVideoView_Load);
            this.panelQJView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        private System.Windows.Forms.Panel panelQJView;
        private DevComponents.DotNetBar.ButtonX btnQJSnap;
    }
}
