using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KillerAddIn;
using DevExpress.XtraEditors;
using KillerCommon;

namespace TorvoTix
{
    #region DisplayNetworkDetails.

    /// <summary>
    /// This class is the glue between the NetworkDetails interface and a UX component (e.g., a DevExpress Editor Control).
    /// Wherever possible, the networkDetail objects of available to any other interested component should be
    /// of type INetworkDetails. But we sometimes need to adapt one of those objects so that a given UX component
    /// can work properly. This class does that for all interesting INetworkDetails implementations.
    /// //
    /// The IUXNetworkDetails interface makes this work possible. But we could also just let the UX components
    /// work directly with the INetworkDetails interface. Just make it sure to add the required interface members to
    ///  any exisitng INetworDetails implementations when adding a new one. Or use an IUXNetworkDetails adapter class,
    /// if one of those exists for your component.
    /// //
    /// Used by the DevExpress control UX components (e.g., TreeList, BandedGridView).
    /// </summary>

    internal class DisplayNetworkDetails : IUXNetworkDetails, INotifyPropertyChanged
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DisplayNetworkDetails(bool bConnected, string strName, string strUniqueID, int iScore, bool bOpen, int iSignalStrength, APBand apBand, string strClass, bool bForget, int iMainID = -1, int iSubID = -1)
        {
            // A negative score gives empty ScoreText and the Score_0 icon. A signal strength of 0
            // gives empty text.
            this.OriginalNetworkDetailsItem = null;
            this.MainID = iMainID;
            this.SubID = iSubID;
            this.Connected = bConnected;
            this.Name = strName;
            this.UniqueID = strUniqueID;
            // Only negative values mean "no score". For example, -1 gives "" but 0 gives "0".
            this.ScoreText = (iScore >= 0 ? iScore.ToString() : "");
            this.Score = GetScore(iScore);
            this.Open = bOpen;
            // Only 0 is treated as "no reading". Negative values such as -60 still show as "-60".
            this.SignalStrength = (iSignalStrength != 0 ? iSignalStrength.ToString() : "");
            this.Band = GetBandString(apBand);
            this.Class = strClass;
            this.Forget = bForget;
        }
        /// <summary>
        /// Name-only row. Every other field is empty or false, and the score icon is Score_0.
        /// </summary>
        internal DisplayNetworkDetails(string strName, int iMainID = -1, int iSubID = -1)
        {
            this.OriginalNetworkDetailsItem = null;
            this.MainID = iMainID;
            this.SubID = iSubID;
            this.Connected = false;
            this.Name = strName;
            this.UniqueID = "";
            this.ScoreText = "";
            this.Score = GetScore(-1);
            this.Open = false;
            this.SignalStrength = "";
            this.Band = "";
            this.Class = "";
            this.Forget = false;
        }
        #endregion



        /// <summary>
        /// This event needs to be added to the class in order to implement the interface. It is also
        /// an important part of how a DevExpress editor control knows that a value in one of its cells needs to be refreshed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;



        #region Public Methods.
        /// <summary>
        /// Forget, MainID and SubID are not copied, so these display-only values survive a refresh
        /// from the source record.
        /// </summary>
        private void Update(INetworkDetails networkDetails)
        {
            this.Connected = networkDetails.Connected;
            this.Name = networkDetails.Name;
            this.UniqueID = networkDetails.UniqueID;
            this.ScoreText = (networkDetails.Score >= 0 ? networkDetails.Score.ToString() : "");
            this.Score = GetScore(networkDetails.Score);
            this.Open = networkDetails.Open;
            this.SignalStrength = (networkDetails.SignalStrength != 0 ? networkDetails.SignalStrength.ToString() : "");
            this.Band = GetBandString(networkDetails.Band);
            this.Class = networkDetails.Class;
        }
        #endregion



        #region Private Methods.
        /// <summary>
        /// Any band value not listed here gives an empty label.
        /// </summary>
        private string GetBandString(APBand apBand)
        {
            string strBand = "";
            switch (apBand)
            {
                case APBand.BAND_UNKNOWN:
                    strBand = Properties.Resources.BAND_UNKNOWN;
                    break;


                case APBand.BAND_2_4GHZ:
                    strBand = Properties.Resources.BAND_2_4GHZ;
                    break;

                case APBand.BAND_3_6GHZ:
                    strBand = Properties.Resources.BAND_3_6GHZ;
                    break;

                case APBand.BAND_4_9GHZ:
                    strBand = Properties.Resources.BAND_4_9GHZ;
                    break;

                case APBand.BAND_5GHZ:
                    strBand = Properties.Resources.BAND_5GHZ;
                    break;

                case APBand.BAND_6GHZ:
                    strBand = Properties.Resources.BAND_6GHZ;
                    break;

                case APBand.BAND_5_9GHZ:
                    strBand = Properties.Resources.BAND_5_9GHZ;
                    break;

                case APBand.BAND_60GHZ:
                    strBand = Properties.Resources.BAND_60GHZ;
                    break;

                case APBand.BAND_900GHZ:
                    strBand = Properties.Resources.BAND_900GHZ;
                    break;

                case APBand.BAND_MLD:
                    strBand = Properties.Resources.BAND_MLD;
                    break;
            }


            return strBand;
        }
        /// <summary>
        /// Maps a score to one of six icons. 0 or below gives Score_0, 1–20 gives Score_1, 21–40
        /// Score_2, 41–60 Score_3, 61–80 Score_4, and above 80 Score_5. For example, 55 gives
        /// Score_3.
        /// </summary>
        private Image GetScore(int iScore)
        {
            Image imageScore = Properties.Resources.Score_0;


            if(iScore > 0 && iScore <= 20)
            { 
                imageScore = Properties.Resources.Score_1;
            }
            else if (iScore > 20 && iScore <= 40)
            {
                imageScore = Properties.Resources.Score_2;
            }
            else if (iScore > 40 && iScore <= 60)
            {
                imageScore = Properties.Resources.Score_3;
            }
            else if (iScore > 60 && iScore <= 80)
            {
                imageScore = Properties.Resources.Score_4;
            }
            else if (iScore > 80)
            {
                imageScore = Properties.Resources.Score_5;
            }


            return imageScore;
        }
        #endregion



        #region Public Properties.
        /// <summary>
        /// Wraps a live record. Forget starts false and both IDs start at -1. The handler
        /// subscribed here is never detached, so the record keeps this object reachable for as long
        /// as the record lives.
        /// </summary>
        internal DisplayNetworkDetails(INetworkDetails networkDetails)
            : this(networkDetails.Connected, networkDetails.Name, networkDetails.UniqueID, networkDetails.Score, networkDetails.Open, networkDetails.SignalStrength, networkDetails.Band, networkDetails.Class, false, -1, -1)
        {
            this.OriginalNetworkDetailsItem = networkDetails;
            networkDetails.Changed += new EventHandler(NetworkDetails_Changed);
        }


        /// <summary>
        /// NetworkDetails raises Changed on every property set, so this runs once per assignment
        /// and re-copies every field each time.
        /// </summary>
        private void NetworkDetails_Changed(object sender, EventArgs e)
        {
            Update(this.OriginalNetworkDetailsItem);

            //This may be unnecessaary for some UX components (e.g., BandedGridView -- but required for TreeList).
            if (PropertyChanged != null)
                PropertyChanged(this, null);
        }



        /// <summary>
        /// We have to make internal because it uses Killer internal objects in the construction.
        /// </summary>
        public INetworkDetails OriginalNetworkDetailsItem { get; private set; }


        //This is also a good place to add other pertanent data that a given UX component might need.
        public int MainID { get; set; }

        public int SubID { get; set; }

        public bool Connected { get; set; }

        public string Name { get; set; }

        public string UniqueID { get; set; }

        public string ScoreText { get; set; }

        public Image Score { get; set; }

        public bool Open { get; set; }

        public string SignalStrength { get; set; }

        public string Band { get; set; }

        public string Class { get; set; }

        public bool Forget { get; set; }

        public string ScoreText_Group { get; set; }
        #endregion
    }

    #endregion
}
