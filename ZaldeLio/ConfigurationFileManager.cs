namespace ZaldeLio
{
    /// <summary>
    /// Data files of the service; the current profile is the configuration attribute
    /// "CurrentProfile".
    /// </summary>
    internal class ConfigurationFileManager : IConfigurationFileManager
    {
        private const string _strCurrentProfile = "CurrentProfile";

        public bool GetCurrentProfile(out string strProfile)
        {
            return BWCServiceController.GetConfigurationAttribute(_strCurrentProfile, out strProfile, true);
        }

        public bool SetCurrentProfile(string strProfile)
        {
            return BWCServiceController.SetConfigurationAttribute(_strCurrentProfile, strProfile, true);
        }

        public bool DownloadDataFiles()
        {
            return BWCServiceController.Call<MibeNo.IConfigurationFileManager>(m => m.DownloadDataFiles(), true);
        }
    }
}
