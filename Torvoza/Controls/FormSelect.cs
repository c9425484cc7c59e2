/*
 * Shows a selection control in a modal dialog. The constructor docks a bar holding OK and Cancel
 * at the bottom and makes them the form's accept and cancel buttons, so Enter and Esc close the
 * form with DialogResult.OK or DialogResult.Cancel. QueryControl fills the space left above the
 * bar. When the form loads, a QueryBase control takes IsMultiSelect, so IsMultiSelect must be set
 * before ShowDialog.
 */
namespace Torvoza.Controls
{
    using global::Torvoza.Eip.Controls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A dialog that shows its QueryControl above OK and Cancel; in a query list, IsMultiSelect lets
    /// several rows be picked, else one.
    /// </summary>
    public class FormSelect : Form
    {
        private Control queryControl;

        public FormSelect()
        {
            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            // With RightToLeft flow, Cancel, added first, sits at the right edge and OK sits to
            // its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            base.Controls.Add(buttons);
            base.AcceptButton = ok;
            base.CancelButton = cancel;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Size = new Size(480, 360);
        }

        public bool IsMultiSelect { get; set; }

        public Control QueryControl
        {
            get
            {
                return this.queryControl;
            }
            set
            {
                this.queryControl = value;
                value.Dock = DockStyle.Fill;
                base.Controls.Add(value);
                // A control at the front of the z-order is docked last, so the filling control
                // takes only the space the bottom bar leaves.
                value.BringToFront();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            QueryBase query = this.queryControl as QueryBase;
            if (query != null)
            {
                // This is set at load rather than in the QueryControl setter, so an IsMultiSelect
                // set after QueryControl still takes effect.
                query.MultiSelect = this.IsMultiSelect;
            }
            base.OnLoad(e);
        }
    }
}
