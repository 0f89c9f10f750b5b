/*
 * Lets the host discover and build this assembly's two windowed add-ins. AddInDetail announces the
 * main SmartAP page and its dashboard variant by ID and type, and CreateInstance turns a name from
 * the docking manager back into a fresh add-in object.
 */
using System.Collections.Generic;
using KillerAddIn;

namespace TorvoTix 
{
    #region KillerAddInFactory.

    public class KillerAddInFactory : IKillerAddInFactory
    {
        #region Private Data Structures.
        TorvoTixAddIn _LanteTec_SmartAPAddIn = new TorvoTixAddIn();
        #endregion



        #region IKillerAddInFactory Members.
        #region Properties.
        public int Count
        {
            get { return 1; }
        }

        public string Name
        {
            get { return "LanteTec_SmartAPAddInFactory"; }
        }

        public string Title
        {
            get { return "LanteTec_SmartAPAddInFactory"; }
        }

        /// <summary>
        /// Builds a new list on every read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        public List<IKillerAddInDetail> AddInDetail
        {
            get
            {
                return new List<IKillerAddInDetail>()
                {
                    new KillerAddInDetail(TorvoTixAddIn._ID, TorvoTixAddIn._AddInType),
                    new KillerAddInDetail(TorvoTixAddIn_Dashboard._ID, TorvoTixAddIn_Dashboard._AddInType)
                };
            }
        }
        #endregion


        #region Methods.
        public IKillerAddIn CreateInstance(int iIndex)
        {
            return iIndex == 1 ? new TorvoTixAddIn() : null;
        }

        public void Closing()
        {
            if (_LanteTec_SmartAPAddIn != null)
                _LanteTec_SmartAPAddIn.Close();
        }


        /// <summary>
        /// Used by the docking manager; used here to create the SmartAP IKillerAddIn.
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public IKillerAddIn CreateInstance(string strName)
        {
            IKillerAddIn IKillerAddInInstance = null;


            // An empty name yields null, the same result as a name that matches neither ID.
            if (strName != "")
            {
                string[] strNameComponents = strName.Split(new char[] { KillerAddInConstants.NameSeparator });


                // Only the last separated segment is compared, so any prefix before the final
                // separator is ignored; a name with no separator is compared whole, e.g.
                // "SmartApAddIn" gives the main add-in.
                string strAddInName = strNameComponents[strNameComponents.Length - 1];


                if (strAddInName == TorvoTixAddIn._ID)
                {
                    IKillerAddInInstance = new TorvoTixAddIn();
                }
                else if (strAddInName == TorvoTixAddIn_Dashboard._ID)
                {
                    IKillerAddInInstance = new TorvoTixAddIn_Dashboard();
                }
            }

            return IKillerAddInInstance;
        }
        #endregion
        #endregion
    }
    #endregion
}

namespace ZenviRio_xTend { public class KillerAddInFactory : TorvoTix.KillerAddInFactory { } }
