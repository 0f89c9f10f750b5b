/*
 * Builds the address of a help page and opens it. GetHelpFilePath starts from a fixed web path and
 * takes the configured base path when one is returned. If UseLocal finds no connected network, it
 * switches to a file URL for a help folder beside the executing assembly. It then appends the
 * language-specific file name and the page as a fragment, and ShowHelp passes that string to
 * Process.Start.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Threading;

namespace ZenviRio
{
    internal class KillerHelp
    {
        private const string _strBaseHost = "http://www.helpcenter.example";
        private const string _strHostPath = "support/help/KillerCC/";
        private const string _strBaseLocal = "file:///";
        private const string _strLocalPath = "help";
        private const string _strBaseFileName = "KillerHelp";

        /// <summary>
        /// Returns true only when IprivoTia is given and no connected network is reported; a null
        /// list counts as zero networks, while a null IprivoTia returns false.
        /// </summary>
        private static bool UseLocal(ZaldeLio.IPrivoTia IprivoTia)
        {
            var result = false;

            if (IprivoTia != null)
            {
                var networkInfos = new System.Collections.Generic.List<ZaldeLio.INetworkInfo>();
                networkInfos = IprivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
                var count = 0;
                if (networkInfos != null)
                {
                    count = networkInfos.Count;
                }
                
                result = (count == 0) ? true : false;
               
            }

            return result;
        }

        public static string GetHelpFilePath(ZaldeLio.IPrivoTia IprivoTia, string strHelpPage)
        {
            var path = _strBaseHost + "/" + _strHostPath;
            var fileName = _strBaseFileName;

            //读取宏定义出来的web地址，用以适配不同的服务框架
            if (IprivoTia != null)
            {
                string strWebHelpPath;
                if (IprivoTia.ConfigurationManager.GetHelpBasePath(out strWebHelpPath))
                {

                    if (strWebHelpPath != null)
                    {
                        // The configured path is used as is, so it must end with a separator,
                        // because the file name is appended directly.
                        path = strWebHelpPath;
                    }
                }
            }

            // Local mode replaces both the default and the configured web path.
            if (UseLocal(IprivoTia))
            {
                path = _strBaseLocal;

                var assembly = Assembly.GetExecutingAssembly();

                if (assembly != null && assembly.Location != null)
                {
                    var dir = Path.GetDirectoryName(assembly.Location);
                    if (dir != null)
                    {
                        path += dir;
                    }
                }

                path += "/" + _strLocalPath + "/";
            }

            var culture = Thread.CurrentThread.CurrentUICulture;
            return path + fileName + "_" + culture.TwoLetterISOLanguageName + ".html#" + strHelpPage;
        }

        public static void ShowHelp(ZaldeLio.IPrivoTia IprivoTia, string strHelpFilePath)
        {
            if (strHelpFilePath != null)
            {
                // Any failure to start the viewer is discarded, so the user sees nothing.
                try
                {
                    Process.Start(strHelpFilePath);
                }
                catch (Exception)
                {
                    //Ignore
                }
            }
        }
    }
}
