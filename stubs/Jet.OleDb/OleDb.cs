// Stand-in for the Jet OLE DB provider (Mono has no OLE DB). Compiled as source into each part that
// uses System.Data.OleDb, so these types win over Mono's (warning CS0436). Answers
// "SELECT [TOP n] * FROM <table>" from the data file named by "Data Source=" in the connection
// string: a plain text file (bag.mdb) of [table] blocks, each with a tab-separated header line of
// column names and then one line a row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }
        public ConnectionState State { get; private set; } = ConnectionState.Closed;

        internal string DataSource
        {
            get
            {
                var m = Regex.Match(ConnectionString ?? "", @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
                if (!m.Success) throw new InvalidOperationException("No Data Source in the connection string");
                // Windows-style separators in a path built with "\\bag.mdb"
                return m.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public void Open()
        {
            if (!File.Exists(DataSource)) throw new OleDbException("Could not find file '" + DataSource + "'.");
            State = ConnectionState.Open;
        }

        public void Close() { State = ConnectionState.Closed; }
        public void Dispose() { Close(); }

        /// <summary>Reads one table of the data file: its column names and rows.</summary>
        internal (string[] columns, List<string[]> rows) ReadTable(string table)
        {
            string[] columns = null;
            var rows = new List<string[]>();
            bool inTable = false;
            foreach (var line in File.ReadAllLines(DataSource))
            {
                if (line.StartsWith("#") || line.Trim() == "") continue;
                if (line.StartsWith("["))
                {
                    if (inTable) break;
                    inTable = string.Equals(line.Trim().Trim('[', ']'), table, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                if (!inTable) continue;
                if (columns == null) columns = line.Split('\t');
                else rows.Add(line.Split('\t'));
            }
            if (columns == null) throw new OleDbException("The Microsoft Jet database engine cannot find the input table or query '" + table + "'.");
            return (columns, rows);
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open connection.");
            var m = Regex.Match(CommandText ?? "", @"^\s*SELECT\s+(?:TOP\s+(\d+)\s+)?\*\s+FROM\s+\[?(\w+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new OleDbException("Syntax error in query: " + CommandText);
            var (columns, rows) = Connection.ReadTable(m.Groups[2].Value);
            if (m.Groups[1].Success && rows.Count > int.Parse(m.Groups[1].Value))
                rows = rows.GetRange(0, int.Parse(m.Groups[1].Value));
            return new OleDbDataReader(columns, rows);
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
                return reader.Read() ? reader[0] : null;
        }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        readonly string[] columns;
        readonly List<string[]> rows;
        int current = -1;

        internal OleDbDataReader(string[] columns, List<string[]> rows) { this.columns = columns; this.rows = rows; }

        public bool Read() { return ++current < rows.Count; }

        public object this[int ordinal] => ordinal < rows[current].Length ? rows[current][ordinal] : "";

        public object this[string name] => this[Array.FindIndex(columns, c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase))];

        public void Dispose() { }
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message) : base(message) { }
    }
}
