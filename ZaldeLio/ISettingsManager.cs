/*
 * Declares settings retrieval, optionally from cache, and clearing of cached settings.
 */
namespace ZaldeLio
{
    public interface ISettingsManager
    {
        IKillerSettings GetKillerSettings(bool bCached = true); 

        void ClearCachedSettings();
    }
}
