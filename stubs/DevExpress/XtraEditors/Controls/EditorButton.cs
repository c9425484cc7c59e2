// Stand-ins for DevExpress.XtraEditors.Controls.EditorButton, ButtonPredefines and TextEditStyles.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// DevExpress's ButtonPredefines has many more kinds than these two.
    /// </summary>
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo
    }

    public enum TextEditStyles
    {
        Standard,
        HideTextEditor
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }
}
