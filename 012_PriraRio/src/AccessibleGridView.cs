namespace PriraRio
{
    /// <summary>
    /// The grid view that 013's pages place in their grids.
    /// </summary>
    public class AccessibleGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
