namespace Torvoza.Eip.Controls
{
    /// <summary>
    /// The warehouses' lookup list.
    /// </summary>
    public class QueryWarehouse : QueryBase
    {
        public QueryWarehouse() : base("Warehouse", "Warehouse_No", "Warehouse_Name")
        {
        }
    }
}
