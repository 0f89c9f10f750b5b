/*
 * Pairs a NumberList with a settable Name, and each constructor has the base class build the list
 * before the name is assigned.
 */
using ZaldeLio;

namespace ObriVik
{
    class NamedNumberList : NumberList
    {
        internal string Name { get; set; }

        public NamedNumberList(string strName, int iMaxNumbers, bool bInitializeEmptyToZero = false) : base(iMaxNumbers, bInitializeEmptyToZero)
        {
            Name = strName;
        }

        public NamedNumberList(string strName, NumberList numberList) : base(numberList)
        {
            Name = strName;
        }

        public NamedNumberList(string strName, int iMaxNumbers, NumberList numberList) : base(numberList)
        {
            // The maximum is overwritten only after the base copy is built, and Trim is called
            // once the new value is in place.
            _iMaxNumbers = iMaxNumbers;
            Trim();
            Name = strName;
        }
    }
}
