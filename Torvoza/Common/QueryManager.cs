namespace Torvoza.Common
{
    using System.Data;

    /// <summary>
    /// Collects a report's query conditions: each is a table of QueryCondition, named by the condition,
    /// with its type under ConditionTypeKey in the table's extended properties and its values as rows.
    /// </summary>
    public class QueryManager
    {
        public const string ConditionTypeKey = "ConditionType";

        public QueryManager()
        {
            this.QueryCondition = new DataSet("QueryCondition");
        }

        public enum ConditionType
        {
            ValueLike,
            ValueBetween,
            ValueIn
        }

        public DataSet QueryCondition { get; private set; }

        public void Clear()
        {
            this.QueryCondition.Tables.Clear();
        }

        /// <summary>
        /// A table (ranges or values) is taken as it is; any other value becomes a one-row table.
        /// </summary>
        public void AddCondition(string name, object value, ConditionType type)
        {
            DataTable table = value as DataTable;
            if (table == null)
            {
                table = new DataTable();
                table.Columns.Add("Value", typeof(object));
                table.Rows.Add(value);
            }
            table.TableName = name;
            table.ExtendedProperties[ConditionTypeKey] = type;
            this.QueryCondition.Tables.Add(table);
        }
    }
}
