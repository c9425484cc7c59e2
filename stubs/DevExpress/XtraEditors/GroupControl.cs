// Stand-in for DevExpress.XtraEditors.GroupControl: a framed panel with its Text drawn as a caption
// above its controls.
namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GroupControl : Panel, ISupportInitialize
    {
        public GroupControl()
        {
            this.AppearanceCaption = new AppearanceObject();
            // The caption space is fixed at 22 pixels here whatever the caption font; DevExpress
            // sizes it from the font.
            base.Padding = new Padding(2, 22, 2, 2);
            base.ResizeRedraw = true;
        }

        public AppearanceObject AppearanceCaption { get; private set; }

        public void BeginInit()
        {
            base.SuspendLayout();
        }

        public void EndInit()
        {
            base.ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Font font = this.AppearanceCaption.Options.UseFont ? this.AppearanceCaption.Font : this.Font;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, base.Width - 1, base.Height - 1);
            TextRenderer.DrawText(e.Graphics, this.Text, font, new Point(4, 4), this.ForeColor);
        }
    }
}
