// Stand-in for FormMap.GisForm, the host's map (a GIS renderer that can't be had here): it shows the ids
// of the marked cameras as text.
using System.Collections.Generic;
using System.Windows.Forms;

namespace FormMap
{
    public class GisForm : Form
    {
        private List<string> m_lstMarkCams = new List<string>();
        private Label lblMarks = new Label { Dock = DockStyle.Fill };

        public GisForm()
        {
            Controls.Add(lblMarks);
            ShowMarks();
        }

        public void ClearAllMarkCams()
        {
            m_lstMarkCams.Clear();
            ShowMarks();
        }

        public void MarkPlayingCams(List<string> lstCams, string strLayer)
        {
            m_lstMarkCams.AddRange(lstCams);
            ShowMarks();
        }

        private void ShowMarks()
        {
            lblMarks.Text = "标注摄像机:" + string.Join(",", m_lstMarkCams);
        }
    }
}
