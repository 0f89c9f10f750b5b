using System;
using System.Globalization;
using Microsoft.Win32;

namespace KillerUtils
{
    public static class RegistryUtils
    {
        public enum eDataCollection
        {
            NO = 0,
            YES = 1
        }

        /// <summary>
        /// Reads a value below root\strSubKey and converts it to T (a DWORD reads as bool when T is
        /// bool, a number stored as text reads as a number). A missing key or value, or one that
        /// does not convert, gives defaultValue.
        /// </summary>
        public static T GetRegKeyValue<T>(RegistryKey root, string strSubKey, string strValueName, T defaultValue)
        {
            try
            {
                using (RegistryKey registryKey = root.OpenSubKey(strSubKey))
                {
                    object oValue = registryKey?.GetValue(strValueName);
                    if (oValue == null)
                        return defaultValue;
                    if (oValue is T)
                        return (T)oValue;
                    if (typeof(T) == typeof(bool) && oValue is string strValue && int.TryParse(strValue, out int iValue))
                        oValue = iValue;
                    return (T)Convert.ChangeType(oValue, typeof(T), CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
