namespace Torvoza.Report.Core
{
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// A report's query-condition panel, as the report client finds it by its ModuleID, initialises it
    /// and asks it for the conditions and output items of the report.
    /// </summary>
    public abstract class BaseReport : UserControl
    {
        public abstract string ModuleID { get; }

        public abstract DataTable OutputItemData { get; set; }

        public abstract DataTable OutputItemSelectedData { get; set; }

        public abstract DataSet GetCondition();

        public abstract void Initialize();

        public virtual bool InitializeCondition()
        {
            return true;
        }
    }
}
