namespace Torvoza.Eip.Controls
{
    /// <summary>
    /// The goods' lookup list.
    /// </summary>
    public class QueryGoods : QueryBase
    {
        public QueryGoods() : base("Goods", "Goods_No", "Goods_Name")
        {
        }
    }
}
