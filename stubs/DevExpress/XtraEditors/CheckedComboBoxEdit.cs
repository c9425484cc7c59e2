// Stand-in for DevExpress.XtraEditors.CheckedComboBoxEdit: its combo button drops down a checked list
// of Properties.Items; EditValue and Text are the checked values.
namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class CheckedComboBoxEdit : ButtonEdit
    {
        public CheckedComboBoxEdit()
        {
            this.Properties.Items.Changed += new EventHandler(this.Items_Changed);
            this.ButtonClick += new EventHandler(this.CheckedComboBoxEdit_ButtonClick);
        }

        public object EditValue
        {
            get
            {
                return string.Join(", ", this.Properties.Items.Where(item => item.CheckState == CheckState.Checked).Select(item => item.Value));
            }
            set
            {
                string[] values = Convert.ToString(value).Split(',').Select(part => part.Trim()).ToArray();
                foreach (CheckedListBoxItem item in this.Properties.Items)
                {
                    item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get
            {
                return (RepositoryItemCheckedComboBoxEdit)base.Properties;
            }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        private void Items_Changed(object sender, EventArgs e)
        {
            this.Text = (string)this.EditValue;
        }

        /// <summary>
        /// In the stub, each tick updates its item at once and the drop-down has no OK or Cancel.
        /// DevExpress's checked popup shows both by default and applies the checks on OK.
        /// </summary>
        private void CheckedComboBoxEdit_ButtonClick(object sender, EventArgs e)
        {
            ListView list = new ListView();
            list.View = View.List;
            list.CheckBoxes = true;
            list.MultiSelect = this.Properties.AllowMultiSelect;
            list.Size = new Size(base.Width, 150);
            foreach (CheckedListBoxItem item in this.Properties.Items)
            {
                list.Items.Add(new ListViewItem(Convert.ToString(item.Value)) { Checked = item.CheckState == CheckState.Checked, Tag = item });
            }
            list.ItemChecked += delegate(object control, ItemCheckedEventArgs args)
            {
                ((CheckedListBoxItem)args.Item.Tag).CheckState = args.Item.Checked ? CheckState.Checked : CheckState.Unchecked;
            };
            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(list));
            dropDown.Closed += delegate
            {
                dropDown.Dispose();
            };
            dropDown.Show(this, 0, base.Height);
        }
    }
}
