/*
 * Drives the statistics add-in. The constructor reads a consent flag from the local-machine
 * registry once. Run then opens the shared analytics database, passes that consent to the UI and
 * the data helper, loads the data and refreshes the view. If a fixed key's Consent value is not 1,
 * the lookup searches beneath that key for the first subkey holding a value of the same name.
 */
using System;
using System.Windows.Forms;
using KillerAddIn;
using ZaldeLio;
using Microsoft.Win32;

namespace ZenviRio_Statistics
{
  public class KillerStatisticsAddInBusinessLogic : IAddInBusinessLogic
  {
    private bool _bRunninging;
    private IPrivoTia _IPrivoTia;
    private IKillerStatisticsAddIn_UX _IKillerStatisticsAddIn_UX;
    private IKillerStatisticsAddIn_DataSourceHelper _IKillerStatisticsAddIn_CollectionHelper;
    private DCAConsentRegistry _consentVal;

    internal KillerStatisticsAddInBusinessLogic(
      IKillerStatisticsAddIn_UX IKillerStatisticsAddIn_UX,
      IKillerStatisticsAddIn_DataSourceHelper IKillerStatisticsAddIn_CollectionHelper)
    {
      this._IKillerStatisticsAddIn_CollectionHelper = IKillerStatisticsAddIn_CollectionHelper;
      this._IKillerStatisticsAddIn_UX = IKillerStatisticsAddIn_UX;
      // Consent is read only here, so a registry change applies only to a new instance.
      this._consentVal = this.GetConsentRegistry();
    }

    public void CleanUp()
    {
    }

    public void Initialize(IPrivoTia IprivoTia) => this._IPrivoTia = IprivoTia;

    public void Run(bool bRun)
    {
      this._bRunninging = bRun;
      AnalyticsHelper.Init();
      // Without a UI, the database is opened but no data is loaded.
      if (this._IKillerStatisticsAddIn_UX == null)
        return;
      this._IKillerStatisticsAddIn_UX.SetConsentUI(this._consentVal);
      this._IKillerStatisticsAddIn_CollectionHelper.SetConsent(this._consentVal);
      this._IKillerStatisticsAddIn_CollectionHelper.Update();
      this._IKillerStatisticsAddIn_UX.SetCollectionHelper(this._IKillerStatisticsAddIn_CollectionHelper);
      this._IKillerStatisticsAddIn_UX.UpdateStatUI();
    }

    private DCAConsentRegistry GetConsentRegistry()
    {
      DCAConsentRegistry consentRegistry = DCAConsentRegistry.CONSENT_NO;
      // Only a stored value of exactly 1 grants consent; a missing key or value leaves 0, which
      // means CONSENT_NO.
      int iConsent = this.GetRegKeyValue<int>("SOFTWARE\\Intel\\SUR", "Consent", 0);
      if (iConsent != 1)
      {
        string regKeyPath = this.GetRegKeyPath("SOFTWARE\\Intel\\SUR", "Consent", 3);
        if (regKeyPath != "")
          iConsent = this.GetRegKeyValue<int>(regKeyPath, "Consent", 0);
      }
      if (iConsent == 1)
        consentRegistry = DCAConsentRegistry.CONSENT_YES;
      return consentRegistry;
    }

    private T GetRegKeyValue<T>(string Path, string Key, T Default)
    {
      T regKeyValue = Default;
      try
      {
        using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(Path))
        {
          if (registryKey != null)
          {
            object obj = registryKey.GetValue(Key);
            if (obj != null)
              regKeyValue = (T) obj;
          }
        }
      }
      catch (Exception ex)
      {
      }
      return regKeyValue;
    }

    private string GetRegKeyPath(string PathRoot, string Key, int Levels = 0)
    {
      if (Levels > 10)
        Levels = 10;
      if (Levels < 0)
        Levels = 0;
      string regKeyPath = "";
      string name = PathRoot;
      try
      {
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(name);
        if (registryKey != null)
        {
          // The current key wins if it holds the value itself. Otherwise subkeys are searched
          // depth-first in GetSubKeyNames order, and the first non-empty path found is returned.
          foreach (string valueName in registryKey.GetValueNames())
          {
            if (valueName == Key)
            {
              regKeyPath = name;
              break;
            }
          }
          if (regKeyPath != "")
            return regKeyPath;
          string[] subKeyNames = registryKey.GetSubKeyNames();
          foreach (string str in subKeyNames)
          {
            regKeyPath = this.GetRegKeyPath(name + "\\" + str, Key, Levels - 1);
            if (regKeyPath != "")
              break;
          }
        }
      }
      catch (Exception ex)
      {
      }
      // Any registry error ends the search, and the method returns the path found so far, normally
      // "".
      return regKeyPath;
    }
  }
}
