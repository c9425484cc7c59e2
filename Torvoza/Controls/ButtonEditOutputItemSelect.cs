/*
 * Lets the user choose the report's output items. Its button lists the captions of OutputItemData
 * in a CheckedListBox inside a FormSelect, and ticks those whose Name is already in
 * OutputItemSelectedData. On OK, the checked rows are copied into a new table that becomes the
 * selection; Cancel leaves the selection as it was. Setting OutputItemSelectedData, whether by
 * code or after the dialog, rewrites the text from its Caption column. Both tables therefore need
 * Name and Caption columns.
 */
namespace Torvoza.Controls
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A button edit for the report's output items: OutputItemData (Name, Caption) are those offered,
    /// OutputItemSelectedData those chosen, whose captions the edit shows. Its button opens a checked
    /// list of the offered items.
    /// </summary>
    public class ButtonEditOutputItemSelect : ButtonEdit
    {
        private DataTable outputItemSelectedData;

        public ButtonEditOutputItemSelect()
        {
            this.ButtonClick += new EventHandler(this.ButtonEditOutputItemSelect_ButtonClick);
        }

        public DataTable OutputItemData { get; set; }

        public DataTable OutputItemSelectedData
        {
            get
            {
                return this.outputItemSelectedData;
            }
            set
            {
                this.outputItemSelectedData = value;
                // A null table clears the text. Rows with captions A and B show as "A,B", with no
                // space.
                this.Text = value == null ? "" : string.Join(",", value.Rows.Cast<DataRow>().Select(row => row["Caption"]));
            }
        }

        private void ButtonEditOutputItemSelect_ButtonClick(object sender, EventArgs e)
        {
            if (this.OutputItemData == null)
            {
                return;
            }
            CheckedListBox list = new CheckedListBox();
            list.CheckOnClick = true;
            foreach (DataRow item in this.OutputItemData.Rows)
            {
                // Rows are matched by Name through object Equals, so boxed values compare by
                // value. A selected row whose Name is no longer offered is dropped once OK is
                // pressed.
                bool selected = this.outputItemSelectedData != null && this.outputItemSelectedData.Rows.Cast<DataRow>().Any(row => Equals(row["Name"], item["Name"]));
                list.Items.Add(item["Caption"], selected);
            }
            using (FormSelect form = new FormSelect { Text = "输出项目", QueryControl = list })
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Clone copies only the columns. The boxes were added in OutputItemData's row
                    // order, so CheckedIndices are too, and the new selection keeps that row order
                    // whatever order the boxes were ticked in.
                    DataTable chosen = this.OutputItemData.Clone();
                    foreach (int index in list.CheckedIndices)
                    {
                        chosen.ImportRow(this.OutputItemData.Rows[index]);
                    }
                    this.OutputItemSelectedData = chosen;
                }
            }
        }
    }
}
