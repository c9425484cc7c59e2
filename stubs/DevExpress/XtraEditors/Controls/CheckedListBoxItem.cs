// Stand-ins for DevExpress.XtraEditors.Controls.CheckedListBoxItem and its collection: values with a
// check state; the collection tells when an item is added or its check changes.
namespace DevExpress.XtraEditors.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    public class CheckedListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem(object value)
        {
            this.Value = value;
        }

        public CheckState CheckState
        {
            get
            {
                return this.checkState;
            }
            set
            {
                this.checkState = value;
                if (this.Owner != null)
                {
                    this.Owner.OnChanged();
                }
            }
        }

        public object Value { get; private set; }

        internal CheckedListBoxItemCollection Owner { get; set; }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal event EventHandler Changed;

        public void Add(object value)
        {
            base.Add(new CheckedListBoxItem(value));
        }

        internal void OnChanged()
        {
            if (this.Changed != null)
            {
                this.Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// In this stub only inserts and check changes raise Changed. Removing or clearing items
        /// raises nothing, whereas the DevExpress collection also reports removals.
        /// </summary>
        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
            this.OnChanged();
        }
    }
}
