namespace QJVideo
{
    partial class FrmGroup
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstGroup = new System.Windows.Forms.ListBox();
            this.frmQJVideoView = new QJVideo.FrmQJVideoView();
            this.SuspendLayout();
            // 
            // lstGroup
            // 
            this.lstGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstGroup.Name = "lstGroup";
            this.lstGroup.Size = new System.Drawing.Size(367, 160);
            this.lstGroup.TabIndex = 0;
            this.lstGroup.SelectedIndexChanged += new System.EventHandler(this.lstGroup_SelectedIndexChanged);
            // 
            // frmQJVideoView
            // 
            this.frmQJVideoView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmQJVideoView.Name = "frmQJVideoView";
            this.frmQJVideoView.TabIndex = 1;
            // 
            // FrmGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 507);
            this.Controls.Add(this.frmQJVideoView);
            this.Controls.Add(this.lstGroup);
            this.Name = "FrmGroup";
            this.Text = "全景摄像机分组";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox lstGroup;
        private QJVideo.FrmQJVideoView frmQJVideoView;
    }
}
