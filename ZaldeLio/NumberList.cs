using System.Collections.Generic;
using System.Linq;

namespace ZaldeLio
{
    /// <summary>
    /// Keeps the newest numbers added, at most _iMaxNumbers of them, oldest first.
    /// </summary>
    public class NumberList
    {
        protected int _iMaxNumbers;
        private List<long> _listNumbers = new List<long>();

        public NumberList(int iMaxNumbers, bool bInitializeEmptyToZero = false)
        {
            _iMaxNumbers = iMaxNumbers;
            if (bInitializeEmptyToZero)
            {
                _listNumbers.AddRange(Enumerable.Repeat(0L, iMaxNumbers));
            }
        }

        public NumberList(NumberList numberList)
        {
            _iMaxNumbers = numberList._iMaxNumbers;
            _listNumbers.AddRange(numberList._listNumbers);
        }

        public int Count { get { return _listNumbers.Count; } }

        /// <summary>
        /// Drops the oldest numbers beyond _iMaxNumbers.
        /// </summary>
        public void Trim()
        {
            if (_listNumbers.Count > _iMaxNumbers)
            {
                _listNumbers.RemoveRange(0, _listNumbers.Count - _iMaxNumbers);
            }
        }

        public void Add(long lNumber)
        {
            _listNumbers.Add(lNumber);
            Trim();
        }

        public void Clear()
        {
            _listNumbers.Clear();
        }

        /// <summary>
        /// The number added last, or 0 when the list is empty.
        /// </summary>
        public long Newest()
        {
            return _listNumbers.Count > 0 ? _listNumbers[_listNumbers.Count - 1] : 0;
        }

        /// <summary>
        /// A list holding the iCount newest numbers.
        /// </summary>
        public NumberList Newest(int iCount)
        {
            NumberList numberList = new NumberList(iCount);
            numberList._listNumbers.AddRange(_listNumbers.Skip(System.Math.Max(0, _listNumbers.Count - iCount)));
            return numberList;
        }

        public double Average()
        {
            return _listNumbers.Count > 0 ? _listNumbers.Average() : 0;
        }

        public List<long> GetList()
        {
            return new List<long>(_listNumbers);
        }
    }
}
