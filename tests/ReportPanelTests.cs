/*
 * Drives the GoodsColor and Location panels as a user would and checks the conditions and output
 * items they report. MakeDatabase rebuilds the SQLite file from schema.sql plus the test's own SQL
 * before a panel reads it. Find locates a control by name anywhere under a parent. Pick shows a
 * panel, clicks an edit's button, works the modal FormSelect from a timer tick, and then presses
 * OK. ModuleIdsAreUnique creates every BaseReport type in the panels' assembly.
 */
namespace Torvoza.Report.Client.BaseInfo.Tests
{
    using DevExpress.XtraEditors;
    using global::Torvoza.Common;
    using global::Torvoza.Controls;
    using global::Torvoza.Report.Core;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The panels as a host uses them, against a SQLite file made from schema.sql at the connection
    /// string "Fgs" of App.config.
    /// </summary>
    public class ReportPanelTests
    {
        [Fact]
        public void GoodsColorSendsItsTextAsALikeCondition()
        {
            GoodsColor panel = new GoodsColor();
            panel.Initialize();
            Find<TextEdit>(panel, "txtColorIDOrName").Text = "红";
            // A single typed value comes back as one ValueLike row in a Value column, the shape
            // QueryManager.AddCondition gives any value that is not a table.
            DataTable condition = panel.GetCondition().Tables["ColorIDOrName"];
            Assert.Equal(QueryManager.ConditionType.ValueLike, condition.ExtendedProperties[QueryManager.ConditionTypeKey]);
            Assert.Equal("红", condition.Rows.Cast<DataRow>().Single()["Value"]);
        }

        [Fact]
        public void LocationListsTheDictionaryTrimmedAndSendsTheCheckedLocations()
        {
            // The padded entries check that the panel trims dictionary values when it fills the
            // list. @p0 to @p2 carry them as parameters.
            MakeDatabase("INSERT INTO DictLocation (Location) VALUES (@p0), (@p1), (@p2);", " A01 ", "B02  ", "C03");
            Location panel = new Location();
            panel.Initialize();
            CheckedComboBoxEdit locations = Find<CheckedComboBoxEdit>(panel, "cbeLocation");
            Assert.Equal(new object[] { "A01", "B02", "C03" }, locations.Properties.Items.Select(item => item.Value));
            // Setting CheckState through Properties.Items is what a tick in the drop-down does, so
            // no popup is needed.
            locations.Properties.Items[0].CheckState = CheckState.Checked;
            locations.Properties.Items[2].CheckState = CheckState.Checked;
            DataTable condition = panel.GetCondition().Tables["Location"];
            Assert.Equal(QueryManager.ConditionType.ValueIn, condition.ExtendedProperties[QueryManager.ConditionTypeKey]);
            // Only items 0 and 2 were checked, so B02 is absent and the order follows the list.
            Assert.Equal(new object[] { "A01", "C03" }, condition.Rows.Cast<DataRow>().Select(row => row[0]));
        }

        [Fact]
        public void LocationWithoutItsDictionaryOpensWithAnEmptyList()
        {
            // With the table dropped, the lookup query fails. The panel is expected to show an
            // empty list and send a Location condition with no rows, rather than throw.
            MakeDatabase("DROP TABLE DictLocation;");
            Location panel = new Location();
            panel.Initialize();
            Assert.Empty(Find<CheckedComboBoxEdit>(panel, "cbeLocation").Properties.Items);
            Assert.Empty(panel.GetCondition().Tables["Location"].Rows);
        }

        [Fact]
        public void LocationSendsTheWarehousesPickedAsRanges()
        {
            MakeDatabase("INSERT INTO Warehouse (Warehouse_No, Warehouse_Name) VALUES (@p0, '一号仓'), (@p1, '二号仓'), (@p2, '三号仓');", "W01", "W02", "W03");
            Location panel = new Location();
            panel.Initialize();
            // Rows 0 and 2 of the warehouse list inside the FormSelect are selected, and OK turns
            // them into SelectedValues W01 and W03.
            Pick(panel, Find<ButtonEditSelect>(panel, "bteSelectWarehouse"), delegate(Form form)
            {
                ListView list = Find<ListView>(form, "list");
                list.Items[0].Selected = true;
                list.Items[2].Selected = true;
            });
            DataTable condition = panel.GetCondition().Tables["Warehouse_No"];
            Assert.Equal(QueryManager.ConditionType.ValueBetween, condition.ExtendedProperties[QueryManager.ConditionTypeKey]);
            // Each picked code becomes a one-value range, such as W01..W01, in list order.
            Assert.Equal(new[] { "W01..W01", "W03..W03" }, condition.Rows.Cast<DataRow>().Select(row => row["Begin"] + ".." + row["End"]));
        }

        [Fact]
        public void OutputItemsCheckedByTheUserAreSelected()
        {
            GoodsColor panel = new GoodsColor();
            DataTable items = new DataTable();
            items.Columns.Add("Name");
            items.Columns.Add("Caption");
            items.Rows.Add("ColorID", "颜色编号");
            items.Rows.Add("ColorName", "颜色");
            items.Rows.Add("Remark", "备注");
            panel.OutputItemData = items;
            // The clone has the same columns, so the selection starts as ColorName alone.
            DataTable selected = items.Clone();
            selected.ImportRow(items.Rows[1]);
            panel.OutputItemSelectedData = selected;
            Pick(panel, Find<ButtonEditOutputItemSelect>(panel, "buttonEditOutputItemSelect1"), delegate(Form form)
            {
                // Ticking item 0 (ColorID) adds to ColorName, which is already ticked from the
                // selection. The result follows OutputItemData's order, ColorID then ColorName,
                // and Remark stays out.
                form.Controls.OfType<CheckedListBox>().Single().SetItemChecked(0, true);
            });
            Assert.Equal(new object[] { "ColorID", "ColorName" }, panel.OutputItemSelectedData.Rows.Cast<DataRow>().Select(row => row["Name"]));
        }

        [Fact]
        public void ModuleIdsAreUnique()
        {
            // Activator.CreateInstance needs a public parameterless constructor in each BaseReport
            // type, and it runs that constructor.
            string[] ids = typeof(GoodsColor).Assembly.GetTypes().Where(type => typeof(BaseReport).IsAssignableFrom(type)).Select(type => ((BaseReport)Activator.CreateInstance(type)).ModuleID).ToArray();
            Assert.NotEmpty(ids);
            // Any repeated id makes Distinct shorter than ids, so the comparison fails.
            Assert.Equal(ids.Distinct(), ids);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find with true also searches nested controls. Single fails when the name is
            // missing or used more than once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the panel in a window, clicks the edit's button, and in the FormSelect that opens lets
        /// pick choose before it clicks OK.
        /// </summary>
        private static void Pick(Control panel, ButtonEdit edit, Action<Form> pick)
        {
            // An error thrown while working the dialog is kept and asserted only after the click
            // returns. Closing the form on error ends the modal loop so the test does not hang.
            Exception error = null;
            using (Form host = new Form())
            using (Timer timer = new Timer())
            {
                host.Controls.Add(panel);
                host.Show();
                timer.Interval = 100;
                // The tick runs inside the FormSelect's modal message loop, because the
                // PerformClick below does not return until the dialog closes. Stopping the timer
                // first keeps a later tick from handling the same dialog again.
                timer.Tick += delegate
                {
                    // Requiring Visible skips a FormSelect that is not yet shown. By the time it
                    // is visible, its Load has run and the query list is filled.
                    FormSelect form = Application.OpenForms.OfType<FormSelect>().FirstOrDefault(open => open.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        try
                        {
                            pick(form);
                            // AcceptButton is the OK button, so the dialog closes with
                            // DialogResult.OK.
                            form.AcceptButton.PerformClick();
                        }
                        catch (Exception e)
                        {
                            error = e;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // The edit's only child Button is the one the ButtonEdit stub built for its single
                // EditorButton. Single fails if there are none or several.
                edit.Controls.OfType<Button>().Single().PerformClick();
            }
            Assert.Null(error);
        }

        private static void MakeDatabase(string sql, params object[] values)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Fgs"];
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = settings.ConnectionString;
            // The file named by Data Source is deleted so each test starts from schema.sql alone;
            // File.Delete does nothing when the file is absent.
            File.Delete((string)builder["Data Source"]);
            using (DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                DbCommand command = connection.CreateCommand();
                // The test's SQL is appended directly after the schema text and both run as one
                // command, so schema.sql has to end its last statement.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) + sql;
                for (int index = 0; index < values.Length; index++)
                {
                    DbParameter parameter = command.CreateParameter();
                    // The names @p0, @p1 and so on match the SQL placeholders by their position in
                    // values.
                    parameter.ParameterName = "@p" + index;
                    parameter.Value = values[index];
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
