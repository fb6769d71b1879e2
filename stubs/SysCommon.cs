// Stand-in for SysCommon, the host's common library: DBManager/DBOperation hand on to Npgsql and a real
// PostgreSQL server (connection string "QJVideo" in App.config), a new connection for each operation;
// AlarmSure is a small modal message form.
using System.Configuration;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace SysCommon
{
    public class DBManager
    {
        private static DBManager instance = new DBManager();

        public static DBManager Instance
        {
            get { return instance; }
        }

        public DBOperation CreateDBOPeration()
        {
            return new DBOperation(ConfigurationManager.ConnectionStrings["QJVideo"].ConnectionString);
        }
    }

    public class DBOperation
    {
        private NpgsqlConnection m_connection;

        public DBOperation(string connectionString)
        {
            m_connection = new NpgsqlConnection(connectionString);
        }

        public void OpenConnection()
        {
            m_connection.Open();
        }

        public DbDataReader GetDBDataReader(string sql)
        {
            return new NpgsqlCommand(sql, m_connection).ExecuteReader();
        }

        public void CloseConnection()
        {
            m_connection.Close();
        }

        public void ReleaseRes()
        {
            m_connection.Dispose();
        }
    }

    /// <summary>
    /// 提示框: shows a message at a screen location until 确定 is pressed.
    /// </summary>
    public class AlarmSure : Form
    {
        private static AlarmSure instance;
        private Label lblInfo = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public static AlarmSure Instance
        {
            get
            {
                if (instance == null)
                    instance = new AlarmSure();
                return instance;
            }
        }

        private AlarmSure()
        {
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            Text = "提示";
            Size = new Size(300, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
        }

        public void Init(string strInfo, Point location)
        {
            lblInfo.Text = strInfo;
            Location = location;
        }
    }
}
