/*
 * Keeps a set of event entries, each flattened to one string, in a static in-memory list that is
 * mirrored into configuration attributes through IPrivoTia.ConfigurationManager. The list loads
 * lazily on the first existence check, and each add or remove rewrites the whole stored set. Every
 * access to the list goes through one lock object. The stored form is a size attribute plus one
 * numbered attribute per entry.
 */
using ZaldeLio;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriVik
{
    public static class AutomaticConfigurationItem
    {
        #region Private methods
        /// <summary>
        /// Joins the four fields with '|', so event ID 5, type 2, "a" and "b" give "5|2|a|b".
        /// Exists, Add and Remove compare these exact strings, so the field order and separator
        /// must not change while entries are stored.
        /// </summary>
        private static string   MakeAutomaticConnectConfigItem_String(int iEventID, int iEventType, string strSpecific1, string strSpecific2)
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}", iEventID, _charNotificaionActionList_ItemSeparator, iEventType, _charNotificaionActionList_ItemSeparator, strSpecific1, _charNotificaionActionList_ItemSeparator, strSpecific2);
        }
        private static bool     GetAutomaticConnectConfigItem_StringParts(string strItem, out int iEventID, out int iEventType, out string strSpecific1, out string strSpecific2)
        {
            bool    bOk = false;
            iEventID    = -1;
            iEventType  = -1;
            strSpecific1 = "";
            strSpecific2 = "";

            // Exactly four parts are required, so a '|' inside either specific string yields more
            // parts and the item is rejected. The outputs keep -1 and empty strings unless both
            // numbers parse.
            string[]    parts = strItem.Split(_charNotificaionActionList_ItemSeparator);
            if (parts.Length == 4)
            {
                int     iTempID;
                if (int.TryParse(parts[0], out iTempID))
                {
                    int     iTempType;
                    if (int.TryParse(parts[1], out iTempType))
                    {
                        bOk = true;

                        iEventID        = iTempID;
                        iEventType      = iTempType;
                        strSpecific1    = parts[2];
                        strSpecific2    = parts[3];
                    }
                }

            }

            return bOk;
        }
        private static  void    InitializeAutomaticConnectConfigItems(IPrivoTia IprivoTia)
        {
            // Loading happens once. If the size attribute cannot be read, the flag stays false and
            // the next check tries again; numbered items that are missing are skipped.
            if (_bAutomaticConnectConfigItems_Initiailized == false && IprivoTia != null)
            {
                int     iSizeOfList     = 0;
                lock (_oLockListAutomaticConnectConfigItems)
                {
                    _listAutomaticConnectConfigItems.Clear();
                    if (IprivoTia.ConfigurationManager.GetConfigurationAttribute(_StrNotificationAcionList_Size, out iSizeOfList))
                    {
                        for (int i = 0; i < iSizeOfList; i++)
                        {
                            string  strId   = _strNotificaionActionList_ItemPrefix + i.ToString();
                            string  strItem;
                            if (IprivoTia.ConfigurationManager.GetConfigurationAttribute(strId, out strItem))
                            {
                                _listAutomaticConnectConfigItems.Add(strItem);
                            }
                        }

                        _bAutomaticConnectConfigItems_Initiailized  = true;
                    }
                }
            }
        }
        private static  bool    ClearSavedAutomaticConnectConfigItems(IPrivoTia IprivoTia)
        {
            bool        bResult = false;
            int         iSizeOfList = 0;

            // Uses the stored size, not the in-memory count, to find which numbered attributes to
            // remove. With no size attribute, nothing is removed and false is returned.
            if (IprivoTia.ConfigurationManager.GetConfigurationAttribute(_StrNotificationAcionList_Size, out iSizeOfList))
            {
                for (int i = 0; i < iSizeOfList; i++)
                {
                    string  strId   = _strNotificaionActionList_ItemPrefix + i.ToString();
                    IprivoTia.ConfigurationManager.RemoveConfigurationAttribute(strId);
                }

                IprivoTia.ConfigurationManager.RemoveConfigurationAttribute(_StrNotificationAcionList_Size);

                bResult                     = true;
            }

            return bResult;
        }
        #endregion

        #region publicstaticmethods
        public static bool  ClearAutomaticConnectConfigItems(IPrivoTia IprivoTia)
        {
            bool        bResult = false;

            bResult = ClearSavedAutomaticConnectConfigItems(IprivoTia);

            lock (_oLockListAutomaticConnectConfigItems)
            {
                // Resetting the flag makes the next existence check reload from configuration. The
                // method returns true whatever the stored clear reported.
                _listAutomaticConnectConfigItems.Clear();
                _bAutomaticConnectConfigItems_Initiailized  = false;
                bResult                                     = true;
            }

            return bResult;
        }
        private static bool SaveAutomaticConnectConfigItems(IPrivoTia IprivoTia)
        {
            bool        bResult     = false;

            // Old stored items are removed first, so a shorter list leaves no stale numbered
            // attributes behind. For an empty list, neither items nor size are written, and the
            // result is true in every case.
            ClearSavedAutomaticConnectConfigItems(IprivoTia);

            lock (_oLockListAutomaticConnectConfigItems)
            {
                int         iSizeOfList = _listAutomaticConnectConfigItems.Count;
                if (iSizeOfList > 0)
                {
                    for (int i = 0; i < iSizeOfList; i++)
                    {
                        string  strId       = _strNotificaionActionList_ItemPrefix + i.ToString();
                        IprivoTia.ConfigurationManager.SetConfigurationAttribute(strId, _listAutomaticConnectConfigItems[i]);
                    }

                    // The size is written after the items: with 3 entries, items 0 to 2 are set
                    // and then size 3.
                    IprivoTia.ConfigurationManager.SetConfigurationAttribute(_StrNotificationAcionList_Size, iSizeOfList);
                }
            }

            bResult     = true;

            return bResult;
        }
        public static bool  ExistsAutomaticConnectConfigItem(IPrivoTia IprivoTia, int iEventID, int iEventType, string strSpecific1, string strSpecific2)
        {
            // Loads the stored list on first use, so callers need no separate initialization.
            if (_bAutomaticConnectConfigItems_Initiailized == false)
            {
                InitializeAutomaticConnectConfigItems(IprivoTia);
            }

            lock (_oLockListAutomaticConnectConfigItems)
            {
                return _listAutomaticConnectConfigItems.Contains(MakeAutomaticConnectConfigItem_String(iEventID, iEventType, strSpecific1, strSpecific2));
            }
        }
        public static bool  AddAutomaticConnectConfigItem(IPrivoTia IprivoTia, int iEventID, int iEventType, string strSpecific1, string strSpecific2)
        {
            bool    bResult             = false;
            // An entry already present returns false without saving, so Add never inserts a string
            // the list already holds.
            if (ExistsAutomaticConnectConfigItem(IprivoTia, iEventID, iEventType, strSpecific1, strSpecific2) == false)
            {
                lock (_oLockListAutomaticConnectConfigItems)
                {
                    _listAutomaticConnectConfigItems.Add(MakeAutomaticConnectConfigItem_String(iEventID, iEventType, strSpecific1, strSpecific2));
                }

                bResult         = SaveAutomaticConnectConfigItems(IprivoTia);
            }

            return bResult;
        }
        public static bool  RemoveAutomaticConnectConfigItem(IPrivoTia IprivoTia, int iEventID, int iEventType, string strSpecific1, string strSpecific2)
        {
            bool    bResult     = false;
            // Only an existing entry is removed and saved; otherwise false is returned and
            // configuration is left as it was.
            if (ExistsAutomaticConnectConfigItem(IprivoTia, iEventID, iEventType, strSpecific1, strSpecific2))
            {
                lock (_oLockListAutomaticConnectConfigItems)
                {
                    _listAutomaticConnectConfigItems.Remove(MakeAutomaticConnectConfigItem_String(iEventID, iEventType, strSpecific1, strSpecific2));
                }

                bResult     = SaveAutomaticConnectConfigItems(IprivoTia);
            }

            return bResult;
        }
        #endregion

        #region Private Data
        /// <summary>
        /// Set only after a successful load, and cleared by ClearAutomaticConnectConfigItems.
        /// </summary>
        private static bool         _bAutomaticConnectConfigItems_Initiailized  = false;

        private static readonly object            _oLockListAutomaticConnectConfigItems   = new object();
        private static List<string> _listAutomaticConnectConfigItems                = new List<string>();

        private const string        _StrNotificationAcionList_Size              = "NotificationAcionList_Size";
        private const string        _strNotificaionActionList_ItemPrefix        = "NotificationAcionList_Item_";
        /// <summary>
        /// Separates the four fields of an entry, and is the character the parser splits on.
        /// </summary>
        private const char          _charNotificaionActionList_ItemSeparator    = '|';
        #endregion
    }
}
