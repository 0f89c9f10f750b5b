/*
 * Turns one database row, given as a map from column name to value, into a typed event record and
 * then into a property bag of event properties. CreateFromDBRow reads only the known column names
 * and ignores all others. It coerces numbers through GetNumeric and the EAVData text through
 * GetString. GetPropertyBag first adds EventType, EventCategory and EventToClear, then each
 * top-level key of the JSON object stored in EAVData, skipping keys already present.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization; 
using KillerUtils.ETW;

namespace ObriVik
{
    internal struct IntelligenceEvents_UX_Data 
    {
        #region Public Properties
        public DateTime Time { get; set; }
        public long ProviderID { get; set; }
        public long Type { get; set; }
        public long Category { get; set; }
        public long EventToClear { get; set; }
        private string EAVData { set; get; }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Gets the Numeric Value by casting. If it doesn't work, an attempt
        /// is made by converting from string to Int64 to the requested type
        /// </summary>
        private static T GetNumeric<T>(object oDBValue)
        {
            // default(T) is returned for null, DBNull or a value neither conversion can handle;
            // for long that is 0.
            T value = default(T);
            if (oDBValue != null && oDBValue != System.DBNull.Value)
            {
                try
                {
                    // An unboxing cast succeeds only when the boxed type is exactly T, so a boxed
                    // int with T = long fails here and falls into the catch.
                    value = (T)oDBValue;
                }
                catch 
                {
                    long numFromString;
                    // The TryParse result is ignored, so unparseable text becomes 0: a boxed int
                    // 42 gives "42", then 42L, then 42 after ChangeType, while "3.5" gives 0.
                    long.TryParse(oDBValue.ToString(), out numFromString);
                    try
                    {
                        value = (T)Convert.ChangeType(numFromString, typeof(T));
                    }
                    catch
                    {
                        // Don't do anything
                    }
                }
            }
            return value;
        }

        private static string GetString(object oDBValue)
        {
            // Null gives an empty string, and DBNull.Value also gives an empty string through its
            // ToString.
            string strValue = "";
            if (oDBValue != null)
            {
                strValue = oDBValue.ToString();
            }
            return strValue;
        }

        /// <summary>
        /// Adds to the property bag only if the value doesn't already exist
        /// </summary>
        private void AddToPropertyBagIfNotExists(PropertyBag propertyBag, string strKey, object oValue)
        {
            // Empty keys are dropped and the first value for a key wins, so the three fixed
            // entries take precedence over JSON keys with the same names.
            if ((strKey != "") &&  (!propertyBag.ContainsKey(strKey)))
            {
                propertyBag.Add(strKey, oValue);
            }
        }
        #endregion
       

        public PropertyBag GetPropertyBag()
        {
            PropertyBag propertyBag = new PropertyBag();

            AddToPropertyBagIfNotExists(propertyBag, "EventType", Type);
            AddToPropertyBagIfNotExists(propertyBag, "EventCategory", Category);
            AddToPropertyBagIfNotExists(propertyBag, "EventToClear", EventToClear);

            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            // DeserializeObject returns Dictionary<string, object> for a JSON object, so a JSON
            // array or scalar fails the as-cast and adds no keys, while malformed JSON throws out
            // of this method.
            object ojsonObj = EAVData == null ? null : jsSerializer.DeserializeObject(EAVData);
            Dictionary<string, object> dictionaryJSON = ojsonObj as Dictionary<string, object>;
            if (dictionaryJSON != null)
            {
                foreach (var strKey in dictionaryJSON.Keys)
                {
                    // Nested JSON values are added as the deserializer produced them, as nested
                    // dictionaries or arrays, not flattened.
                    AddToPropertyBagIfNotExists(propertyBag, strKey, dictionaryJSON[strKey]);
                }
            }
            return propertyBag;
        }

        public static IntelligenceEvents_UX_Data CreateFromDBRow(SortedList<string, object> dbRow)
        {
            // Columns missing from the row leave their defaults: zero numbers, DateTime.MinValue
            // and a null EAVData, which GetPropertyBag treats as having no JSON keys.
            IntelligenceEvents_UX_Data test = new IntelligenceEvents_UX_Data();
            foreach (var kvp in dbRow)
            {
                string strKey = kvp.Key;
                object oValue = kvp.Value;
                switch (strKey)
                {
                    case "Time":
                        // A null Time leaves the default, and a value that is not a boxed DateTime
                        // is caught and also becomes DateTime.MinValue.
                        if (oValue != null)
                        {
                            try
                            {
                                test.Time = (DateTime)oValue;
                            }
                            catch
                            {
                                test.Time = new DateTime();
                            }
                        }
                        break;
                    case "ProviderID":
                        test.ProviderID = GetNumeric<long>(oValue);
                        break;
                    case "Type":
                        test.Type = GetNumeric<long>(oValue);
                        break;
                    case "Category":
                        test.Category = GetNumeric<long>(oValue);
                        break;
                    case "EventToClear":
                        test.EventToClear = GetNumeric<long>(oValue);
                        break;
                    case "EAVData":
                        test.EAVData = GetString(oValue);
                        break;

                }
            }
            return test;
        }
    }
}
