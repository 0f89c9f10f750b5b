using PriraRio;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Security.Policy;

using ZaldeLio;

using DevExpress.XtraCharts;

namespace ObriVik
{
    /// <summary>
    /// Consumers see only the tracked item, not its rate history.
    /// </summary>
    internal interface IItemStatistics<T>
    {
        T ItemDetails { get; set; }
    }

    /// <summary>
    /// Tracks one named item with upload and download histories, each capped at iMaxNumbersToTrack
    /// entries.
    /// </summary>
    internal class ItemStatistics<T> : IItemStatistics<T>
    {
        public T ItemDetails { get; set; }

        #region Internal API
        internal ItemStatistics(T tItemDetails, string strName, int iMaxNumbersToTrack)
        {
            ItemDetails = tItemDetails;
            this.Name = strName;
            this.numberListUp = new NumberList(iMaxNumbersToTrack, false);
            this.numberListDown = new NumberList(iMaxNumbersToTrack, false);
        }
        #endregion



        #region Public Properties
        public string Name { get; set; }

        public NumberList numberListUp { get; set; }
        public NumberList numberListDown { get; set; }

        #endregion
    }
}
