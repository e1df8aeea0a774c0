// Stand-in for the Jet / ACE Excel OLE DB providers behind System.Data.OleDb, which are Windows-only (Mono's
// OleDbConnection throws "OleDb is not implemented"). It holds only what WC_BusStopImportResultUI.ExportToGrid calls and
// hands the reading to ExcelDataReader (.xls and .xlsx): the sheet that the select names, its first row as the column
// names, as the Excel provider does by default. Compiled into the site's assembly, it takes the place of the framework's types.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal string path;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            path = (string)builder["Data Source"];
        }

        public void Close()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private string sheet;
        private OleDbConnection connection;

        //select * from [Sheet1$]
        public OleDbDataAdapter(string select, OleDbConnection connection)
        {
            sheet = Regex.Match(select, @"\[(.*)\$\]").Groups[1].Value;
            this.connection = connection;
        }

        public int Fill(DataSet ds, string tableName)
        {
            using (FileStream file = File.OpenRead(connection.path))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(file))
            {
                do
                {
                    if (reader.Name != sheet) continue;
                    DataTable dt = new DataTable(tableName);
                    if (reader.Read())
                        for (int i = 0; i < reader.FieldCount; i++)
                            dt.Columns.Add(reader.IsDBNull(i) ? "F" + (i + 1) : reader.GetValue(i).ToString());
                    while (reader.Read())
                    {
                        DataRow row = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++) row[i] = reader.GetValue(i);
                        dt.Rows.Add(row);
                    }
                    ds.Tables.Add(dt);
                    return dt.Rows.Count;
                } while (reader.NextResult());
            }
            throw new ArgumentException("'" + sheet + "$' is not a valid name.");
        }
    }
}
