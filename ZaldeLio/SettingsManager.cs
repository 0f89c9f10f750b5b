namespace ZaldeLio
{
    /// <summary>
    /// Hands out one cached KillerSettings until ClearCachedSettings, or a fresh uncached one.
    /// </summary>
    internal class SettingsManager : ISettingsManager
    {
        private IKillerSettings _killerSettingsCached = null;

        public IKillerSettings GetKillerSettings(bool bCached = true)
        {
            if (!bCached)
            {
                return new KillerSettings(false);
            }
            if (_killerSettingsCached == null)
            {
                _killerSettingsCached = new KillerSettings(true);
            }
            return _killerSettingsCached;
        }

        public void ClearCachedSettings()
        {
            _killerSettingsCached = null;
        }
    }
}
