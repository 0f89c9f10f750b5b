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
        UploadSpeed        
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

}
