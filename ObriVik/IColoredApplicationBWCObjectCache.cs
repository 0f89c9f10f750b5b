/*
 * Declares a key of access-point display fields, and a cache contract that gets, optionally
 * creates, frees by key and clears ColoredApplicationBWC objects.
 */
using System;
using PriraRio;

namespace ObriVik
{
	struct DisplayedAPDetailsKey
	{
		public String _strDisplayName;
		public string _strBSSID;
		public string _strSSID;
		public Boolean _bConnected;
		public Int32 _iScore;
	};

	interface IColoredApplicationBWCObjectCache
	{
		ColoredApplicationBWC GetColoredApplicationBWC(string strKey, bool bCreateIfNotFound=true);

		void FreeColoredApplicationBWC(string strKey);

		void Clear();
	};
}
