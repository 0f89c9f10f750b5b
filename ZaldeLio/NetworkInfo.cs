using System;

namespace ZaldeLio
{
    /// <summary>
    /// Network description; only bandwidth changes mark it dirty, and equality ignores bandwidth
    /// and last-connected time.
    /// </summary>
    internal class NetworkInfo : INetworkInfo, IEquatable<INetworkInfo>
    {
        /// <summary>
        /// * This is the bandwidth up value.
        /// </summary>
        private long _lBandwidthUp;

        /// <summary>
        /// * This is the bandwidth down value.
        /// </summary>
        private long _lBandwidthDown;

        /// <summary>
        /// * Accessor: MACAddress
        /// </summary>
        /// <value>
        /// * get: Gets the primary associated MAC address.
        /// </value>
        /// <returns>
        /// * get: Returns the primary associated MAC address.
        /// </returns>
        public string MACAddress { get; private set; }

        /// <summary>
        /// * Accessor: Name
        /// </summary>
        /// <value>
        /// /// * get: Gets the name of the Network Information.
        /// </value>
        /// <returns>
        /// * get: Returns the name of the Network Information
        /// </returns>
        public string Name { get; private set; }

        /// <summary>
        /// * Accessor: DisplayName
        /// </summary>
        /// <value>
        /// * get: Gets the display text that identifies this mapping. Usually this is the name of the Network.
        /// * set: Sets the display text that identifies this mapping. Usually this is the name of the Network.
        /// </value>
        /// <returns>
        /// * get: Returns the display text that identifies this mapping. Usually this is the name of the Network.
        /// </returns>
        public string DisplayName { get; set; }

        /// <summary>
        /// * Accessor: ID
        /// </summary>
        /// <value>
        /// * get: Gets the internal network ID.
        /// * set: Sets the internal network ID.
        /// </value>
        /// <returns>
        /// * get: Returns the internal network ID.
        /// </returns>
        public int ID { get; set; }

        /// <summary>
        /// * Accessor: Connected
        /// </summary>
        /// <value>
        /// * get: Gets whether or not the network is connected.
        /// </value>
        /// <returns>
        /// * get: Returns whether or not the network is connected.
        /// </returns>
        public bool Connected { get;private set; }

        /// <summary>
        /// * Accessor: IPV4Address
        /// </summary>
        /// <value>
        /// * get: Gets the associated IPV4 address.
        /// </value>
        /// <returns>
        /// * get: Returns the associated IPV4 address.
        /// </returns>
        public string IPV4Address { get;private set; }

        /// <summary>
        /// * Accessor: IPV6Address
        /// </summary>
        /// <value>
        /// * get: Gets the associated IPV6 address.
        /// </value>
        /// <returns>
        /// * get: Returns the associated IPV6 address.
        /// </returns>
        public string IPV6Address { get;private set; }

        /// <summary>
        /// * Accessor: TimeLastConnected
        /// </summary>
        /// <value>
        /// * get: Gets the DateTime representation of the last time the network info was seen connected.
        /// </value>
        /// <returns>
        /// * get: Returns the DateTime representation of the last time the network info was seen connected.
        /// </returns>
        public DateTime TimeLastConnected { get;private set; }

        /// <summary>
        /// * Accessor: Dirty
        /// </summary>
        /// <value>
        /// * get: Gets whether or not this configuration information is dirty and has not been saved.
        /// * set: Sets whether or not this configuration information is dirty and has not been saved.
        /// </value>
        /// <returns>
        /// * get: Returns whether or not this configuration information is dirty and has not been saved.
        /// </returns>
        public bool Dirty { get; set; }

        /// <summary>
        /// * Accessor: BandwidthUp
        /// </summary>
        /// <value>
        /// * get: This gets the up stream bandwidth.
        /// * set: This sets the up stream bandwidth. This also sets whether or not the configuration information is dirty.
        /// </value>
        /// <returns>
        /// * get: This returns the up stream bandwidth.
        /// </returns>
        public long BandwidthUp
        {
            get
            {
                return _lBandwidthUp;
            }
            set
            {
                // Assigning the same value leaves Dirty untouched, so only a real change is
                // reported as unsaved.
                if (_lBandwidthUp != value)
                {
                    Dirty = true;
                    _lBandwidthUp = value;
                }
            }
        }

        /// <summary>
        /// * Accessor: BandwidthDown
        /// </summary>
        /// <value>
        /// * get: This gets the down stream bandwidth.
        /// * set: This sets the down stream bandwidth. This also sets whether or not the configuration information is dirty.
        /// </value>
        /// <returns>
        /// * get: This returns the down stream bandwidth.
        /// </returns>
        public long BandwidthDown
        {
            get
            {
                return _lBandwidthDown;
            }
            set
            {
                if (_lBandwidthDown != value)
                {
                    Dirty = true;
                    _lBandwidthDown = value;
                }
            }
        }

        /// <summary>
        /// * This is the constructor with all the parameters
        /// </summary>
        internal NetworkInfo(string strMACAddress, string strName, int iID, bool bConnected, string strIPV4Address, string strIPV6Address, long lBandwidthUp, long lBandwidthDown, DateTime dtTimeLastConnected)
        {
            MACAddress = strMACAddress;
            Name = strName;
            ID = iID;
            Connected = bConnected;
            IPV4Address = strIPV4Address;
            IPV6Address = strIPV6Address;
            // These go through the setters and may set Dirty, which is why Dirty is cleared
            // afterwards.
            BandwidthUp = lBandwidthUp;
            BandwidthDown = lBandwidthDown;
            TimeLastConnected = dtTimeLastConnected;
            // Must follow the bandwidth assignments; moved earlier, a new object with nonzero
            // bandwidth would start out dirty.
            Dirty = false;
            DisplayName = "";
        }

        /// <summary>
        /// Compares identity fields, display name and connection state; bandwidth,
        /// TimeLastConnected and Dirty are ignored, so objects differing only in those are equal.
        /// </summary>
        public bool Equals(INetworkInfo other)
        {
            bool bEqual = false;
            if (other != null)
            {
                // Same reference counts as equal without comparing fields.
                if (this != other)
                {
                    // Exact runtime type must match, so a subclass instance never equals a base
                    // instance with identical values.
                    if (GetType() == other.GetType())
                    {
                        // No GetHashCode override accompanies this, so hashed collections do not
                        // use it.
                        bEqual = (MACAddress == other.MACAddress && Name == other.Name && DisplayName == other.DisplayName && ID == other.ID && Connected == other.Connected && IPV4Address == other.IPV4Address && IPV6Address == other.IPV6Address);
                    }
                }
                else
                {
                    bEqual = true;
                }
            }

            return bEqual;
        }

        /// <summary>
        /// This outputs the network info as a string.
        /// </summary>
        /// <returns>This returns the string eqaivalent.</returns>
        public virtual string Dump()
        {
            // The format items for the boolean and long values use specifiers that numeric and
            // boolean formatting do not accept as given.
            return String.Format("MACAddress:{0,40:S}\t\tName:{1,40:S}\t\tDisplayName:{2,40:S}\t\tID:{3,4:D}\t\tConnected:{4,20:B}\t\tBandwidthUp:{5,4:D}\t\tBandwidthDown:{6,4:D}\t\tTimeLastConnected:{7,20:S}", MACAddress, Name, DisplayName, ID, Connected, BandwidthUp, BandwidthDown, TimeLastConnected.ToString());
        }
    }
}
