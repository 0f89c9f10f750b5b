namespace PriraRio
{
    /// <summary>
    /// The grid view that ObriVik's pages place in their grids.
    /// </summary>
    public class AccessibleGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
