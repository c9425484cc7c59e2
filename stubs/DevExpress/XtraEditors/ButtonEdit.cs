// Stand-in for DevExpress.XtraEditors.ButtonEdit: a TextEdit with the buttons of Properties.Buttons
// on its right; a click on one raises ButtonClick.
namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            this.Properties.Changed += new EventHandler(this.Properties_Changed);
        }

        /// <summary>
        /// The stub raises ButtonClick with EventArgs.Empty, so handlers cannot tell which button
        /// was pressed. DevExpress passes ButtonPressedEventArgs naming the button.
        /// </summary>
        public event EventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties
        {
            get
            {
                return (RepositoryItemButtonEdit)base.Properties;
            }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        private void Properties_Changed(object sender, EventArgs e)
        {
            this.Editor.ReadOnly = this.Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            foreach (Button old in base.Controls.OfType<Button>().ToArray())
            {
                old.Dispose();
            }
            foreach (EditorButton button in this.Properties.Buttons)
            {
                Button control = new Button();
                control.Text = button.Kind == ButtonPredefines.Combo ? "▼" : "...";
                control.Dock = DockStyle.Right;
                control.Width = 24;
                control.Font = new Font(control.Font.FontFamily, 6f);
                control.Click += delegate
                {
                    if (this.ButtonClick != null)
                    {
                        this.ButtonClick(this, EventArgs.Empty);
                    }
                };
                base.Controls.Add(control);
            }
        }
    }
}
