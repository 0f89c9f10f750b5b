/*
 * Defines fixed numeric codes for the statistics add-in. The UI uses CategoryID.ALL to request
 * every category, and DCAConsentRegistry values are passed to the consent control.
 */
namespace ZenviRio_Statistics {
    public enum CategoryID {
        ALL = 0,
        DOWNLOADS = 1,
        CREATOR = 2,
        DEFAULT = 3,
        GAMES = 4,
        REALTIME = 5,
        STREAMING = 6,
        WEBDOWNLOAD = 7,
    }

    public enum DCAConsentRegistry {
        CONSENT_NO = 0,
        CONSENT_YES = 1,
    }

    public enum NetworkInterface_ConnectionType {
        OTHER = 0,
        ALL = 1,
        WIFI = 2,
        WIRED = 3,
    }

    public enum NumAppsDisplayID {
        /// <summary>
        /// Keeps the same member names as DCAConsentRegistry but different numeric values.
        /// </summary>
        CONSENT_NO = 5,
        CONSENT_YES = 50,
    }

    public enum WifiScores {
        INVALID_WIFI_SCORE_VALUE = 0,
    }
}
