namespace Torvoza.Fgs.Agent
{
    using System.Configuration;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Reads the report database named by the connection string "Fgs" of the program's .config.
    /// </summary>
    public static class Generic
    {
        /// <summary>
        /// SELECT fields FROM table, with WHERE where unless it is empty; null where the query can't run.
        /// </summary>
        public static DataSet GetTableData(string table, string fields, string where)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Fgs"];
            DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
            DataSet data = new DataSet();
            using (DbConnection connection = factory.CreateConnection())
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                connection.ConnectionString = settings.ConnectionString;
                adapter.SelectCommand = connection.CreateCommand();
                adapter.SelectCommand.CommandText = "SELECT " + fields + " FROM " + table + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where);
                try
                {
                    adapter.Fill(data);
                }
                catch (DbException)
                {
                    return null;
                }
            }
            return data;
        }
    }
}
