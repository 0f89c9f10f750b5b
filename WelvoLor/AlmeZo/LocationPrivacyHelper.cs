/*
 * Decides whether the app may use location on Windows by combining registry reads with a live
 * permission probe. Two policy readers look for DisableLocation set to 1, first under the machine
 * hive and then under the user hive. A third reader checks the Settings consent value for
 * location. Each reader logs what it found through the optional logger and gives the permissive
 * answer when a key, a value or a read fails. A single shared GeoCoordinateWatcher, created lazily
 * under a lock, reports its permission both through its StatusChanged handler and through a short
 * polling wait, and both paths write the same static denial flag; a separate check builds the OS
 * version from registry values and compares it to a fixed threshold.
 */
using Microsoft.Win32;
using System;
using System.Device.Location;
using System.Threading;

namespace AlmeZo
{
    /// <summary>
    /// All members are static, so the logger, the watcher and the denial flag are shared by every
    /// caller in the process.
    /// </summary>
    public class LocationPrivacyHelper
    {
        /// <summary>
        /// Optional sink for diagnostics; while it is null, MyLogger drops every message, so the
        /// checks return the same results with or without it.
        /// </summary>
        public static ISimpleLogger _Logger { get; set; }


        private static void MyLogger(string message)
        {
            if (_Logger != null)
            {
                _Logger.Log(message);
            }
        }

        /// <summary>
        /// Holds the one GeoCoordinateWatcher as an object; it stays null until
        /// CreateGeoLocationWatcher runs, and it is cast back wherever it is read.
        /// </summary>
        private static object _geoLocationWaterObject = null;
        /// <summary>
        /// Starts true and is only ever set to false, by the StatusChanged handler or by
        /// isLocationServicesAccessible when the permission reads Denied; nothing here sets it
        /// back, so after one denial every later accessibility check returns false.
        /// </summary>
        private static bool GeoPositionPermission_allowed = true;
        /// <summary>
        /// Serializes watcher creation so that concurrent first calls cannot each build a watcher.
        /// </summary>
        private static readonly object geolock = new object();

        /// <summary>
        /// The machine policy is checked first and wins; the user hive is read only when the
        /// machine check returns false, and either one reporting disabled makes the result true.
        /// </summary>
        public static bool isLocationServicesGPODisabled()
        {
            // Machine Level Policy Check
            if (LocationPrivacyHelper.isLocationServicesGPODisabled_HKLM() == true)
            {
                // machine level GPO was set - disabled
                return true;
            }

            // User Level Policy Check
            if (LocationPrivacyHelper.isLocationServicesGPODisabled_HKCU() == true)
            {
                // user level GPO was set - disabled
                return true;
            }

            return false;
        }

        // Machine policy: DWORD "DisableLocation" == 1 means location is turned off
        public static bool isLocationServicesGPODisabled_HKLM()
        {
            // Declared outside the try so the key can be closed after the catch on every path that
            // falls through.
            RegistryKey rk = null;
            try
            {
                // open registry key for checking enterprise policy setting
                rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\LocationAndSensors");
                if (rk != null)
                {
                    // read the data from the "DisableLocation"
                    object objValue = rk.GetValue("DisableLocation");
                    if (objValue != null)
                    {
                        // A value that Convert.ToInt32 cannot convert throws, and the catch turns
                        // that into a false result.
                        UInt64 result_ul = (UInt64)Convert.ToInt32(objValue);
                        // Only an exact 1 counts as disabled, while 0, 2 or any other number falls
                        // through to false; the true branch closes the key itself because its
                        // early return skips the shared close below.
                        if (result_ul == 1)
                        {
                            // GPO IS SET IN HKLM
                            rk.Close();
                            MyLogger(String.Format("isLocationServicesGPODisabled_HKLM:[Read DisableLocation] result_ul = '{0}' [return true]", result_ul));
                            return true;
                        }
                        else
                        {
                            // GPO IS NOT SET IN HKLM
                            MyLogger(String.Format("isLocationServicesGPODisabled_HKLM:[Read DisableLocation] result_ul = '{0}' [return false]", result_ul));
                        }
                    }
                    else
                    {
                        MyLogger("isLocationServicesGPODisabled_HKLM:[Failed to Read DisableLocation under HKLM] [return false]");
                    }
                }
                else
                {
                    MyLogger("isLocationServicesGPODisabled_HKLM: Error! key is null [return false]");
                }
            }
            catch (Exception ex)
            {
                // Missing access rights or other read failures land here and are treated as not
                // disabled.
                MyLogger("isLocationServicesGPODisabled_HKLM: EXCEPTION " + ex.Message + " [return false]");
            }

            if (rk != null)
            {
                rk.Close();
            }

            // did not find LocationAndSensors GPO "Disable Location" set to 'ON' 
            // so proceed to return false to indicate Location services not GPO disabled
            return false;
        }

        // User policy: DWORD "DisableLocation" == 1 means location is turned off
        public static bool isLocationServicesGPODisabled_HKCU()
        {
            RegistryKey rk = null;
            try
            {
                // open registry key for checking enterprise policy setting
                rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\LocationAndSensors");
                if (rk != null)
                {
                    // read the data from the "DisableLocation"
                    object objValue = rk.GetValue("DisableLocation");
                    if (objValue != null)
                    {
                        // Same conversion and same rule that only 1 means disabled as the machine
                        // check, applied to the current user's hive.
                        UInt64 result_ul = (UInt64)Convert.ToInt32(objValue);
                        if (result_ul == 1)
                        {
                            // GPO IS SET
                            rk.Close();
                            MyLogger(String.Format("isLocationServicesGPODisabled_HKCU:[Read DisableLocation] result_ul = '{0}' [return true]", result_ul));
                            return true;
                        }
                        else
                        {
                            // GPO IS NOT SET
                            MyLogger(String.Format("isLocationServicesGPODisabled_HKCU:[Read DisableLocation] result_ul = '{0}' [return false]", result_ul));
                        }
                    }
                    else
                    {
                        MyLogger("isLocationServicesGPODisabled_HKCU:[Failed to Read DisableLocation under HKLM] [return false]");
                    }
                }
                else
                { // does not exist
                    MyLogger("isLocationServicesGPODisabled_HKCU: Error! key is null [return false]");
                }
            }
            catch (Exception ex)
            {
                MyLogger("isLocationServicesGPODisabled_HKCU: EXCEPTION " + ex.Message + " [return false]");
            }

            if (rk != null)
            {
                rk.Close();
            }

            // did not find LocationAndSensors GPO "Disable Location" set to 'ON' 
            // so proceed to return false to indicate Location services not GPO disabled
            return false;
        }

        // Check LocationServices toggle setting in Settings (NON-GPO setting)
        public static bool isLocationServicesToggleOn()
        {
            RegistryKey rk = null;
            try
            {
                // open the 'CapabilityAccessManager Consent' path for checking 'Location' permissions
                rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\location"); // Value = Allow | Deny
                if (rk != null)
                {
                    object objValue = rk.GetValue("Value");
                    if (objValue != null)
                    {
                        string ValueString = objValue.ToString();
                        // The consent value is read as text and lowered, so Deny, DENY and deny
                        // all match.
                        string ValueString_lowered = ValueString.ToLower();
                        // Only deny turns the answer to false; Allow or any other text falls
                        // through to true.
                        if (ValueString_lowered == "deny")
                        {
                            // Location Services toggle is off
                            rk.Close();
                            MyLogger("isLocationServicesToggleOn: ValueString_lowered = '" + ValueString_lowered + "' [return false]");
                            return false;
                        }
                        MyLogger("isLocationServicesToggleOn: ValueString_lowered = '" + ValueString_lowered + "' [return true]");
                    }
                    else
                    {
                        MyLogger("isLocationServicesToggleOn: Error! objValue is null");
                    }
                }
                else
                {
                    MyLogger("isLocationServicesToggleOn: Error! key is null");
                }
            }
            catch (Exception ex)
            {
                MyLogger("isLocationServicesToggleOn: EXCEPTION " + ex.Message);
            }

            if (rk != null)
            {
                rk.Close();
            }

            // Reached when the key or the value is missing, on a read error, or for any value
            // other than deny, so the default answer is that the toggle is on.
            return true;
        }

        /// <summary>
        /// Runs on the watcher's status events and can record a denial before or between polls, but
        /// it never sets the flag back to true; exceptions are logged and swallowed so that none
        /// escapes from the event.
        /// </summary>
        private static void geoloc_watcher_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            try
            {
                GeoCoordinateWatcher _geoLocationWater = (GeoCoordinateWatcher)_geoLocationWaterObject;
                if (_geoLocationWater != null)
                {
                    if (GeoPositionPermission.Denied == _geoLocationWater.Permission)
                    {
                        GeoPositionPermission_allowed = false;
                        MyLogger("geoloc_watcher_StatusChanged:[" + e.Status.ToString() + "] [DENIED] _geoLocationWater.Permission = " + _geoLocationWater.Permission.ToString());
                    }
                    else
                    {
                        MyLogger("geoloc_watcher_StatusChanged:[" + e.Status.ToString() + "] _geoLocationWater.Permission = " + _geoLocationWater.Permission.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MyLogger("geoloc_watcher_StatusChanged: EXCEPTION " + ex.Message);
            }
        }

        // Create and start a single GeoCoordinateWatcher
        private static void CreateGeoLocationWatcher()
        {
            try
            {
                // protect from mutlple call leaking of geolocation watcher objects
                // - force single threading
                lock (geolock)
                {
                    try
                    {
                        // Checked inside the lock so that a caller who waited on the lock sees the
                        // first caller's watcher and creates nothing.
                        if (_geoLocationWaterObject == null)
                        {
                            _geoLocationWaterObject = new GeoCoordinateWatcher();
                            GeoCoordinateWatcher _geoLocationWater = (GeoCoordinateWatcher)_geoLocationWaterObject;
                            // Subscribing before Start means that events raised as the watcher
                            // starts reach the handler.
                            _geoLocationWater.StatusChanged += geoloc_watcher_StatusChanged;
                            _geoLocationWater.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        MyLogger("CreateGeoLocationWatcher:[BLOCK] EXCEPTION " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLogger("CreateGeoLocationWatcher: EXCEPTION " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the watcher on first use, waits briefly for its permission to settle, and
        /// returns the shared flag rather than the permission itself: Granted, or a permission
        /// still Unknown, leaves the flag as it was, while Denied forces it to false.
        /// </summary>
        public static bool isLocationServicesAccessible()
        {
            try
            {
                // ensure existence of geo-location service
                CreateGeoLocationWatcher();
                GeoCoordinateWatcher _geoLocationWater = (GeoCoordinateWatcher)_geoLocationWaterObject;
                if (_geoLocationWater != null)
                {
                    // Ten polls of 100 ms cap the wait at about one second, and the loop ends
                    // early as soon as Permission leaves Unknown.
                    int numtries = 10; // 1 second
                    while (numtries > 0 && GeoPositionPermission.Unknown == _geoLocationWater.Permission)
                    {
                        // Unknown state initially, so wait up to 1s for response
                        Thread.Sleep(100);
                        if (numtries > 0)
                        {
                            numtries--;
                        }
                    }

                    if (GeoPositionPermission.Denied == _geoLocationWater.Permission)
                    {
                        GeoPositionPermission_allowed = false;
                        MyLogger("isLocationServicesAccessible:[DENIED] _geoLocationWater.Permission = " + _geoLocationWater.Permission.ToString());
                    }
                    else
                    {
                        MyLogger("isLocationServicesAccessible: _geoLocationWater.Permission = " + _geoLocationWater.Permission.ToString());
                    }
                }
                else
                {
                    // The watcher is null here if its construction threw inside
                    // CreateGeoLocationWatcher, in which case the current flag is returned
                    // unchanged.
                    MyLogger("isLocationServicesAccessible: _geoLocationWater is null [returning default: " + GeoPositionPermission_allowed.ToString() + "]");
                }
            }
            catch (Exception ex)
            {
                MyLogger("isLocationServicesAccessible: EXCEPTION " + ex.Message);
            }

            // Exceptions also end here, returning the flag as it stands.
            return GeoPositionPermission_allowed;
        }


        /// <summary>
        /// Builds major.minor.build.revision from four values under the NT CurrentVersion key; for
        /// example, 10, 0, 26100 and 2033 give 10.0.26100.2033.
        /// </summary>
        private static String GetOSVersionString()
        {
            RegistryKey rk = null;
            // Returned when the key is missing or any read fails, and it compares below the
            // threshold in isOS_24H2.
            String strOSVersion = "0.0.0.0";
            try
            {
                rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                if (rk != null)
                {
                    String ver  = "";
                    // GetValue returns null for an absent value and ToString on null throws, so
                    // one missing value out of the four discards the whole string and keeps the
                    // default.
                    ver += rk.GetValue("CurrentMajorVersionNumber").ToString();
                    ver += ".";
                    ver += rk.GetValue("CurrentMinorVersionNumber").ToString();
                    ver += ".";
                    ver += rk.GetValue("CurrentBuildNumber").ToString();
                    ver += ".";
                    ver += rk.GetValue("UBR").ToString();
                    strOSVersion = ver;
                }
            }
            catch (Exception ex)
            {
                String logmsg;
                if (rk != null)
                {
                    logmsg = String.Format("GetOSVersionString: EXCEPTION {0} - under key: {1}", ex.Message, rk.ToString());
                }
                else
                {
                    logmsg = String.Format("GetOSVersionString: EXCEPTION {0} - key is null", ex.Message);
                }
                MyLogger(logmsg);
            }
            return strOSVersion;
        }

        public static bool isOS_24H2()
        {
            try
            {
                // Version compares component by component: 10.0.26100.2033 is at or above the base
                // because 26100 exceeds 26002, while 10.0.22631.4000 is below it because its build
                // is smaller, so the revision is never compared.
                Version OSVersion = new Version(GetOSVersionString());
                Version baseversion = new Version("10.0.26002.1000");
                bool res = (OSVersion >= baseversion);
                MyLogger(String.Format("isOS_24H2: OSVersion = '{0}', returning {1}", OSVersion.ToString(), res));
                return res;
            }
            catch (Exception ex)
            {
                // A string that Version cannot parse throws into this catch.
                MyLogger("isOS_24H2: EXCEPTION " + ex.Message);
            }

            // default to false when the version cannot be determined
            return false;
        }
    }
}
