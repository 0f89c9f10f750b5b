/*
 * Gives each chart series key a fixed color from the chart's palette, handed out in the order keys
 * are first asked for. The static dictionary is shared by all callers until Clear empties it.
 */
using DevExpress.XtraCharts;
using KillerUtils;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ObriVik
{
    class SeriesPaletteColorManager
    {
        #region Constructor
        /// <summary>
        /// Private constructor
        /// </summary>
        private SeriesPaletteColorManager()
        {
        }
        #endregion Constructor
        #region Public Methods
        public static void Clear()
        {
            // After clearing, the next new key starts again at palette index 0.
            _dictionaryNameToIndexAndColor.Clear();
        }
        public static Color GetColorForItem(string strKey, ChartControl chartControl)
        {
            Color color = Color.Black;
            color = ControlUtils.ContrastColor(chartControl.BackColor);
            if (_dictionaryNameToIndexAndColor.ContainsKey(strKey))
            {
                color = _dictionaryNameToIndexAndColor[strKey].Item2;
            }
            else
            {
                // A new key's index is the number of keys already stored. For example, with two
                // keys stored, a third key gets index 2: three entries are requested and
                // entries[2] is used.
                int iIndex = _dictionaryNameToIndexAndColor.Count;
                // Must get one extra color because the very first one will be skipped, don't know why
                PaletteEntry[] entries = chartControl.GetPaletteEntries(iIndex + 1);
                color = entries[iIndex].Color;
                _dictionaryNameToIndexAndColor[strKey] = new Tuple<int, Color>(iIndex, color);
            }
            return color;
        }
        #endregion Public Methods
        #region Data Members
        static private Dictionary<String, Tuple<int, Color>> _dictionaryNameToIndexAndColor = new Dictionary<String, Tuple<int, Color>>();
        #endregion Data Members
    }
}
