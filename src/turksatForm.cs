/*
 * Lists the Turksat channel table from the satellite database in a read-only grid, filters it by
 * package-name prefix as the user types, and returns the picked row's eight visible fields through
 * ReturnValue1 to ReturnValue8. Load fills the dataset table, and the search handler rebuilds the
 * grid source from that in-memory copy. OK copies the selected row, sets DialogResult to OK and
 * closes the form.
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
    public class turksatForm : Form
    {
        /// <summary>
        /// These are set only by turksatSelectButton_Click, in grid column order after the hidden
        /// ID: packageName, tpFrequency, symbolRate, pol, fecRatio, lnbType, diseqc and standard.
        /// </summary>
        public string ReturnValue1 { get; set; }
        public string ReturnValue2 { get; set; }
        public string ReturnValue3 { get; set; }
        public string ReturnValue4 { get; set; }
        public string ReturnValue5 { get; set; }
        public string ReturnValue6 { get; set; }
        public string ReturnValue7 { get; set; }
        public string ReturnValue8 { get; set; }

        public turksatForm()
        {
            InitializeComponent();
        }

        private void turksatForm_Load(object sender, EventArgs e)
        {
            // Searching depends on this fill, since the filter reads the dataset table held in
            // memory.
            this.turksatChannelListTableAdapter.Fill(this.qAM_Satellite_DataBaseDataSet.TurksatChannelList);
        }

        private void turksatSearchBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text "Tv" yields packageName LIKE 'Tv%' sorted ascending. The copied table has
                // the same columns, so the fixed designer columns still bind to it by
                // DataPropertyName.
                DataTable dt = this.qAM_Satellite_DataBaseDataSet.Tables["TurksatChannelList"].Select("packageName LIKE '" + EscapeLikeValue(turksatSearchBox.Text) + "%'", "packageName ASC").CopyToDataTable();
                turksatGridView.DataSource = dt;
            }
            catch (Exception )
            {
                // This is reached when no row matches, because CopyToDataTable throws on an empty
                // result, so the grid goes blank.
                turksatGridView.DataSource = null;
            }
        }

        /// <summary>
        /// Escapes text for the LIKE filter. [, ], * and % become [c] so they match literally, and
        /// a quote is doubled so it cannot close the quoted pattern early. For example, 5*A turns
        /// into 5[*]A.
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

        private void turksatSelectButton_Click(object sender, EventArgs e)
        {
            // With MultiSelect off there is at most one selected row, and when none is selected
            // the dialog stays open.
            if (turksatGridView.SelectedRows.Count == 0)
                return;
            // Values are passed using SelectByIndex strings of selected rows  
            ReturnValue1 = turksatGridView.SelectedRows[0].Cells[1].Value.ToString();
            // Index 0 is the hidden ID, so values start at cell 1. Changing the column order in
            // InitializeComponent shifts every ReturnValue.
            ReturnValue2 =turksatGridView.SelectedRows[0].Cells[2].Value.ToString();
            ReturnValue3 =turksatGridView.SelectedRows[0].Cells[3].Value.ToString();
            ReturnValue4 =turksatGridView.SelectedRows[0].Cells[4].Value.ToString();
            ReturnValue5 =turksatGridView.SelectedRows[0].Cells[5].Value.ToString();
            ReturnValue6 =turksatGridView.SelectedRows[0].Cells[6].Value.ToString();
            ReturnValue7 =turksatGridView.SelectedRows[0].Cells[7].Value.ToString();
            ReturnValue8 =turksatGridView.SelectedRows[0].Cells[8].Value.ToString();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(turksatForm));
            this.turksatChannelListBindingSource = new BindingSource(this.components);
            this.qAM_Satellite_DataBaseDataSet = new QAM_Satellite_DataBaseDataSet();
            this.turksatChannelListTableAdapter = new Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters.TurksatChannelListTableAdapter();
            this.turksatSelectButton = new Button();
            this.turksatGridView = new DataGridView();
            this.ıDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.packageNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tpFrequencyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.symbolRateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.polDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fecRatioDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lnbTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.diseqcDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.standardDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.turksatSearchBox = new TextBox();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.turksatChannelListBindingSource)).BeginInit();
            ((ISupportInitialize)(this.qAM_Satellite_DataBaseDataSet)).BeginInit();
            ((ISupportInitialize)(this.turksatGridView)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // turksatChannelListBindingSource
            // 
            this.turksatChannelListBindingSource.DataMember = "TurksatChannelList";
            this.turksatChannelListBindingSource.DataSource = this.qAM_Satellite_DataBaseDataSet;
            // 
            // qAM_Satellite_DataBaseDataSet
            // 
            this.qAM_Satellite_DataBaseDataSet.DataSetName = "QAM_Satellite_DataBaseDataSet";
            this.qAM_Satellite_DataBaseDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // turksatChannelListTableAdapter
            // 
            this.turksatChannelListTableAdapter.ClearBeforeFill = true;
            // 
            // turksatSelectButton
            // 
            this.turksatSelectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.turksatSelectButton.Location = new Point(750, 427);
            this.turksatSelectButton.Margin = new Padding(2, 2, 2, 2);
            this.turksatSelectButton.Name = "turksatSelectButton";
            this.turksatSelectButton.Size = new Size(104, 26);
            this.turksatSelectButton.TabIndex = 5;
            this.turksatSelectButton.Text = "OK";
            this.turksatSelectButton.UseVisualStyleBackColor = true;
            this.turksatSelectButton.Click += new EventHandler(this.turksatSelectButton_Click);
            // 
            // turksatGridView
            // 
            this.turksatGridView.AllowUserToAddRows = false;
            this.turksatGridView.AllowUserToDeleteRows = false;
            this.turksatGridView.AutoGenerateColumns = false;
            this.turksatGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.turksatGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.ıDDataGridViewTextBoxColumn,
            this.packageNameDataGridViewTextBoxColumn,
            this.tpFrequencyDataGridViewTextBoxColumn,
            this.symbolRateDataGridViewTextBoxColumn,
            this.polDataGridViewTextBoxColumn,
            this.fecRatioDataGridViewTextBoxColumn,
            this.lnbTypeDataGridViewTextBoxColumn,
            this.diseqcDataGridViewTextBoxColumn,
            this.standardDataGridViewTextBoxColumn});
            this.turksatGridView.DataSource = this.turksatChannelListBindingSource;
            this.turksatGridView.Location = new Point(9, 39);
            this.turksatGridView.Margin = new Padding(2, 2, 2, 2);
            this.turksatGridView.MultiSelect = false;
            this.turksatGridView.Name = "turksatGridView";
            this.turksatGridView.ReadOnly = true;
            this.turksatGridView.RowTemplate.Height = 24;
            this.turksatGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.turksatGridView.Size = new Size(864, 373);
            this.turksatGridView.TabIndex = 14;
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
            // turksatSearchBox
            // 
            this.turksatSearchBox.Location = new Point(40, 12);
            this.turksatSearchBox.Margin = new Padding(2, 2, 2, 2);
            this.turksatSearchBox.Name = "turksatSearchBox";
            this.turksatSearchBox.Size = new Size(224, 20);
            this.turksatSearchBox.TabIndex = 15;
            this.turksatSearchBox.TextChanged += new EventHandler(this.turksatSearchBox_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(17, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(18, 18);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // turksatForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(881, 461);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.turksatSearchBox);
            this.Controls.Add(this.turksatGridView);
            this.Controls.Add(this.turksatSelectButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "turksatForm";
            this.Text = "Turksat 4A Transponder Listesi";
            this.Load += new EventHandler(this.turksatForm_Load);
            ((ISupportInitialize)(this.turksatChannelListBindingSource)).EndInit();
            ((ISupportInitialize)(this.qAM_Satellite_DataBaseDataSet)).EndInit();
            ((ISupportInitialize)(this.turksatGridView)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private QAM_Satellite_DataBaseDataSet qAM_Satellite_DataBaseDataSet;
        private BindingSource turksatChannelListBindingSource;
        private Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters.TurksatChannelListTableAdapter turksatChannelListTableAdapter;
        private Button turksatSelectButton;
        private DataGridView turksatGridView;
        private DataGridViewTextBoxColumn ıDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn packageNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tpFrequencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn symbolRateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn polDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fecRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lnbTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn diseqcDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn standardDataGridViewTextBoxColumn;
        private TextBox turksatSearchBox;
        private PictureBox pictureBox1;
    }
}
