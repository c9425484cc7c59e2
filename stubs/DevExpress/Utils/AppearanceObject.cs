// Stand-in for DevExpress.Utils.AppearanceObject and AppearanceOptions: a font that is used where
// Options.UseFont is set.
namespace DevExpress.Utils
{
    using System.Drawing;

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            this.Options = new AppearanceOptions();
        }

        public Font Font { get; set; }

        public AppearanceOptions Options { get; private set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }
}
