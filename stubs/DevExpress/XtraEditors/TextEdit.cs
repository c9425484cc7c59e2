// Stand-in for DevExpress.XtraEditors.TextEdit: a one-line text editor on a WinForms TextBox.
namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;
    using System.Windows.Forms;

    public class TextEdit : UserControl
    {
        public TextEdit()
        {
            this.Properties = this.CreateProperties();
            this.Editor = new TextBox();
            this.Editor.Dock = DockStyle.Fill;
            base.Controls.Add(this.Editor);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        /// <summary>
        /// Text goes straight to the inner TextBox. DevExpress ties Text to EditValue, which this
        /// stub lacks.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.Editor.Text;
            }
            set
            {
                this.Editor.Text = value;
            }
        }

        protected TextBox Editor { get; private set; }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }
    }
}
