/*
 * Builds the query condition panel for the goods color report, on top of BaseReport. The designer
 * code stacks two groups: one holds an output-item selector, the other a single text box for the
 * color number or name. GetCondition reads that text box into a like-match condition named
 * ColorIDOrName. The output-item properties pass straight through to the selector, so the panel
 * keeps no selection state of its own.
 */
namespace Torvoza.Report.Client.BaseInfo
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using global::Torvoza.Common;
    using global::Torvoza.Controls;
    using global::Torvoza.Report.Common;
    using global::Torvoza.Report.Core;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class GoodsColor : BaseReport
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private ButtonEditOutputItemSelect buttonEditOutputItemSelect1;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private Label label1;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TextEdit txtColorIDOrName;

        public GoodsColor()
        {
            this.InitializeComponent();
        }

        public override DataSet GetCondition()
        {
            // A new manager is made on every call and cleared before use, so the result holds only
            // the current text box value.
            QueryManager manager = new QueryManager();
            manager.Clear();
            // The condition is added whatever the text is, empty included; how an empty value is
            // matched is left to QueryManager.
            manager.AddCondition("ColorIDOrName", this.txtColorIDOrName.Text, QueryManager.ConditionType.ValueLike);
            return manager.QueryCondition;
        }

        public override bool InitializeCondition()
        {
            // Runs the base setup, then always reports success, whatever the base call returned.
            base.InitializeCondition();
            return true;
        }

        /// <summary>
        /// No-op, because the text box needs no lookup data loaded at start.
        /// </summary>
        public override void Initialize()
        {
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
            this.txtColorIDOrName = new TextEdit();
            this.label3 = new Label();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.buttonEditOutputItemSelect1.Properties.BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.txtColorIDOrName.Properties.BeginInit();
            base.SuspendLayout();
            this.groupControl1.AppearanceCaption.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Margin = new Padding(6);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(845, 53);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "输出条件";
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 93f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEditOutputItemSelect1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(2, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(841, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "输出项目";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.buttonEditOutputItemSelect1.Dock = DockStyle.Fill;
            this.buttonEditOutputItemSelect1.Location = new Point(96, 3);
            this.buttonEditOutputItemSelect1.Name = "buttonEditOutputItemSelect1";
            this.buttonEditOutputItemSelect1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.buttonEditOutputItemSelect1.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.buttonEditOutputItemSelect1.Size = new Size(742, 20);
            this.buttonEditOutputItemSelect1.TabIndex = 2;
            this.groupControl2.AppearanceCaption.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.tableLayoutPanel2);
            this.groupControl2.Dock = DockStyle.Top;
            this.groupControl2.Location = new Point(0, 53);
            this.groupControl2.Margin = new Padding(6);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(845, 54);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "基本条件";
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 94f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.txtColorIDOrName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(2, 22);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.tableLayoutPanel2.Size = new Size(841, 30);
            this.tableLayoutPanel2.TabIndex = 0;
            this.txtColorIDOrName.Dock = DockStyle.Fill;
            this.txtColorIDOrName.Location = new Point(97, 3);
            this.txtColorIDOrName.Name = "txtColorIDOrName";
            this.txtColorIDOrName.Size = new Size(741, 20);
            this.txtColorIDOrName.TabIndex = 24;
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(88, 26);
            this.label3.TabIndex = 2;
            this.label3.Text = "颜色编号/颜色";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.groupControl1);
            base.Margin = new Padding(6);
            base.Name = "GoodsColor";
            base.Size = new Size(845, 368);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.buttonEditOutputItemSelect1.Properties.EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.txtColorIDOrName.Properties.EndInit();
            base.ResumeLayout(false);
        }

        public override string ModuleID
        {
            get
            {
                // Fixed module key, the same for every instance.
                return "BaseInfo.GoodsColor";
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
