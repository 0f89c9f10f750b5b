/*
 * Declares the two contracts that separate the statistics UI from its data: what the UI reads from
 * the data-source helper, and what the business logic calls on the UI. Both are implemented
 * outside these interfaces, and the UI is reached only through them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AnalyticsDataAccess;
using ZaldeLio;
using RNService;
using RNTypes;
using RNUtils;

namespace ZenviRio_Statistics {
    public interface IKillerStatisticsAddIn_DataSourceHelper 
    {
        /// <summary>
        /// The UI passes this count to AppData.Prioritize when it builds each summary row.
        /// </summary>
        int NumAppsDisplay { get; }

        List<AppData> AppDataList { get; }

        BandwidthPast7Days BandwidthPast7Days { get; }

        Dictionary<string, AccessPoint> AccessPointDict { get; }

        Dictionary<string, TimeSpan> CategoriesTimeSpanDict { get; }

        /// <summary>
        /// The UI calls Clear and then Update after every read, so each display uses freshly
        /// gathered data.
        /// </summary>
        void Update();
        void Clear();

        void SetConsent( DCAConsentRegistry ConsentVal );

        ObservableCollection<AppData> GetTopBandwidthByCategoryID( CategoryID CatID );
        ObservableCollection<AppData> GetTopTimeByCategoryID( CategoryID CatID );
    }

    internal interface IKillerStatisticsAddIn_UX
    {
        string Status { get; }

        void UpdateStatUI();

        void SetCollectionHelper( IKillerStatisticsAddIn_DataSourceHelper ICollectionHelper );

        void SetConsentUI( DCAConsentRegistry ConsentVal );
    }


}
