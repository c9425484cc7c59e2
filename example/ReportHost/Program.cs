/*
 * Runs one report panel outside the client. It loads the Torvoza.Report.Client.BaseInfo assembly
 * and creates its BaseReport types one by one until one's ModuleID equals the first argument. It
 * calls Initialize and then InitializeCondition, and offers the remaining arguments as output
 * items. The panel fills a window above a 查询 button, and each click prints every condition table
 * and the selected output items to the console.
 */
namespace Torvoza.Report.Client.BaseInfo.Example
{
    using global::Torvoza.Common;
    using global::Torvoza.Report.Core;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Does the report client's part for one panel: ReportHost MODULEID [ITEM ...] finds the plug-in's
    /// BaseReport with that ModuleID, initialises it, offers the items as output items and shows it with
    /// a 查询 button that prints the conditions and output items that the report would be asked for.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Select is lazy, so instances are created only up to the first match. With no
            // arguments, every type is still created but none can match.
            BaseReport report = Assembly.Load("Torvoza.Report.Client.BaseInfo").GetTypes()
                .Where(type => typeof(BaseReport).IsAssignableFrom(type))
                .Select(type => (BaseReport)Activator.CreateInstance(type))
                .FirstOrDefault(candidate => args.Length > 0 && candidate.ModuleID == args[0]);
            if (report == null)
            {
                // Take(1) prints the id that was given, or nothing when there were no arguments.
                Console.Error.WriteLine("unknown module id: " + string.Join(" ", args.Take(1)));
                return 1;
            }
            report.Initialize();
            report.InitializeCondition();
            DataTable items = new DataTable();
            items.Columns.Add("Name");
            items.Columns.Add("Caption");
            foreach (string item in args.Skip(1))
            {
                // Each extra argument serves as both Name and Caption. For example, "ReportHost X
                // ColorID Remark" offers ColorID and Remark.
                items.Rows.Add(item, item);
            }
            report.OutputItemData = items;
            report.Dock = DockStyle.Fill;
            Button query = new Button();
            query.Text = "查询";
            query.Dock = DockStyle.Bottom;
            query.Click += delegate
            {
                Print(report);
            };
            Form form = new Form();
            form.Text = report.ModuleID;
            form.Size = new Size(1040, 480);
            form.Controls.Add(report);
            // The button, added later and so further back in the z-order, docks first. The
            // fill-docked report then takes the rest of the window.
            form.Controls.Add(query);
            Application.Run(form);
            return 0;
        }

        private static void Print(BaseReport report)
        {
            foreach (DataTable condition in report.GetCondition().Tables)
            {
                // Each condition prints as its name, its type, and its rows joined by "; ", with
                // each row's values joined by "..". A range row W01, W01 prints as W01..W01, and a
                // one-column row prints as its value.
                Console.WriteLine("{0} {1}: {2}", condition.TableName, condition.ExtendedProperties[QueryManager.ConditionTypeKey], string.Join("; ", condition.Rows.Cast<DataRow>().Select(row => string.Join("..", row.ItemArray))));
            }
            // Before anything is chosen the selection can be null, which prints an empty list.
            DataTable selected = report.OutputItemSelectedData ?? new DataTable();
            Console.WriteLine("output items: " + string.Join(", ", selected.Rows.Cast<DataRow>().Select(row => row["Name"])));
        }
    }
}
