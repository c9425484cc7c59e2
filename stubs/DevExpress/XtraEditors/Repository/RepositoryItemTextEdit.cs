// Stand-ins for the editors' Properties types of DevExpress.XtraEditors.Repository: their settings,
// handed to the editor when the last EndInit ends an initialisation.
namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Collections.Generic;

    public class RepositoryItemTextEdit
    {
        private int initCount;

        internal event EventHandler Changed;

        public void BeginInit()
        {
            this.initCount++;
        }

        /// <summary>
        /// Changed fires only at the last EndInit, so settings changed without a BeginInit/EndInit
        /// pair never reach the editor. DevExpress applies property changes at once.
        /// </summary>
        public void EndInit()
        {
            if (--this.initCount == 0 && this.Changed != null)
            {
                this.Changed(this, EventArgs.Empty);
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            this.Buttons = new List<EditorButton>();
        }

        public List<EditorButton> Buttons { get; private set; }

        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            this.Items = new CheckedListBoxItemCollection();
        }

        public bool AllowMultiSelect { get; set; }

        public CheckedListBoxItemCollection Items { get; private set; }
    }
}
