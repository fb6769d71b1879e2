/*
 * Starts the video form as a standalone host: App is set before InitControl because loading the
 * map reads App.MapForm, and ReleaseControl runs once the form has closed.
 */
#region

using System;
using System.Windows.Forms;
using PluginFramework;

#endregion

namespace QJVideo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 宿主程序的工作: 设置App, 加载控件, 关闭时释放
            FrmQJVideo frmQJVideo = new FrmQJVideo();
            frmQJVideo.App = new HostApplication();
            frmQJVideo.InitControl();
            frmQJVideo.FormClosed += delegate { frmQJVideo.ReleaseControl(); };
            Application.Run(frmQJVideo);
        }
    }
}
