/*
 * Keeps the raw data of one network in NetworkDetails, where every property setter stores the
 * value and then raises Changed, and pairs such an item with a yes/no flag in
 * NetworkDetailsAction. DisplayNetworkDetails subscribes to Changed on the item it wraps. It then
 * copies the new values into its display form and raises PropertyChanged so a bound grid or tree
 * redraws. Each setter fires on its own, so changing several fields in a row triggers one refresh
 * per field.
 */
using System;
using KillerAddIn;

namespace TorvoTix
{
    #region NetworkDetailsAction.

    public class NetworkDetailsAction : INetworkDetailsAction
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can build one; once built,
        /// both members are read-only from outside.
        /// </summary>
        internal NetworkDetailsAction(INetworkDetails inetworkDetails, bool bAction)
        {
            this.networkDetails = inetworkDetails;
            this.Action = bAction;
        }

        public INetworkDetails networkDetails { get; private set; }
        public bool Action { get; private set; }
    }
    #endregion



    #region NetworkDetails.

    public class NetworkDetails : INetworkDetails
    {
        #region Private Data Structures.
        /// <summary>
        /// Backing fields, written only through the property setters so that every change is
        /// announced.
        /// </summary>
        private bool _bConnected;
        private string _strName;
        private string _strUniqueID;
        private int _iScore;
        private bool _bOpen;
        private int _iSignalStrength;
        private APBand _apBand;
        private string _strClass;
        private bool _bAuthorized;
        #endregion



        /// <summary>
        /// This class implements the methodology to keep track of changes to it by other interested classes.
        /// Other ciasses may listen for a "Changed" event to occur, and can then take appropriate action.
        /// </summary>
        public event EventHandler Changed;



        /// <summary>
        /// Raises Changed with null event arguments, so handlers must not read anything from the
        /// EventArgs parameter; with no subscribers it does nothing.
        /// </summary>
        private void FireChanged()
        {
            if(Changed != null)
                Changed(this, null);
        }



        #region INetworkDetails Members.
        public bool Connected
        {
            get
            {
                return this._bConnected;
            }

            set
            {
                // The event fires even when the new value equals the old one, so listeners are
                // refreshed on every assignment.
                this._bConnected = value;
                FireChanged();
            }
        }

        public string Name
        {
            get
            {
                return this._strName;
            }

            set
            {
                this._strName = value;
                FireChanged();
            }
        }

        public string UniqueID
        {
            get
            {
                return this._strUniqueID;
            }

            set
            {
                this._strUniqueID = value;
                FireChanged();
            }
        }

        public int Score
        {
            get
            {
                return this._iScore;
            }

            set
            {
                this._iScore = value;
                FireChanged();
            }
        }

        public bool Open
        {
            get
            {
                return this._bOpen;
            }

            set
            {
                this._bOpen = value;
                FireChanged();
            }
        }

        public int SignalStrength
        {
            get
            {
                return this._iSignalStrength;
            }

            set
            {
                this._iSignalStrength = value;
                FireChanged();
            }
        }

        public APBand Band
        {
            get
            {
                return this._apBand;
            }

            set
            {
                this._apBand = value;
                FireChanged();
            }
        }

        public string Class
        {
            get
            {
                return this._strClass;
            }

            set
            {
                this._strClass = value;
                FireChanged();
            }
        }

        /// <summary>
        /// DisplayNetworkDetails.Update does not copy Authorized, but changing it still fires
        /// Changed and so still runs that update.
        /// </summary>
        public bool Authorized
        {
            get
            {
                return this._bAuthorized;
            }

            set
            {
                this._bAuthorized = value;
                FireChanged();
            }
        }
        #endregion



        /// <summary>
        /// Assigns through the setters, so Changed is raised once per property here, nine times in
        /// all; no handler can be attached before the constructor returns, so these calls reach
        /// nobody.
        /// </summary>
        public NetworkDetails(bool bConnected, string strName, string strUniqueID, int iScore, bool bOpen, int iSignalStrength, APBand apBand, string strClass, bool bAuthorized)
        {
            this.Connected = bConnected;
            this.Name = strName;
            this.UniqueID = strUniqueID;
            this.Score = iScore;
            this.Open = bOpen;
            this.SignalStrength = iSignalStrength;
            this.Band = apBand;
            this.Class = strClass;
            this.Authorized = bAuthorized;
        }
    }
    #endregion
}
