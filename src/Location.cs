/*
 * Builds the query condition panel for the storage location report, on top of BaseReport.
 * Initialize must run after the constructor. It attaches multi-select pickers for warehouses and
 * goods and fills the location checklist from the DictLocation table. GetCondition then reads the
 * three editors into a QueryManager. Warehouse and goods numbers become range conditions, and the
 * checked locations become a set-membership condition. The output-item properties pass straight
 * through to the selector control.
 */
namespace Torvoza.Report.Client.BaseInfo
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using global::Torvoza.Common;
    using global::Torvoza.Controls;
    using global::Torvoza.Core;
    using global::Torvoza.Eip.Controls;
    using global::Torvoza.Fgs.Agent;
    using global::Torvoza.Report.Common;
    using global::Torvoza.Report.Core;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Location : BaseReport
    {
        private ButtonEditSelect bteGoodsSelect;
        private ButtonEditSelect bteSelectWarehouse;
        private ButtonEditOutputItemSelect buttonEditOutputItemSelect1;
        private CheckedComboBoxEdit cbeLocation;
        private IContainer components = null;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        public Location()
        {
            this.InitializeComponent();
        }

        public override DataSet GetCondition()
        {
            // A new, cleared manager on each call means conditions from earlier calls never carry
            // over.
            QueryManager manager = new QueryManager();
            manager.Clear();
            // Whatever GetData returns is handed over as a between-range condition; its shape is
            // defined by ButtonEditSelect.
            manager.AddCondition("Warehouse_No", this.bteSelectWarehouse.GetData(), QueryManager.ConditionType.ValueBetween);
            manager.AddCondition("Goods_No", this.bteGoodsSelect.GetData(), QueryManager.ConditionType.ValueBetween);
            // The checked items are turned into a DataTable and copied with DataTable.Copy, so the
            // condition owns its own table rather than the one the helper returned.
            manager.AddCondition("Location", ReportCommon.CheckedItems2DataTable(this.cbeLocation).Copy(), QueryManager.ConditionType.ValueIn);
            return manager.QueryCondition;
        }

        public override bool InitializeCondition()
        {
            // Runs the base setup, then always reports success, whatever the base call returned.
            base.InitializeCondition();
            return true;
        }

        public override void Initialize()
        {
            // These captions and forms replace the designer values. The designer leaves FormSelect
            // null, so the pickers have no selection form until Initialize runs.
            this.bteSelectWarehouse.Caption = "仓库选择";
            this.bteSelectWarehouse.FormSelect = new FormSelect { QueryControl = new QueryWarehouse(), IsMultiSelect = true };
            this.bteGoodsSelect.Caption = "货品选择";
            this.bteGoodsSelect.FormSelect = new FormSelect { QueryControl = new QueryGoods(), IsMultiSelect = true };
            DataSet tableData = Generic.GetTableData("DictLocation", "Location", "");
            // If the lookup returns null, the checklist stays empty and no error is raised; only
            // the first table of the result is read.
            if (tableData != null)
            {
                foreach (DataRow row in tableData.Tables[0].Rows)
                {
                    // Each value is converted to a string and trimmed before it is added. Nothing
                    // clears the list first or filters repeats, so a second call to Initialize
                    // adds every location again.
                    this.cbeLocation.Properties.Items.Add(ConvertService.ConvertToString(row["Location"]).Trim());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.buttonEditOutputItemSelect1 = new ButtonEditOutputItemSelect();
            this.groupControl2 = new GroupControl();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label4 = new Label();
            this.cbeLocation = new CheckedComboBoxEdit();
            this.bteGoodsSelect = new ButtonEditSelect();
            this.label2 = new Label();
            this.label3 = new Label();
            this.bteSelectWarehouse = new ButtonEditSelect();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.buttonEditOutputItemSelect1.Properties.BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.cbeLocation.Properties.BeginInit();
            this.bteGoodsSelect.Properties.BeginInit();
            this.bteSelectWarehouse.Properties.BeginInit();
            base.SuspendLayout();
            this.groupControl1.AppearanceCaption.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Margin = new Padding(6);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(1012, 53);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "输出条件";
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEditOutputItemSelect1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(2, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(1016, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "输出项目";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.buttonEditOutputItemSelect1.Dock = DockStyle.Fill;
            this.buttonEditOutputItemSelect1.Location = new Point(73, 3);
            this.buttonEditOutputItemSelect1.Name = "buttonEditOutputItemSelect1";
            this.buttonEditOutputItemSelect1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.buttonEditOutputItemSelect1.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.buttonEditOutputItemSelect1.Size = new Size(932, 20);
            this.buttonEditOutputItemSelect1.TabIndex = 2;
            this.groupControl2.AppearanceCaption.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.tableLayoutPanel2);
            this.groupControl2.Dock = DockStyle.Top;
            this.groupControl2.Location = new Point(0, 53);
            this.groupControl2.Margin = new Padding(6);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(1012, 111);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "基本条件";
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.cbeLocation, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.bteGoodsSelect, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.bteSelectWarehouse, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(2, 22);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.tableLayoutPanel2.Size = new Size(1016, 87);
            this.tableLayoutPanel2.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(3, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(64, 33);
            this.label4.TabIndex = 24;
            this.label4.Text = "仓位";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            this.cbeLocation.Dock = DockStyle.Fill;
            this.cbeLocation.EditValue = "";
            this.cbeLocation.Location = new Point(73, 57);
            this.cbeLocation.Name = "cbeLocation";
            this.cbeLocation.Properties.AllowMultiSelect = true;
            this.cbeLocation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbeLocation.Size = new Size(932, 20);
            this.cbeLocation.TabIndex = 23;
            this.bteGoodsSelect.AllowShutOut = true;
            this.bteGoodsSelect.Caption = "货品条件选择";
            this.bteGoodsSelect.Dock = DockStyle.Fill;
            this.bteGoodsSelect.FormSelect = null;
            this.bteGoodsSelect.Location = new Point(73, 29);
            this.bteGoodsSelect.Name = "bteGoodsSelect";
            this.bteGoodsSelect.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bteGoodsSelect.Size = new Size(932, 20);
            this.bteGoodsSelect.TabIndex = 11;
            this.bteGoodsSelect.ToolTipTitle = "条件";
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(3, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "货号";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(64, 26);
            this.label3.TabIndex = 2;
            this.label3.Text = "仓库";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.bteSelectWarehouse.AllowShutOut = true;
            this.bteSelectWarehouse.Caption = "货品条件选择";
            this.bteSelectWarehouse.Dock = DockStyle.Fill;
            this.bteSelectWarehouse.FormSelect = null;
            this.bteSelectWarehouse.Location = new Point(73, 3);
            this.bteSelectWarehouse.Name = "bteSelectWarehouse";
            this.bteSelectWarehouse.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bteSelectWarehouse.Size = new Size(932, 20);
            this.bteSelectWarehouse.TabIndex = 9;
            this.bteSelectWarehouse.ToolTipTitle = "条件";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.groupControl1);
            base.Margin = new Padding(6);
            base.Name = "Location";
            base.Size = new Size(1012, 559);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.buttonEditOutputItemSelect1.Properties.EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.cbeLocation.Properties.EndInit();
            this.bteGoodsSelect.Properties.EndInit();
            this.bteSelectWarehouse.Properties.EndInit();
            base.ResumeLayout(false);
        }

        public override string ModuleID
        {
            get
            {
                // Fixed module key, the same for every instance.
                return "BaseInfo.Location";
            }
        }

        public override DataTable OutputItemData
        {
            get
            {
                // Both output-item properties read and write the selector's tables directly, with
                // no copy held here.
                return this.buttonEditOutputItemSelect1.OutputItemData;
            }
            set
            {
                this.buttonEditOutputItemSelect1.OutputItemData = value;
            }
        }

        public override DataTable OutputItemSelectedData
        {
            get
            {
                return this.buttonEditOutputItemSelect1.OutputItemSelectedData;
            }
            set
            {
                this.buttonEditOutputItemSelect1.OutputItemSelectedData = value;
            }
        }
    }
}
