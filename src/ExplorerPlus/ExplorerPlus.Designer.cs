namespace ExplorerPlus
{
    using System.Windows.Forms;

    public partial class ExplorerPlus
    {
        private System.ComponentModel.IContainer components;

        private ComboBox cboCategories;
        private ListBox lstFields;
        private ListBox lstValues;
        private ListBox lstItems;
        private ListView lvProperties;
        private TextBox txtKeyword;
        private Button btnSearch;
        private ListView lvResults;
        private Button btnAdd;
        private Button btnDelete;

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
            this.cboCategories = new ComboBox();
            this.lstFields = new ListBox();
            this.lstValues = new ListBox();
            this.lstItems = new ListBox();
            this.lvProperties = new ListView();
            this.txtKeyword = new TextBox();
            this.btnSearch = new Button();
            this.lvResults = new ListView();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();
            this.cboCategories.DisplayMember = "Name";
            this.cboCategories.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCategories.Location = new System.Drawing.Point(12, 12);
            this.cboCategories.Name = "cboCategories";
            this.cboCategories.Size = new System.Drawing.Size(200, 21);
            this.cboCategories.SelectedIndexChanged += new System.EventHandler(this.cboCategories_SelectedIndexChanged);
            this.lstFields.DisplayMember = "Name";
            this.lstFields.Location = new System.Drawing.Point(12, 40);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(200, 160);
            this.lstFields.SelectedIndexChanged += new System.EventHandler(this.lstFields_SelectedIndexChanged);
            this.lstValues.DisplayMember = "Name";
            this.lstValues.Location = new System.Drawing.Point(218, 12);
            this.lstValues.Name = "lstValues";
            this.lstValues.Size = new System.Drawing.Size(200, 188);
            this.lstValues.SelectedIndexChanged += new System.EventHandler(this.lstValues_SelectedIndexChanged);
            this.lstItems.DisplayMember = "Name";
            this.lstItems.Location = new System.Drawing.Point(424, 12);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(200, 160);
            this.lstItems.SelectedIndexChanged += new System.EventHandler(this.lstItems_SelectedIndexChanged);
            this.btnDelete.Location = new System.Drawing.Point(424, 177);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.lvProperties.Columns.Add("Field", 120);
            this.lvProperties.Columns.Add("Value", 230);
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.Location = new System.Drawing.Point(630, 12);
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.Size = new System.Drawing.Size(358, 188);
            this.lvProperties.View = View.Details;
            this.txtKeyword.Location = new System.Drawing.Point(12, 214);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(400, 20);
            this.btnSearch.Location = new System.Drawing.Point(418, 212);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnAdd.Location = new System.Drawing.Point(499, 212);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.lvResults.FullRowSelect = true;
            this.lvResults.HideSelection = false;
            this.lvResults.Location = new System.Drawing.Point(12, 241);
            this.lvResults.MultiSelect = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(976, 247);
            this.lvResults.View = View.Details;
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.AddRange(new Control[] {
            this.cboCategories, this.lstFields, this.lstValues, this.lstItems, this.btnDelete,
            this.lvProperties, this.txtKeyword, this.btnSearch, this.btnAdd, this.lvResults});
            this.Name = "ExplorerPlus";
            this.Text = "ExplorerPlus";
            this.Load += new System.EventHandler(this.ExplorerPlus_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
