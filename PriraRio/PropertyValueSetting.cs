namespace PriraRio
{
    /// <summary>
    /// One row of the SettingsInfo grids, which generate a column per property.
    /// </summary>
    public class PropertyValueSetting
    {
        public string Property { get; set; }
        public string Value { get; set; }
    }
}
