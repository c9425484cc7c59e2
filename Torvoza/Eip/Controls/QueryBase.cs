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
        private readonly DataGridView grid = new DataGridView();
        private readonly string keyField;
        private readonly string nameField;
        private readonly string table;

        protected QueryBase(string table, string keyField, string nameField)
        {
            this.table = table;
            this.keyField = keyField;
            this.nameField = nameField;
            this.grid.Name = "grid";
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            base.Controls.Add(this.grid);
        }

        public bool MultiSelect
        {
            get
            {
                return this.grid.MultiSelect;
            }
            set
            {
                this.grid.MultiSelect = value;
            }
        }

        public string[] SelectedValues
        {
            get
            {
                return this.grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index).Select(row => ConvertService.ConvertToString(row.Cells[this.keyField].Value)).ToArray();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataSet data = Generic.GetTableData(this.table, this.keyField + ", " + this.nameField, "");
            if (data != null)
            {
                this.grid.DataSource = data.Tables[0];
            }
        }
    }
}
