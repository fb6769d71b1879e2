#region

using PluginFramework;

#endregion

namespace QJVideo
{
    partial class FrmQJVideo
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelGroup = new DevComponents.DotNetBar.PanelEx();
            this.panelGIS = new DevComponents.DotNetBar.PanelEx();
            this.SuspendLayout();
            // 
            // panelGroup
            // 
            this.panelGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGroup.Location = new System.Drawing.Point(0, 0);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(367, 507);
            this.panelGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelGroup.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGroup.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGroup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup.Style.GradientAngle = 90;
            this.panelGroup.TabIndex = 0;
            this.panelGroup.Text = "panelGroup";
            // 
            // panelGIS
            // 
            this.panelGIS.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelGIS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGIS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGIS.Location = new System.Drawing.Point(367, 0);
            this.panelGIS.Name = "panelGIS";
            this.panelGIS.Size = new System.Drawing.Size(507, 507);
            this.panelGIS.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelGIS.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGIS.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGIS.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelGIS.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGIS.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGIS.Style.GradientAngle = 90;
            this.panelGIS.TabIndex = 1;
            this.panelGIS.Text = "panelGIS";
            // 
            // FrmQJVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 507);
            this.Controls.Add(this.panelGIS);
            this.Controls.Add(this.panelGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmQJVideo";
            this.Text = "全景视频";
            this.ResumeLayout(false);

        }
        
    

        #endregion



        private DevComponents.DotNetBar.PanelEx panelGroup;
        private DevComponents.DotNetBar.PanelEx panelGIS;
    }
   
 
   
}
