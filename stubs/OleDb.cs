// Stand-in for the Excel OLE DB provider (System.Data.OleDb), which Mono lacks: only what
// interpolator.ImportExcel calls. ExcelDataReader does the reading. Each sheet is a table named
// "Name$", the first row of a sheet gives the column names (the provider's HDR=Yes), and cells
// come as ExcelDataReader gives them: numbers as double, blanks as DBNull.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        /// <summary>
        /// This is a new Guid on each run, unlike the provider's fixed Tables_Info value, so only
        /// this field itself matches in GetOleDbSchemaTable.
        /// </summary>
        public static readonly Guid Tables_Info = Guid.NewGuid();
    }

    public class OleDbConnection : IDisposable
    {
        private readonly string connectionString;
        internal readonly Dictionary<string, DataTable> sheets = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object dataSource;
            if (!builder.TryGetValue("Data Source", out dataSource))
                throw new InvalidOperationException("The connection string names no Data Source.");
            using (var stream = File.OpenRead(dataSource.ToString()))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var sheet = new DataTable(reader.Name + "$");
                    bool header = true;
                    while (reader.Read())
                    {
                        if (header)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                object name = reader.GetValue(i);
                                sheet.Columns.Add(name == null ? "F" + (i + 1) : name.ToString(), typeof(object));
                            }
                            header = false;
                            continue;
                        }
                        var row = sheet.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        sheet.Rows.Add(row);
                    }
                    sheets.Add(sheet.TableName, sheet);
                } while (reader.NextResult());
            }
        }

        /// <summary>
        /// The restrictions are ignored and only a TABLE_NAME column comes back, whereas the
        /// provider honours restrictions and returns more schema columns.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables_Info)
                throw new NotSupportedException("This stand-in lists only the tables.");
            var tables = new DataTable("Tables_Info");
            tables.Columns.Add("TABLE_NAME", typeof(string));
            foreach (string name in sheets.Keys)
                tables.Rows.Add(name);
            return tables;
        }

        public void Dispose()
        {
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }

        // Serves "SELECT * FROM [Name$]": the whole sheet between the brackets.
        public int Fill(DataTable dataTable)
        {
            // Only the name between the first brackets is read and the rest of the SQL is ignored,
            // unlike the provider, which runs the query.
            string text = SelectCommand.CommandText;
            int start = text.IndexOf('[') + 1;
            DataTable sheet = SelectCommand.Connection.sheets[text.Substring(start, text.IndexOf(']') - start)];
            foreach (DataColumn column in sheet.Columns)
                dataTable.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow row in sheet.Rows)
                dataTable.Rows.Add(row.ItemArray);
            return sheet.Rows.Count;
        }

        public void Dispose()
        {
        }
    }
}
