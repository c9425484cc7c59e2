/*
 * A list-view picker over one database table. A subclass names the table and its key and name
 * columns, which become both the two list columns and the SELECT's field list. On load, all rows
 * are read through Generic.GetTableData with no WHERE and added as items whose text is the key.
 * SelectedValues returns the keys of the selected rows in list order. MultiSelect passes straight
 * through to the list; FormSelect sets it on load.
 */
namespace Torvoza.Eip.Controls
{
    using global::Torvoza.Core;
    using global::Torvoza.Fgs.Agent;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A lookup list of a table's codes and names, read through Generic.GetTableData when it is first
    /// shown; SelectedValues are the codes of the rows picked.
    /// </summary>
    public abstract class QueryBase : UserControl
    {
        private readonly string fields;
        private readonly ListView list = new ListView();
        private readonly string table;

        protected QueryBase(string table, string keyField, string nameField)
        {
            this.table = table;
            // For example, Warehouse_No and Warehouse_Name give "Warehouse_No, Warehouse_Name",
            // which is spliced into the SQL text as it stands.
            this.fields = keyField + ", " + nameField;
            // The name "list" lets callers find the list with Controls.Find.
            this.list.Name = "list";
            this.list.Dock = DockStyle.Fill;
            this.list.View = View.Details;
            this.list.FullRowSelect = true;
            this.list.HideSelection = false;
            this.list.Columns.Add(keyField, 160);
            this.list.Columns.Add(nameField, 240);
            base.Controls.Add(this.list);
        }

        public bool MultiSelect
        {
            get
            {
                return this.list.MultiSelect;
            }
            set
            {
                this.list.MultiSelect = value;
            }
        }

        public string[] SelectedValues
        {
            get
            {
                return this.list.SelectedItems.Cast<ListViewItem>().Select(item => item.Text).ToArray();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataSet data = Generic.GetTableData(this.table, this.fields, "");
            // A null result from a failed query leaves the list empty. Column 0 is the key and
            // column 1 the name, following the field order built in the constructor.
            if (data != null)
            {
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    // The item's Text is the key, which SelectedValues returns; the name is the
                    // subitem. DBNull gives empty text.
                    this.list.Items.Add(new ListViewItem(new string[] { ConvertService.ConvertToString(row[0]), ConvertService.ConvertToString(row[1]) }));
                }
            }
        }
    }
}
