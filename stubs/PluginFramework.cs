// Stand-in for PluginFramework, the host program that loads this plug-in: its IApplication interface,
// and a plain host whose map form is the GisForm stand-in.
using System.Windows.Forms;
using FormMap;

namespace PluginFramework
{
    public interface IApplication
    {
        Form MapForm { get; }
    }

    public class HostApplication : IApplication
    {
        private Form m_mapForm = new GisForm { TopLevel = false, Dock = DockStyle.Fill };

        public Form MapForm
        {
            get { return m_mapForm; }
        }
    }
}
