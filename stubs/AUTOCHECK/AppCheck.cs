// Stand-in for the maker's update checker AUTOCHECK, which is not to be had. It compares the
// version file beside the plug-in with the published version file whose address it names.
using System;
using System.IO;
using System.Xml;

namespace AUTOCHECK
{
    public class AppCheck
    {
        /// <summary>
        /// 1 when the published version is newer than the installed one, 0 when it is not, -99
        /// when either version file can't be read.
        /// </summary>
        public int CheckVersionForAppRole(string path, string xmlFileName)
        {
            try
            {
                XmlDocument installed = new XmlDocument();
                installed.Load(Path.Combine(path, xmlFileName));
                XmlDocument published = new XmlDocument();
                published.Load(installed.DocumentElement["Url"].InnerText);
                Version installedVersion = new Version(installed.DocumentElement["Version"].InnerText);
                Version publishedVersion = new Version(published.DocumentElement["Version"].InnerText);
                return publishedVersion > installedVersion ? 1 : 0;
            }
            catch (Exception)
            {
                return -99;
            }
        }
    }
}
