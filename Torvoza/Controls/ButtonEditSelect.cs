namespace Torvoza.Controls
{
    using DevExpress.XtraEditors;
    using global::Torvoza.Eip.Controls;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// A button edit whose button opens its FormSelect; the values picked there are shown, and GetData
    /// returns them as ranges.
    /// </summary>
    public class ButtonEditSelect : ButtonEdit
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string[] values = new string[0];

        public ButtonEditSelect()
        {
            this.ButtonClick += new EventHandler(this.ButtonEditSelect_ButtonClick);
        }

        public bool AllowShutOut { get; set; }

        public string Caption { get; set; }

        public FormSelect FormSelect { get; set; }

        public string ToolTipTitle { get; set; }

        /// <summary>
        /// A new table of ranges (Begin, End): v..v for each value picked.
        /// </summary>
        public DataTable GetData()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Begin", typeof(string));
            table.Columns.Add("End", typeof(string));
            foreach (string value in this.values)
            {
                table.Rows.Add(value, value);
            }
            return table;
        }

        private void ButtonEditSelect_ButtonClick(object sender, EventArgs e)
        {
            this.FormSelect.Text = this.Caption;
            if (this.FormSelect.ShowDialog(this) == DialogResult.OK)
            {
                this.values = ((QueryBase)this.FormSelect.QueryControl).SelectedValues;
                this.Text = string.Join(",", this.values);
                this.toolTip.ToolTipTitle = this.ToolTipTitle;
                this.toolTip.SetToolTip(this.Editor, string.Join(Environment.NewLine, this.values));
            }
        }
    }
}
