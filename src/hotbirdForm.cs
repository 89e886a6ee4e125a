/*
 * Shows the Hotbird channel table from the satellite database in a read-only grid, narrows it by
 * package-name prefix as the user types, and returns the chosen row's eight visible fields. On
 * Load the table adapter fills the dataset table. Each change to the search box rebuilds the grid
 * source from that in-memory table. The OK button copies the selected row into ReturnValue1 to
 * ReturnValue8, sets DialogResult to OK and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Qam_Headend_Interface
{
    public class hotbirdForm : Form
    {
        /// <summary>
        /// These are set only after OK is clicked with a row selected. They follow grid column
        /// order after the hidden ID column: packageName, tpFrequency, symbolRate, pol, fecRatio,
        /// lnbType, diseqc and standard.
        /// </summary>
        public string ReturnValue1 { get; set; }
        public string ReturnValue2 { get; set; }
        public string ReturnValue3 { get; set; }
        public string ReturnValue4 { get; set; }
        public string ReturnValue5 { get; set; }
        public string ReturnValue6 { get; set; }
        public string ReturnValue7 { get; set; }
        public string ReturnValue8 { get; set; }

        public hotbirdForm()
        {
            InitializeComponent();
        }

        private void hotbirdForm_Load(object sender, EventArgs e)
        {
            // Searching depends on this fill, because the filter reads the in-memory dataset table
            // and not the database.
            this.hotbirdChannelListTableAdapter.Fill(this.qAM_Satellite_DataBaseDataSet.HotbirdChannelList);
        }

        private void hotbirdSearchBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typing "Sky" builds the filter packageName LIKE 'Sky%', a prefix match sorted by
                // name, while an empty box gives LIKE '%'. Because AutoGenerateColumns is false,
                // the grid keeps its designer columns and binds them to the copied table by
                // DataPropertyName.
                DataTable dt = this.qAM_Satellite_DataBaseDataSet.Tables["HotbirdChannelList"].Select("packageName LIKE '" + EscapeLikeValue(hotbirdSearchBox.Text) + "%'", "packageName ASC").CopyToDataTable();
                hotbirdGridView.DataSource = dt;
            }
            catch (Exception)
            {
                // CopyToDataTable throws when no row matches, so a prefix with no match empties
                // the grid instead of leaving the old rows.
                hotbirdGridView.DataSource = null;
            }           
        }

        /// <summary>
        /// Makes user text literal inside a DataColumn LIKE pattern. [, ], * and % are wrapped in
        /// brackets, and a single quote is doubled so it cannot end the quoted pattern. For
        /// example, 50% becomes 50[%] and a'b becomes a''b.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        private void hotbirdSelectButton_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. With no row selected, the dialog
            // stays open and the return values are unchanged.
            if (hotbirdGridView.SelectedRows.Count == 0)
                return;
            // Cell indexes follow the AddRange order in InitializeComponent, so reordering those
            // columns changes which field each ReturnValue receives.
            ReturnValue1 = hotbirdGridView.SelectedRows[0].Cells[1].Value.ToString();
            ReturnValue2 = hotbirdGridView.SelectedRows[0].Cells[2].Value.ToString();
            ReturnValue3 = hotbirdGridView.SelectedRows[0].Cells[3].Value.ToString();
            ReturnValue4 = hotbirdGridView.SelectedRows[0].Cells[4].Value.ToString();
            ReturnValue5 = hotbirdGridView.SelectedRows[0].Cells[5].Value.ToString();
            ReturnValue6 = hotbirdGridView.SelectedRows[0].Cells[6].Value.ToString();
            ReturnValue7 = hotbirdGridView.SelectedRows[0].Cells[7].Value.ToString();
            ReturnValue8 = hotbirdGridView.SelectedRows[0].Cells[8].Value.ToString();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(hotbirdForm));
            this.hotbirdChannelListBindingSource = new BindingSource(this.components);
            this.qAM_Satellite_DataBaseDataSet = new QAM_Satellite_DataBaseDataSet();
            this.turksatChannelListBindingSource = new BindingSource(this.components);
            this.turksatChannelListTableAdapter = new Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters.TurksatChannelListTableAdapter();
            this.label1 = new Label();
            this.hotbirdSelectButton = new Button();
            this.hotbirdChannelListTableAdapter = new Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters.HotbirdChannelListTableAdapter();
            this.hotbirdGridView = new DataGridView();
            this.ıDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.packageNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tpFrequencyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.symbolRateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.polDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fecRatioDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lnbTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.diseqcDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.standardDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.hotbirdSearchBox = new TextBox();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.hotbirdChannelListBindingSource)).BeginInit();
            ((ISupportInitialize)(this.qAM_Satellite_DataBaseDataSet)).BeginInit();
            ((ISupportInitialize)(this.turksatChannelListBindingSource)).BeginInit();
            ((ISupportInitialize)(this.hotbirdGridView)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // hotbirdChannelListBindingSource
            // 
            this.hotbirdChannelListBindingSource.DataMember = "HotbirdChannelList";
            this.hotbirdChannelListBindingSource.DataSource = this.qAM_Satellite_DataBaseDataSet;
            // 
            // qAM_Satellite_DataBaseDataSet
            // 
            this.qAM_Satellite_DataBaseDataSet.DataSetName = "QAM_Satellite_DataBaseDataSet";
            this.qAM_Satellite_DataBaseDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // turksatChannelListBindingSource
            // 
            this.turksatChannelListBindingSource.DataMember = "TurksatChannelList";
            this.turksatChannelListBindingSource.DataSource = this.qAM_Satellite_DataBaseDataSet;
            // 
            // turksatChannelListTableAdapter
            // 
            this.turksatChannelListTableAdapter.ClearBeforeFill = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(-123, -32);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(34, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Kanal";
            // 
            // hotbirdSelectButton
            // 
            this.hotbirdSelectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.hotbirdSelectButton.Location = new Point(750, 427);
            this.hotbirdSelectButton.Margin = new Padding(2, 2, 2, 2);
            this.hotbirdSelectButton.Name = "hotbirdSelectButton";
            this.hotbirdSelectButton.Size = new Size(104, 26);
            this.hotbirdSelectButton.TabIndex = 16;
            this.hotbirdSelectButton.Text = "OK";
            this.hotbirdSelectButton.UseVisualStyleBackColor = true;
            this.hotbirdSelectButton.Click += new EventHandler(this.hotbirdSelectButton_Click);
            // 
            // hotbirdChannelListTableAdapter
            // 
            this.hotbirdChannelListTableAdapter.ClearBeforeFill = true;
            // 
            // hotbirdGridView
            // 
            this.hotbirdGridView.AllowUserToAddRows = false;
            this.hotbirdGridView.AllowUserToDeleteRows = false;
            this.hotbirdGridView.AutoGenerateColumns = false;
            this.hotbirdGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hotbirdGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.ıDDataGridViewTextBoxColumn,
            this.packageNameDataGridViewTextBoxColumn,
            this.tpFrequencyDataGridViewTextBoxColumn,
            this.symbolRateDataGridViewTextBoxColumn,
            this.polDataGridViewTextBoxColumn,
            this.fecRatioDataGridViewTextBoxColumn,
            this.lnbTypeDataGridViewTextBoxColumn,
            this.diseqcDataGridViewTextBoxColumn,
            this.standardDataGridViewTextBoxColumn});
            this.hotbirdGridView.DataSource = this.hotbirdChannelListBindingSource;
            this.hotbirdGridView.Location = new Point(9, 39);
            this.hotbirdGridView.Margin = new Padding(2, 2, 2, 2);
            this.hotbirdGridView.MultiSelect = false;
            this.hotbirdGridView.Name = "hotbirdGridView";
            this.hotbirdGridView.ReadOnly = true;
            this.hotbirdGridView.RowTemplate.Height = 24;
            this.hotbirdGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.hotbirdGridView.Size = new Size(864, 373);
            this.hotbirdGridView.TabIndex = 26;
            // 
            // ıDDataGridViewTextBoxColumn
            // 
            this.ıDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.ıDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.ıDDataGridViewTextBoxColumn.Name = "ıDDataGridViewTextBoxColumn";
            this.ıDDataGridViewTextBoxColumn.ReadOnly = true;
            this.ıDDataGridViewTextBoxColumn.Visible = false;
            // 
            // packageNameDataGridViewTextBoxColumn
            // 
            this.packageNameDataGridViewTextBoxColumn.DataPropertyName = "packageName";
            this.packageNameDataGridViewTextBoxColumn.HeaderText = "Paket";
            this.packageNameDataGridViewTextBoxColumn.Name = "packageNameDataGridViewTextBoxColumn";
            this.packageNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tpFrequencyDataGridViewTextBoxColumn
            // 
            this.tpFrequencyDataGridViewTextBoxColumn.DataPropertyName = "tpFrequency";
            this.tpFrequencyDataGridViewTextBoxColumn.HeaderText = "Frekans";
            this.tpFrequencyDataGridViewTextBoxColumn.Name = "tpFrequencyDataGridViewTextBoxColumn";
            this.tpFrequencyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // symbolRateDataGridViewTextBoxColumn
            // 
            this.symbolRateDataGridViewTextBoxColumn.DataPropertyName = "symbolRate";
            this.symbolRateDataGridViewTextBoxColumn.HeaderText = "Sembol Oranı";
            this.symbolRateDataGridViewTextBoxColumn.Name = "symbolRateDataGridViewTextBoxColumn";
            this.symbolRateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // polDataGridViewTextBoxColumn
            // 
            this.polDataGridViewTextBoxColumn.DataPropertyName = "pol";
            this.polDataGridViewTextBoxColumn.HeaderText = "Polarizasyon";
            this.polDataGridViewTextBoxColumn.Name = "polDataGridViewTextBoxColumn";
            this.polDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fecRatioDataGridViewTextBoxColumn
            // 
            this.fecRatioDataGridViewTextBoxColumn.DataPropertyName = "fecRatio";
            this.fecRatioDataGridViewTextBoxColumn.HeaderText = "FEC Oranı";
            this.fecRatioDataGridViewTextBoxColumn.Name = "fecRatioDataGridViewTextBoxColumn";
            this.fecRatioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lnbTypeDataGridViewTextBoxColumn
            // 
            this.lnbTypeDataGridViewTextBoxColumn.DataPropertyName = "lnbType";
            this.lnbTypeDataGridViewTextBoxColumn.HeaderText = "LNB Tip";
            this.lnbTypeDataGridViewTextBoxColumn.Name = "lnbTypeDataGridViewTextBoxColumn";
            this.lnbTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // diseqcDataGridViewTextBoxColumn
            // 
            this.diseqcDataGridViewTextBoxColumn.DataPropertyName = "diseqc";
            this.diseqcDataGridViewTextBoxColumn.HeaderText = "DiSEqC";
            this.diseqcDataGridViewTextBoxColumn.Name = "diseqcDataGridViewTextBoxColumn";
            this.diseqcDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // standardDataGridViewTextBoxColumn
            // 
            this.standardDataGridViewTextBoxColumn.DataPropertyName = "standard";
            this.standardDataGridViewTextBoxColumn.HeaderText = "Standard";
            this.standardDataGridViewTextBoxColumn.Name = "standardDataGridViewTextBoxColumn";
            this.standardDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // hotbirdSearchBox
            // 
            this.hotbirdSearchBox.Location = new Point(40, 12);
            this.hotbirdSearchBox.Margin = new Padding(2, 2, 2, 2);
            this.hotbirdSearchBox.Name = "hotbirdSearchBox";
            this.hotbirdSearchBox.Size = new Size(224, 20);
            this.hotbirdSearchBox.TabIndex = 27;
            this.hotbirdSearchBox.TextChanged += new EventHandler(this.hotbirdSearchBox_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(17, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(18, 18);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // hotbirdForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(881, 461);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.hotbirdSearchBox);
            this.Controls.Add(this.hotbirdGridView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hotbirdSelectButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "hotbirdForm";
            this.Text = "Hotbird Transponder Listesi";
            this.Load += new EventHandler(this.hotbirdForm_Load);
            ((ISupportInitialize)(this.hotbirdChannelListBindingSource)).EndInit();
            ((ISupportInitialize)(this.qAM_Satellite_DataBaseDataSet)).EndInit();
            ((ISupportInitialize)(this.turksatChannelListBindingSource)).EndInit();
            ((ISupportInitialize)(this.hotbirdGridView)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BindingSource turksatChannelListBindingSource;
        private QAM_Satellite_DataBaseDataSet qAM_Satellite_DataBaseDataSet;
        private Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters.TurksatChannelListTableAdapter turksatChannelListTableAdapter;
        private Label label1;
        private Button hotbirdSelectButton;
        private BindingSource hotbirdChannelListBindingSource;
        private Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters.HotbirdChannelListTableAdapter hotbirdChannelListTableAdapter;
        private DataGridView hotbirdGridView;
        private DataGridViewTextBoxColumn ıDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn packageNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tpFrequencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn symbolRateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn polDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fecRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lnbTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn diseqcDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn standardDataGridViewTextBoxColumn;
        private TextBox hotbirdSearchBox;
        private PictureBox pictureBox1;
    }
}
