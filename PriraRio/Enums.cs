namespace PriraRio
{
    /// <summary>
    /// Numbering starts at 1, so values are not zero-based column indexes.
    /// </summary>
    public enum ColumnNumbers
    {
        PIN = 1, 
        Priority,
        AppName,
        Block,
        DownloadSpeed,
        UploadSpeed,
        // Names ObriVik uses: the name column (not re-sorted on click) and the columns by number.
        cNO_S__F = AppName,
        Column2 = Priority,
        Column4 = Block
    }

    public enum CategoryColumnNumbers
    {
        Priority = 1,
        Category,
        DownloadSpeed,
        UploadSpeed
    }

    /// <summary>
    /// Selects which direction the device usage view shows.
    /// </summary>
    public enum DeviceUsageType
    {
        eDownload = 0,
        eUpload,
        eBoth
    }

    /// <summary>
    /// A notification's severity: the last decimal digit of its activity event type.
    /// </summary>
    public enum NotificationAction_Severity
    {
        eNotificationAction_Good = 0,
        eNotificationAction_Info,
        eNotificationAction_Warn,
        Info = eNotificationAction_Info
    }
}
