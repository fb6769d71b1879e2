/*
 * Integration tests run the plug-in's forms against the PostgreSQL database of App.config, with
 * the stub host, map and video SDK, whose texts show what was set. The constructor clears and
 * inserts the test rows of xj.tbl_qjgroup, and Dispose disposes the form and deletes the rows, so
 * each test starts from the same three groups. Parallelization is off because the tests share that
 * table and the WinForms message loop. Most tests call Start, act through Pick, Raise or
 * ClickSnap, and read the outcome from the video panel's text and the map label.
 */
#region

using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using PluginFramework;
using QJVideo;
using SysCommon;
using Xunit;

#endregion

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QJVideo.Tests
{
    /// <summary>
    /// Each test joins FrmQJVideo as Program.Main does, against the database of App.config, with its
    /// own groups 9001 (cameras 11, 12), 9002 (camera 21) and O'Neil (camera 31).
    /// </summary>
    public class QJVideoTests : IDisposable
    {
        /// <summary>
        /// These are the names Dispose deletes; O'Neil holds a quote character, so its loading is
        /// also checked.
        /// </summary>
        private static readonly string[] m_testGroups = { "9001", "9002", "O'Neil" };
        private FrmQJVideo m_frmQJVideo;

        public QJVideoTests()
        {
            // This runs first to delete rows an aborted earlier run left behind; m_frmQJVideo is
            // still null here, so only the delete runs.
            Dispose();
            foreach (object[] row in new[] { new object[] { "9001", 11, "球机" }, new object[] { "9001", 12, "枪机" },
                                             new object[] { "9002", 21, "球机" }, new object[] { "O'Neil", 31, "枪机" } })
            {
                // Each row binds name, camera id and camera type as @p0, @p1 and @p2.
                Exec("INSERT INTO xj.tbl_qjgroup (Name, CamID, Type) VALUES (@p0, @p1, @p2)", row);
            }
        }

        public void Dispose()
        {
            if (m_frmQJVideo != null)
                m_frmQJVideo.Dispose();
            // The cast makes the whole array the single params value @p0, bound as one array for
            // ANY; uncast, its three strings would become @p0 to @p2.
            Exec("DELETE FROM xj.tbl_qjgroup WHERE Name = ANY(@p0)", (object)m_testGroups);
        }

        [Fact]
        public void MainOpensTheWindowWithGroupsVideoAndMapAndReleasesOnClose()
        {
            FrmQJVideo frmMain = null;
            string[] groups = null;
            Control mapParent = null;
            EventHandler onIdle = null;
            // The entry point returns only after its window closes, so the checks run in the first
            // Idle callback, while the window is open. The callback unhooks itself first so it
            // runs once, and then closes the form.
            onIdle = delegate
            {
                Application.Idle -= onIdle;
                frmMain = Application.OpenForms.OfType<FrmQJVideo>().Single();
                groups = ((ListBox)Find(frmMain, "lstGroup")).Items.Cast<string>().ToArray();
                mapParent = frmMain.App.MapForm.Parent;
                frmMain.Close();
            };
            Application.Idle += onIdle;
            typeof(FrmQJVideo).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal("全景视频", frmMain.Text);
            // Other groups in the database may be listed too, so this only checks that the test
            // groups are among them.
            Assert.Subset(groups.ToHashSet(), m_testGroups.ToHashSet());
            Assert.Equal("panelGIS", mapParent.Name);
            Assert.Equal("地图", frmMain.App.MapForm.Text);
            // After closing, the map form has been taken back out of panelGIS.
            Assert.Null(frmMain.App.MapForm.Parent);
        }

        [Fact]
        public void GroupsLoadWithTheirCamerasFromTheDatabase()
        {
            CamGroupCollection groups = CamGroupManager.Instance.LstAllCamGroup;

            Assert.Equal(new[] { "11 球机", "12 枪机" }, Items(groups.FindByName("9001")));
            Assert.Equal(new[] { "31 枪机" }, Items(groups.FindByName("O'Neil")));
        }

        [Fact]
        public void PickingAGroupPlaysItAndMarksOnlyItsCameras()
        {
            Start();
            Pick("9001");
            // Each camera goes to the SDK as id$type followed by a semicolon.
            Assert.StartsWith("播放 组:9001 摄像机:11$球机;12$枪机;", VideoText());
            Assert.Equal("标注摄像机:11,12", MapText());
            // The constructor and InitControl both join the group form: its map handlers stand once each.
            FrmGroup frmGroup = (FrmGroup)View().Parent;
            Assert.Single(frmGroup.eventClearAndReMarkQJ.GetInvocationList());
            Assert.Single(frmGroup.eventClearMarkQJ.GetInvocationList());

            Pick("9002");
            Assert.StartsWith("播放 组:9002 摄像机:21$球机;", VideoText());
            Assert.Equal("标注摄像机:21", MapText());

            // A group without cameras does not play, so the marks are cleared.
            View().GetGroupCams(new CamGroup { Name = "9003" }, EventArgs.Empty);
            Assert.StartsWith("停止", VideoText());
            Assert.Equal("标注摄像机:", MapText());
        }

        [Fact]
        public void SnapshotSavesAJpegWhilePlayingAndFailsWhenNot()
        {
            Start();
            Pick("9001");
            string strInfo = ClickSnap();
            Assert.StartsWith("抓图成功，图片保存路径为：", strInfo);
            // The message stands 130 px left of the view's centre, wherever the view is placed.
            Assert.Equal(View().PointToScreen(new Point(View().Width / 2 - 130, View().Height / 2)), AlarmSure.Instance.Location);
            // The path is the text after the full-width colon of the message.
            string strPath = strInfo.Substring(strInfo.IndexOf('：') + 1);
            // FF D8 is the marker every JPEG file starts with.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(strPath).Take(2));

            m_frmQJVideo.CloseVideoQJ();
            // The path may use backslashes, which GetDirectoryName does not split at where '/' is
            // the only separator.
            string strFolder = Path.GetDirectoryName(strPath.Replace('\\', '/'));
            int nFiles = Directory.GetFiles(strFolder).Length;
            strInfo = ClickSnap();
            Assert.EndsWith("抓图失败，请重试！", strInfo);
            // A failed snapshot leaves the file count unchanged, so no file is created.
            Assert.Equal(nFiles, Directory.GetFiles(strFolder).Length);
        }

        [Fact]
        public void DragMovesByTheStepsSinceTheLastEvent()
        {
            Start();
            Control panel = Find(View(), "panelQJView");
            // The press is at (10,10); the moves give steps (5,3) and then (5,7). The stub sums
            // them to (10,10). If each move were measured from the press, the total would be
            // (15,13).
            Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 13, 0));
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 20, 0));
            Assert.Contains("偏移:(10,10)", VideoText());
            Assert.Equal(Cursors.Hand, panel.Cursor);

            Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
            Assert.Equal(Cursors.Default, panel.Cursor);
        }

        [Fact]
        public void WheelZoomsInAndOutByOneNotchAndIgnoresZero()
        {
            Start();
            Control panel = Find(View(), "panelQJView");
            // One notch of 120 multiplies the scale by 1.1, giving 1.00 × 1.1 = 1.10. A delta of 0
            // changes nothing, and -120 brings it back to 1.00.
            Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Contains("缩放:1.10", VideoText());
            Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            Assert.Contains("缩放:1.10", VideoText());
            Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Contains("缩放:1.00", VideoText());
        }

        [Fact]
        public void HostGetsTheShownViewAndReleaseStopsClearsAndTakesTheMapOut()
        {
            Start();
            // The control handed to the host is the very view placed in the form.
            Assert.Same(Find(m_frmQJVideo, "frmQJVideoView"), m_frmQJVideo.GetPlayControl());
            Pick("9001");

            m_frmQJVideo.ReleaseControl();
            Assert.StartsWith("停止", VideoText());
            Assert.Equal("标注摄像机:", MapText());
            Assert.Null(m_frmQJVideo.App.MapForm.Parent);
        }

        [Fact]
        public void ViewPlaysOnlyWithCamerasAndStops()
        {
            Start();
            // No group is picked yet, so no cameras are set and the stub refuses to play.
            Assert.False(View().PlayVideoQJ());
            Pick("9002");
            View().StopVideoQJ();
            Assert.StartsWith("停止", VideoText());
            // After a stop, playing again uses the cameras last set, without picking again.
            Assert.True(View().PlayVideoQJ());
            Assert.StartsWith("播放", VideoText());
        }

        [Fact]
        public void FindByNameIsCaseSensitiveAndFindByIdTakesTheFirst()
        {
            CamGroupCollection groups = new CamGroupCollection();
            CamGroup group = new CamGroup { Name = "Gate" };
            groups.Add(group);
            Assert.Same(group, groups.FindByName("Gate"));
            Assert.Null(groups.FindByName("gate"));

            CamGroupItemCollection items = new CamGroupItemCollection();
            CamGroupItem first = new CamGroupItem { CamId = 5, CamType = "球机" };
            items.Add(first);
            // The id is a duplicate with another type; FindById must still return the one added
            // first.
            items.Add(new CamGroupItem { CamId = 5, CamType = "枪机" });
            Assert.Same(first, items.FindById(5));
            Assert.Null(items.FindById(6));
        }

        #region helpers

        private void Start()
        {
            m_frmQJVideo = new FrmQJVideo { App = new HostApplication() };
            m_frmQJVideo.InitControl();
            m_frmQJVideo.Show();
        }

        private FrmQJVideoView View()
        {
            return (FrmQJVideoView)m_frmQJVideo.GetPlayControl();
        }

        private void Pick(string strName)
        {
            ListBox lstGroup = (ListBox)Find(m_frmQJVideo, "lstGroup");
            // Setting SelectedItem raises SelectedIndexChanged at once, so the group is played
            // before Pick returns.
            lstGroup.SelectedItem = strName;
        }

        private string VideoText()
        {
            return Find(View(), "panelQJView").Text;
        }

        private string MapText()
        {
            // The label is the stub GisForm's only control.
            return m_frmQJVideo.App.MapForm.Controls[0].Text;
        }

        private string ClickSnap()
        {
            string strInfo = null;
            // AlarmSure is a modal form, so PerformClick returns only once it closes. This handler
            // runs from that form's own message loop, reads its label (Controls[0], added first)
            // and closes it. strInfo stays null if the box never showed.
            EventHandler onIdle = delegate
            {
                if (AlarmSure.Instance.Visible)
                {
                    strInfo = AlarmSure.Instance.Controls[0].Text;
                    AlarmSure.Instance.Close();
                }
            };
            Application.Idle += onIdle;
            ((Button)Find(View(), "btnQJSnap")).PerformClick();
            Application.Idle -= onIdle;
            return strInfo;
        }

        private static Control Find(Control parent, string strName)
        {
            // Searches all descendants; Single throws unless exactly one control has the name.
            return parent.Controls.Find(strName, true).Single();
        }

        private static void Raise(Control control, string strMethod, MouseEventArgs e)
        {
            // These mouse methods are protected, so they are reached by reflection. Invoke
            // dispatches virtually, so the panel's overrides and handlers run as for real input.
            typeof(Control).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static string[] Items(CamGroup group)
        {
            return group.GroupItem.List.Select(item => item.CamId + " " + item.CamType).ToArray();
        }

        private static void Exec(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["QJVideo"].ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
