/*
 * Splits a delimited string into an ordered list of items, keeps each empty item as the text
 * "null", and lets callers add or remove items, test membership, walk the items with a forward
 * cursor, and join them back with the delimiter or another separator. The cursor is shared state
 * that AddString and RemoveString never reset or adjust.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelvoLor
{
    class CSVHelper
    {
        public CSVHelper(string csvString, char delimiter)
        {
            // Must be set before AddString runs, or the split would use the tab default from the
            // field initializer.
            _delimiter = delimiter;

            AddString(csvString);
        }
        public int GetItemCount()
        {
            return _csvItems.Count;
        }

        /// <summary>
        /// An index at or past the item count is clamped to the count, so the next
        /// GetNextIteratedItemString call returns null.
        /// </summary>
        public void SetIteratorIndex(int idx)
        {
            if (idx < _csvItems.Count)
            {
                _iterator = idx;
            }
            else
            {
                _iterator = _csvItems.Count;
            }
         
        }

        /// <summary>
        /// Returns null once the cursor reaches the end; each call that returns an item moves the
        /// cursor forward by one.
        /// </summary>
        public string GetNextIteratedItemString()
        {
            string val = null;

            if (_iterator < _csvItems.Count)
            {
                val = _csvItems[_iterator];

                _iterator++;
            }

            return val;
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality and stops at the first match.
        /// </summary>
        public bool IsInCsv(string searchItem)
        {
            bool val = false;

            foreach (string item in _csvItems)
            {
                if (item == searchItem)
                {
                    val = true;

                    break;
                }
            }

            return val;
        }
 
        /// <summary>
        /// With delimiter ',', "a,,b" adds "a", "null", "b"; duplicates are kept, and an empty
        /// input adds a single "null".
        /// </summary>
        public void AddString(string csvString)
        {
            string[] tempCsv = csvString.Split(_delimiter);

            foreach (string item in tempCsv)
            {
                if (item.Length > 0)
                {
                    _csvItems.Add(item);
                }
                else
                {
                    _csvItems.Add("null");
                }
            }
        }

        /// <summary>
        /// Each non-empty token removes only its first match; empty tokens are skipped, so they
        /// never remove "null" placeholders.
        /// </summary>
        public void RemoveString(string csvString)
        {
            string[] tempCsv = csvString.Split(_delimiter);

            foreach (string item in tempCsv)
            {
                if (item.Length > 0)
                {
                    int idx = _csvItems.IndexOf(item);
                    if (idx >= 0)
                    {
                        _csvItems.RemoveAt(idx);
                    }
                }
            }
        }

        public override string ToString()
        {
            return String.Join(_delimiter.ToString(), _csvItems.ToArray());
        }

        public string ToString(string separator)
        {
            return String.Join(separator, _csvItems.ToArray());
        }

        private int _iterator = 0;
        private List<string> _csvItems = new List<string>();
        private char _delimiter = '\t';
    }
}
