// Stand-in for the DevExpress WinForms controls (the pivot grid's saved data file), built on
// System.Windows.Forms and System.Data. A .dat file is a DataSet written as XML with its schema:
// table "Data" holds the grid's data rows, table "Layout" the field layout XML.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace DevExpress.Data.PivotGrid
{
    /// <summary>The data (and field layout) of a file written by PivotGridControl.SavePivotGridToFile,
    /// usable as the grid's DataSource.</summary>
    public class PivotFileDataSource : IListSource
    {
        const string DataSetName = "PivotGridFile";
        readonly DataTable table;
        readonly string layoutXml;

        /// <summary>Reads the file from the stream, then closes the stream.</summary>
        public PivotFileDataSource(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            DataSet ds = new DataSet(DataSetName);
            try { ds.ReadXml(stream, XmlReadMode.ReadSchema); }
            finally { stream.Dispose(); }
            table = ds.Tables.Contains("Data") ? ds.Tables["Data"] : new DataTable("Data");
            if (ds.Tables.Contains("Layout") && ds.Tables["Layout"].Rows.Count > 0)
                layoutXml = Convert.ToString(ds.Tables["Layout"].Rows[0]["Xml"]);
        }

        public PivotFileDataSource(string fileName) : this(File.OpenRead(fileName)) { }

        /// <summary>Number of data records in the file.</summary>
        public int Count { get { return table.Rows.Count; } }

        internal DataTable Table { get { return table; } }

        internal string LayoutXml { get { return layoutXml; } }

        bool IListSource.ContainsListCollection { get { return false; } }

        IList IListSource.GetList() { return table.DefaultView; }

        internal static void Save(string path, DataTable data, string layoutXml)
        {
            DataSet ds = new DataSet(DataSetName);
            DataTable copy = data != null ? data.Copy() : new DataTable();
            copy.TableName = "Data";
            ds.Tables.Add(copy);
            DataTable layout = new DataTable("Layout");
            layout.Columns.Add("Xml", typeof(string));
            layout.Rows.Add(layoutXml ?? "");
            ds.Tables.Add(layout);
            ds.WriteXml(path, XmlWriteMode.WriteSchema);
        }
    }
}
