using System;
using System.Data;
using System.IO;

namespace Qam_Headend_Interface
{
    /// <summary>
    /// The channel database: one table of transponders for each satellite. The rows live in
    /// QAM_Satellite_DataBase.xml beside the library and are loaded by the TableAdapters.
    /// </summary>
    public class QAM_Satellite_DataBaseDataSet : DataSet
    {
        public QAM_Satellite_DataBaseDataSet()
        {
            Tables.Add(CreateChannelList("TurksatChannelList"));
            Tables.Add(CreateChannelList("HotbirdChannelList"));
        }

        public DataTable TurksatChannelList
        {
            get { return Tables["TurksatChannelList"]; }
        }

        public DataTable HotbirdChannelList
        {
            get { return Tables["HotbirdChannelList"]; }
        }

        /// <summary>
        /// Both lists have the columns that the grids bind, in grid order.
        /// </summary>
        private static DataTable CreateChannelList(string tableName)
        {
            DataTable table = new DataTable(tableName);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("packageName", typeof(string));
            table.Columns.Add("tpFrequency", typeof(int));
            table.Columns.Add("symbolRate", typeof(int));
            table.Columns.Add("pol", typeof(string));
            table.Columns.Add("fecRatio", typeof(string));
            table.Columns.Add("lnbType", typeof(string));
            table.Columns.Add("diseqc", typeof(string));
            table.Columns.Add("standard", typeof(string));
            return table;
        }
    }
}

namespace Qam_Headend_Interface.QAM_Satellite_DataBaseDataSetTableAdapters
{
    /// <summary>
    /// Reads one table of the channel database file into a table of the DataSet.
    /// </summary>
    public abstract class ChannelListTableAdapter
    {
        private readonly string tableName;

        protected ChannelListTableAdapter(string tableName)
        {
            this.tableName = tableName;
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Adds the table's rows from the database file; with ClearBeforeFill set, they replace
        /// what the table held. Returns the number of rows read.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            QAM_Satellite_DataBaseDataSet dataBase = new QAM_Satellite_DataBaseDataSet();
            dataBase.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QAM_Satellite_DataBase.xml"));
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            foreach (DataRow row in dataBase.Tables[tableName].Rows)
            {
                dataTable.ImportRow(row);
            }
            return dataBase.Tables[tableName].Rows.Count;
        }
    }

    public class TurksatChannelListTableAdapter : ChannelListTableAdapter
    {
        public TurksatChannelListTableAdapter() : base("TurksatChannelList")
        {
        }
    }

    public class HotbirdChannelListTableAdapter : ChannelListTableAdapter
    {
        public HotbirdChannelListTableAdapter() : base("HotbirdChannelList")
        {
        }
    }
}
