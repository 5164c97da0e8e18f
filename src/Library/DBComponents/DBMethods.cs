/*
 * Opens one database connection per DBMethods object and runs queries through it, using SqlClient
 * or OleDb according to the configured DBType. OpenDBConnection has to succeed before the other
 * methods are called, because each of them uses the connection field that matches the current
 * DBType. GetTableRecords fills a named table of a caller's DataSet. FetchRecord turns one scalar
 * into a yes or no answer. CheckDBTable confirms that tables exist, through the OleDb schema or
 * through FetchRecord, and shows a message box for the first one that is missing.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SolvoRio.Library.DBComponents
{
    public class DBPara
    {
        /// <summary>
        /// The static initializer reads the setting once, when the class is first used, and a
        /// missing setting gives "MSSQL". Any value other than "MSSQL" or "ACCESS" matches no case
        /// in the switches below.
        /// </summary>
        public static string DBType = ConfigurationManager.AppSettings["DBType"] ?? "MSSQL";
    }

    public class SQLCmd_String
    {
        public static string Insert_SQLString = "";
        public static string Update_SQLString = "";
        public static string Delete_SQLString = "";
    }

    public class DBMethods
    {
        /// <summary>
        /// OpenDBConnection sets only the field for DBPara.DBType and leaves the other one null, so
        /// every later call depends on the same DBType.
        /// </summary>
        public SqlConnection MSSQLConnection;
        public OleDbConnection AccessConnection;

        #region Connection
        // DBName is the setting that holds the database's name: "SystemDB" or "TableDB"
        public bool OpenDBConnection(string DBName)
        {
            // DBName is the key of the setting that holds the database. For MSSQL it becomes the
            // Initial Catalog; for ACCESS it becomes the Jet Data Source, so there it names the
            // file.
            string Database = ConfigurationManager.AppSettings[DBName];
            string Server = ConfigurationManager.AppSettings["Server"];
            string UserID = ConfigurationManager.AppSettings["UserID"];
            string Password = ConfigurationManager.AppSettings["Password"];

            try
            {
                switch (DBPara.DBType)
                {
                    case "MSSQL":
                        MSSQLConnection = new SqlConnection("Data Source=" + Server + ";Initial Catalog=" + Database +
                            ";User ID=" + UserID + ";Password=" + Password + ";");
                        MSSQLConnection.Open();
                        break;
                    case "ACCESS":
                        AccessConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Database +
                            ";User ID=" + UserID + ";Jet OLEDB:Database Password=" + Password + ";");
                        AccessConnection.Open();
                        break;
                }
                return true;
            }
            catch (Exception)
            {
                // A bad setting, a failed Open or a missing provider all come back as false. No
                // message is shown here; callers report the failure themselves.
                return false;
            }
        }
        #endregion

        #region Records
        public bool CheckDBTable(string[] TableNames)
        {
            foreach (string TableName in TableNames)
            {
                // Access is asked through the OLE DB schema for a table of that name and of type
                // TABLE. SQL Server is asked through INFORMATION_SCHEMA, with single quotes
                // doubled so a name like x'y becomes the literal 'x''y'.
                bool Found = (DBPara.DBType == "ACCESS")
                    ? AccessConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, TableName, "TABLE" }).Rows.Count > 0
                    : FetchRecord("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + TableName.Replace("'", "''") + "'");
                // The loop returns at the first missing table, so later names are neither checked
                // nor reported.
                if (!Found)
                {
                    MessageBox.Show("Table " + TableName + " is not found in the database!", "Check Table - " + TableName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        // Clears the table's rows and fills it again in place, so added columns and bound controls stay
        public bool GetTableRecords(string TableName, string SQLString, ref DataSet DBDataset)
        {
            try
            {
                // Fill with the same table name writes into the cleared table. Without the Clear,
                // the new rows would be added to or merged with the old ones.
                if (DBDataset.Tables.Contains(TableName))
                    DBDataset.Tables[TableName].Clear();

                switch (DBPara.DBType)
                {
                    case "MSSQL":
                        new SqlDataAdapter(SQLString, MSSQLConnection).Fill(DBDataset, TableName);
                        break;
                    case "ACCESS":
                        new OleDbDataAdapter(SQLString, AccessConnection).Fill(DBDataset, TableName);
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and turned into false, so callers see only the
                // bool.
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Load - " + TableName);
                return false;
            }
        }

        // True when the query's single value (a COUNT) is above zero
        public bool FetchRecord(string SQLString)
        {
            try
            {
                object Value = null;
                switch (DBPara.DBType)
                {
                    case "MSSQL":
                        Value = new SqlCommand(SQLString, MSSQLConnection).ExecuteScalar();
                        break;
                    case "ACCESS":
                        Value = new OleDbCommand(SQLString, AccessConnection).ExecuteScalar();
                        break;
                }
                // No row (null) and DBNull both give false. Otherwise the value must convert to an
                // integer: a COUNT(*) of 3 gives true, 0 gives false. A value that cannot convert
                // throws and ends in the catch, which shows a message.
                return Value != null && Value != DBNull.Value && Convert.ToInt32(Value) > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Fetch - Record");
                return false;
            }
        }
        #endregion
    }
}
