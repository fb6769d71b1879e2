// Stand-in for SysConfig, the host's path settings: the snapshot folder is the appSettings key
// "QJSnapPath" of App.config, relative to the program's folder.
using System;
using System.Configuration;
using System.IO;

namespace SysConfig
{
    public class SysPathManager
    {
        private static SysPathManager instance = new SysPathManager();
        public string _pathQJSnap = ConfigurationManager.AppSettings["QJSnapPath"];

        public static SysPathManager Instance
        {
            get { return instance; }
        }

        public string GetPath(string path)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }
    }
}
