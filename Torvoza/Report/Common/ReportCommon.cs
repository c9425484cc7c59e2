/*
 * Turns the checked items of a CheckedComboBoxEdit into a one-column string table, a shape that
 * QueryManager.AddCondition takes as a list of values.
 */
namespace Torvoza.Report.Common
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using global::Torvoza.Core;
    using System.Data;
    using System.Windows.Forms;

    public static class ReportCommon
    {
        /// <summary>
        /// The values of the edit's checked items, as a new one-column table.
        /// </summary>
        public static DataTable CheckedItems2DataTable(CheckedComboBoxEdit edit)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Value", typeof(string));
            foreach (CheckedListBoxItem item in edit.Properties.Items)
            {
                // Indeterminate items count as unchecked. Rows follow the items' order, and with
                // nothing checked the table is empty.
                if (item.CheckState == CheckState.Checked)
                {
                    table.Rows.Add(ConvertService.ConvertToString(item.Value));
                }
            }
            return table;
        }
    }
}
