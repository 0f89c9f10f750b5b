/*
 * Holds the application mode ("Gaming" or "Creator") as process-wide static state and switches it
 * through the service interface. Initialize must run first, because the switch path uses the
 * stored main form and service object. SwitchApplicationMode picks a splash image and the opposite
 * mode, then hands SetApplicationModeBG to a BusyMessageForm. That callback caches the new mode,
 * carries group-boost actions across the profile change, clears categories and tells the main
 * form, moving onto the form's thread when needed.
 */
using ZaldeLio;
using PriraRio;
using KillerUtils;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObriVik
{
    public class ApplicationModeUtils
    {
        #region publicstaticdata
        public const string     APPLICATIONMODE_GAMING      = "Gaming";
        public const string     PROFILE_OLD_KILLER          = "Killer";
        public const string     APPLICATIONMODE_CREATOR     = "Creator";
        #endregion

        #region publicstaticmethods
        public static void      Initialize(Form mainForm, IPrivoTia privoTia)
        {
            _mainForm                   = mainForm;
            _IPrivoTia      = privoTia;
        }
        public static void      SetApplicationMode(string strApplicationMode)
        {
            _strApplicationMode         = strApplicationMode;
        }
        /// <summary>
        /// Returns the cached mode. While the cache is empty and the service is connected, it first
        /// fills the cache from the service's current profile; otherwise the result may stay empty.
        /// </summary>
        public static string    GetApplicationMode()
        {
            if (_strApplicationMode == "" && _IPrivoTia != null && _IPrivoTia.ServiceConnected())
            {
                _IPrivoTia.ConfigurationFileManager.GetCurrentProfile(out _strApplicationMode);
            }

            return _strApplicationMode;
        }
        private static void     SetApplicationModeBG(object oData)
        {
            string                  strApplicationMode  = oData as string;
            
            if (strApplicationMode != null)
            {
                // The cache is updated before the profile switch, so GetApplicationMode reports
                // the new mode even if SetCurrentProfile returns false.
                SetApplicationMode(strApplicationMode);

                // Save Non current category actions
                List<IGroupBoostActionInfo>         listIGroupBoostActionInfo;
                // Actions are read before the profile switch. After it, they are relabelled with
                // the current category name and written back under that category, so they carry
                // over into the new profile.
                _IPrivoTia.GroupBoostManager.GetBoostedGroupCategoryActionList(Page_GroupBoost.GetNonCurrentCategoryName(), out listIGroupBoostActionInfo);

                bool    bResult = _IPrivoTia.ConfigurationFileManager.SetCurrentProfile(strApplicationMode);
                if (bResult == false && strApplicationMode == APPLICATIONMODE_GAMING)
                {   // Try OldKiller profile for GamingMode only for transition to new profiles and at the time the app would require a firmware update
                    bResult = _IPrivoTia.ConfigurationFileManager.SetCurrentProfile(PROFILE_OLD_KILLER);
                }

                // Restore saved actions as actions in current category
                string      strCurrentGBCategoryName    = Page_GroupBoost.GetCurrentCategoryName();
                listIGroupBoostActionInfo.ForEach(x => { x.Category = strCurrentGBCategoryName;  });
                _IPrivoTia.GroupBoostManager.SetBoostedGroupCategoryActionList(strCurrentGBCategoryName, listIGroupBoostActionInfo);

                _IPrivoTia.CategoriesManager.ClearCategories();

                IMainForm       mainForm    = _mainForm as IMainForm;
                if (mainForm != null)
                {
                    // When this runs on a thread other than the main form's, Invoke runs the form
                    // update on the form's own thread. A main form that is not an IMainForm gets
                    // no update.
                    if (_mainForm.InvokeRequired == false)
                    {
                        mainForm.SetApplicationMode(strApplicationMode);
                    }
                    else
                    {
                        _mainForm.Invoke(new MethodInvoker(() => { mainForm.SetApplicationMode(strApplicationMode); }));
                    }
                }
            }
        }
        public static void      SwitchApplicationMode()
        {
            BusyMessageForm     f   = new BusyMessageForm(SetApplicationModeBG);

            // With the registry flag unset and the current mode Gaming, the Creator logo shows; in
            // every other case the Gaming logo shows. For the target mode, Gaming gives Creator,
            // and Creator or an empty mode gives Gaming.
            bool    bAlwaysUSeKillerSplash = RegistryUtils.GetRegKeyValue(Registry.LocalMachine, REGKEY_PATH, REGKEY_VALUE_ALWAYSUSEKILLERSPLASH, false);
            Image   ImageSplash = ObriVik.Properties.Resources.LogoKillerGaming;
            if (bAlwaysUSeKillerSplash == false && GetApplicationMode() == APPLICATIONMODE_GAMING)
            {
                ImageSplash     = ObriVik.Properties.Resources.LogoKillerCreator;
            }

            f.Show(_mainForm, "", ImageSplash, false, GetApplicationMode() == APPLICATIONMODE_GAMING ? ApplicationModeUtils.APPLICATIONMODE_CREATOR : ApplicationModeUtils.APPLICATIONMODE_GAMING);
        }
        #endregion

        #region privatestaticdata
        static private  string              _strApplicationMode             = "";

        static private  IPrivoTia _IPrivoTia        = null;
        static private  Form                _mainForm                       = null;

        private const string  REGKEY_PATH                           = "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG";
        private const string  REGKEY_VALUE_ALWAYSUSEKILLERSPLASH    = "App_AlwaysUseKillerSplash";
        #endregion
    }
}
