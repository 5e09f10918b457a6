/*
 * Wraps a Microsoft Access database behind a COM-visible object whose methods return plain arrays;
 * the class also holds SQL Server connection settings for the local instance. AccOpenDatabase must
 * run first: it builds an OLE DB connection string from a .mdb or .accdb path, or takes a
 * ready-made connection string, and keeps the connection in acccon, which the other Acc methods
 * share until AccCloseDatabase or the next open replaces it. Each Acc method starts with a license
 * check, and most then return an empty object[,] on success. On failure they return a string[,,]
 * whose [0,0,0] element is the message, or throw when ThrowErrors is set, so callers such as
 * AccAddData test for string[,,] to detect errors. Schema queries go through GetOleDbSchemaTable
 * and ConvertDataTableToNestedArray, whose result is indexed here as [field, row].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using msaccess = Microsoft.Office.Interop.Access;
using dao = Microsoft.Office.Interop.Access.Dao;
using JRO;

namespace WELROFEN.Objects.SQL
{
    [ComSourceInterfaces(typeof(ISQLEvents))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1537122B-72DD-4A50-97D2-17039C4DA10B")]
    [ProgId("WELROFEN.Objects.SQL.SQL")]
    public partial class SQL : ISQL
    {
        /// <summary>
        /// Checked in the constructor and again at the top of every Acc method, so a license that
        /// stops validating also blocks calls on an object that already exists.
        /// </summary>
        private WELROFEN.License.License license;
        private SqlConnection con;
        private SqlConnection conSql;
        /// <summary>
        /// The single Access connection shared by the Acc methods. It is null when no database is
        /// open, and most Acc methods refuse to run in that state.
        /// </summary>
        private OleDbConnection acccon;
        private string sqlInstance;
        /// <summary>
        /// Holds what was passed to AccOpenDatabase, either a file path or a full connection
        /// string. The AccOpened getter overwrites it with a masked copy when it contains
        /// credentials.
        /// </summary>
        private string accOpened;
        private string opened;
        /// <summary>
        /// Remembered by AccOpenDatabase so that AccCompactDatabase can reopen the file with the
        /// same workgroup file once compaction is done.
        /// </summary>
        private string mdwFileName = "";
        private string commandTimeout = "120";
        private string messageBoxCaption = "";
        #region Constructor & Destructor
        /// <summary>
        /// Throws when the license is invalid, so no instance is created without one. The default
        /// instance comes from the registry, falling back to SQLEXPRESS. ConString keeps the
        /// literal [database] placeholder. Errors are neither thrown nor shown in message boxes
        /// until the caller switches that on.
        /// </summary>
        public SQL()
        {
            license = new WELROFEN.License.License();
            license.LicenseTested = false;
            license.LicenseValidated = false;
            license.MessageBoxCaption = MessageBoxCaption;
            license.DesignMode = false;
            license.DependentProduct = "";
            license.DependentProductURL = "";
            license.DependentProductInfo = "";
            license.Product = "WELROFEN.Objects.SQL";
            if (!license.IsValid())
            {
                throw new Exception("The product license is not valid!");
            }

            sqlInstance = SQLInstanceName;
            ConString = "Data Source=(local)\\" + sqlInstance + ";Initial Catalog=[database];Integrated Security=SSPI";
            ThrowErrors = false;
            MsgBoxErrors = false;
            Opened = "";
            UsingCSharp = false;
            CalledFromAPL = true;
            Verbose = false;
        }

        ~SQL()
        {
            // AccCloseDatabase checks the licence first and returns without closing when that
            // check fails. With ThrowErrors set, a failed close would throw on the finalizer
            // thread and end the process, so it is dropped here.
            try
            {
                AccCloseDatabase();
                CloseDatabase();
            }
            catch
            {
            }
        }
        #endregion
        #region Properties
        public string AccConString { get; set; }

        /// <summary>
        /// Help text only: newline-separated sample connection strings for .mdb, .accdb and remote
        /// Access databases, built freshly on each read.
        /// </summary>
        public string AccConStrings
        {
            get
            {
                string s = "";
                s += "For .mdb Access databases:";
                s += "\nProvider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\\Documents\\Databases\\Mdb\\nwind.mdb;Persist Security Info=False;";
                s += "\nProvider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\\Documents\\Databases\\Mdb\\nwind.mdb;User Id=admin;Password=password;";
                s += "\nProvider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\\Documents\\Databases\\Mdb\\nwind.mdb;Jet OLEDB:Database Password=password;";
                s += "\n";
                s += "\nFor .accdb Access databases:";
                s += "\nProvider=Microsoft.ACE.OLEDB.12.0;Data Source=D:\\Documents\\Databases\\Mdb\\nwind.accdb;Persist Security Info=False;";
                s += "\nProvider=Microsoft.ACE.OLEDB.12.0;Data Source=D:\\Documents\\Databases\\Mdb\\nwind.accdb;Jet OLEDB:Database Password=password;";
                s += "\n";
                s += "\nFor a connection to a remote Access database:";
                s += "\nProvider=MS Remote;Remote Server=http://203.0.113.10;Remote Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\test\\nwind.mdb;Persist Security Info=False;";
                s += "\nAdditionnally, IIS must be running on the Server and correctly configured: see:";
                s += "\nhttp://support.microsoft.com/kb/q253580/";
                return s;
            }
        }

        public string AccOpened
        {
            get
            {
                // Reports an empty string whenever no Access connection is open, whatever
                // accOpened still holds.
                if (acccon != null)
                {
                    // Masking runs only when a "user id=" keyword appears at the start of the
                    // string or just after a ';'. Plain file paths and strings without a user id
                    // are returned unchanged.
                    Match m = Regex.Match(accOpened, @"(^|;)\s*user\s+id\s*=", RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        //If there is a username or password in the connectionstring, mask it for display purposes
                        accOpened = Regex.Replace(accOpened, @"(?<=(^|;)\s*user\s+id\s*=).+?(?=(;|$))", "______", RegexOptions.IgnoreCase);
                        accOpened = Regex.Replace(accOpened, @"(?<=(^|;)\s*password\s*=).+?(?=(;|$))", "______", RegexOptions.IgnoreCase);
                        //Unify the format of the upper and lower level keywords
                        accOpened = Regex.Replace(accOpened, @"\s*user\s+id\s*=", " User ID=", RegexOptions.IgnoreCase);
                        accOpened = Regex.Replace(accOpened, @"\s*password\s*=", " Password=", RegexOptions.IgnoreCase);
                        return accOpened.Trim();
                    }
                    else
                        return accOpened;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                accOpened = value;
            }
        }

        public bool CalledFromAPL { get; set; }

        public string ConString { get; set; }

        /// <summary>
        /// Uses SMO against the same local instance that ConString names, so it needs no open
        /// connection. The database is looked up by name in the server's Databases collection.
        /// </summary>
        public object GetDbOwner(string database)
        {
            Microsoft.SqlServer.Management.Smo.Server srv = new Microsoft.SqlServer.Management.Smo.Server("(local)\\" + sqlInstance);
            Microsoft.SqlServer.Management.Smo.Database db = srv.Databases[database];
            return db.Owner;
        }

        public string MessageBoxCaption
        {
            get
            {
                // An empty caption means none was set, so the default is built from the assembly
                // version. The constructor reads it this way, because the field starts out empty.
                if (messageBoxCaption == "")
                    return "WELROFEN.Objects.SQL v" + Version;
                else
                    return messageBoxCaption;
            }
            set
            {
                messageBoxCaption = value;
            }
        }

        public bool MsgBoxErrors { get; set; }

        public string Opened
        {
            get
            {
                // Behaves like AccOpened, but for the SQL Server connection con: empty when con is
                // null, otherwise credentials in the stored string are masked and written back.
                if (con != null)
                {
                    Match m = Regex.Match(opened, @"(^|;)\s*user\s+id\s*=", RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        //If there is a username or password in the connectionstring, mask it for display purposes
                        opened = Regex.Replace(opened, @"(?<=(^|;)\s*user\s+id\s*=).+?(?=(;|$))", "______", RegexOptions.IgnoreCase);
                        opened = Regex.Replace(opened, @"(?<=(^|;)\s*password\s*=).+?(?=(;|$))", "______", RegexOptions.IgnoreCase);
                        //Unify the format of the upper and lower level keywords
                        opened = Regex.Replace(opened, @"\s*user\s+id\s*=", " User ID=", RegexOptions.IgnoreCase);
                        opened = Regex.Replace(opened, @"\s*password\s*=", " Password=", RegexOptions.IgnoreCase);
                        return opened.Trim();
                    }
                    else
                        return opened;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                opened = value;
            }
        }

        public string SQLInstanceName
        {
            get
            {
                // SQLInstanceNames yields an empty array when no instance is registered. Indexing
                // [0] then throws, and the catch falls back to SQLEXPRESS.
                try
                {
                    return SQLInstanceNames[0];
                }
                catch
                {
                    return "SQLEXPRESS";
                }
            }
            set
            {
                sqlInstance = value;
                // Keeps ConString in step with the chosen instance, leaving the [database]
                // placeholder in place.
                ConString = "Data Source=(local)\\" + sqlInstance + ";Initial Catalog=[database];Integrated Security=SSPI";
            }
        }

        public string[] SQLInstanceNames
        {
            get
            {
                List<string> list = new List<string>();
                // Chooses the 64-bit registry view on a 64-bit OS, so a 32-bit process still sees
                // instances registered under the 64-bit hive.
                Microsoft.Win32.RegistryView registryView = Environment.Is64BitOperatingSystem ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32;
                using (Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, registryView))
                {
                    using Microsoft.Win32.RegistryKey instanceKey = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false);
                    // A missing key means SQL Server is not installed, and the result is an empty
                    // array rather than an exception.
                    if (instanceKey != null)
                    {
                        foreach (var instanceName in instanceKey.GetValueNames())
                            list.Add(instanceName);
                    }
                }
                return list.ToArray();
            }
        }

        public bool ThrowErrors { get; set; }

        public bool UsingCSharp { get; set; }

        public bool Verbose { get; set; }

        public string Version
        {
            get
            {
                // Reports the version of this assembly. The default MessageBoxCaption appends it.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        #endregion
        #region Methods

        public object AccAddColumn(string tableName, string columnName, string type, int size)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            // Only ']' is removed before the name is wrapped in brackets, so a name cannot close
            // the bracket early; a '[' inside the name stays.
            tableName = (tableName ?? "").Replace("]", "");
            columnName = (columnName ?? "").Replace("]", "");
            string q = "ALTER TABLE [" + tableName + "] ADD COLUMN [" + columnName + "] ";
            // Portable type names map to Access DDL, and anything else is passed through
            // lowercased. Example: "VarChar " with size 50 gives "VARCHAR(50)". size is used only
            // for varchar.
            type = type.Trim().ToLower();
            switch (type)
            {
                case "varchar":
                    q += "VARCHAR(" + size + ")";
                    break;
                case "int":
                    q += "INT";
                    break;
                case "bit":
                    q += "YESNO";
                    break;
                case "datetime":
                    q += "DATETIME";
                    break;
                case "float":
                    q += "DOUBLE";
                    break;
                case "memo":
                    q += "MEMO";
                    break;
                case "autonumber":
                    q += "AUTOINCREMENT";
                    break;
                default:
                    q += type;
                    break;
            }

            object res = AccExecNonQuery(q);
            // A successful ALTER returns an int from AccExecNonQuery; that count is dropped so
            // success matches the empty-array convention.
            if (res is string[,,])
                return res;
            return new object[,] { };
        }

        public object AccAddData(string tableName, object[,] nestedArray)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            // Field names come from AccColumns, and an error from it is rethrown or passed back
            // unchanged.
            object columns = AccColumns(tableName);
            if (columns is string[, ,])
            {
                if (ThrowErrors)
                    throw new Exception(((string[, ,])columns)[0, 0, 0]);
                return columns;
            }

            object[,] cols = (object[,])columns;
            // colsize is the number of entries along the second dimension of the AccColumns
            // result, one per table column. nestedArray must supply values as [field, record] in
            // that same column order.
            int colsize = cols.GetLength(1);
            string mdb = AccOpened;
            // A connection string is reduced to its path by taking the segment that begins exactly
            // with "Data Source=" and skipping those 12 characters. A plain path is used as given.
            if (mdb.Contains(";") && mdb.Contains("="))
                mdb = mdb.Split(';').First(s => s.StartsWith("Data Source=")).Substring(12);
            dao.Database db = null;
            dao.Recordset recordSet = null;
            try
            {
                // Create a DBEngine instance.
                Type type = Type.GetTypeFromCLSID(new Guid("CD7791B9-43FD-42C5-AE42-8DD2811F0419")); // This is the COM class id for the DBEngine class.
                // DAO opens the file on its own, apart from the OLE DB connection in acccon, which
                // stays open throughout.
                dao.DBEngine dbEngine = (dao.DBEngine)Activator.CreateInstance(type);

                // Open a database.
                db = dbEngine.OpenDatabase(mdb, Type.Missing, Type.Missing, Type.Missing);

                // Open a recordset on the table.
                recordSet = db.OpenRecordset(tableName, Type.Missing, Type.Missing, Type.Missing);

                dao.Field[] f = new dao.Field[colsize];
                for (int i = 0; i < colsize; i++)
                    f[i] = recordSet.Fields[((string)cols[2, i])];

                // Each record is committed by its own Update. If a later record fails, the records
                // before it stay in the table and the error is reported.
                for (int j = 0; j < nestedArray.GetLength(1); j++)
                {
                    recordSet.AddNew();
                    for (int i = 0; i < colsize; i++)
                        f[i].Value = nestedArray[i, j];
                    // Commit the record to the database.
                    recordSet.Update((int)dao.UpdateTypeEnum.dbUpdateRegular, false);
                }
            }
            catch (Exception e)
            {
                if (ThrowErrors)
                    throw new Exception(e.Message);
                else
                    return new string[,,] { { { e.Message } } };
            }
            finally
            {
                // Close the recordset.
                if (recordSet != null)
                    recordSet.Close();
                // Close the database.
                if (db != null)
                    db.Close();
            }

            return new object[,] { };
        }

        public object AccCloseDatabase()
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            try
            {
                // Closing when nothing is open is a no-op that still reports success. Clearing
                // AccOpened keeps the displayed name in step with acccon.
                if (acccon != null)
                {
                    acccon.Close();
                    acccon.Dispose();
                    acccon = null;
                    AccOpened = "";
                }
            }
            catch (Exception e)
            {
                if (ThrowErrors)
                    throw new Exception(e.Message);
                else return new string[,,] { { { e.Message } } };
            }
            return new object[,] { };
        }

        public object AccColumns(string tableName)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            try
            {
                DataTable columnSchema;
                // An empty or whitespace table name asks for the columns of all tables. The four
                // restrictions are catalog, schema, table and column, and null means no filter.
                bool getAll = tableName.Trim().Length == 0;
                if (getAll)
                    columnSchema = acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[4]);
                else
                    columnSchema = acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
                // Rows are ordered by table and then by column position. An unknown table gives no
                // rows, CopyToDataTable throws on an empty sequence, and the catch returns that
                // message.
                var query = columnSchema.Select("", "TABLE_NAME, ORDINAL_POSITION");
                DataTable dataTable = query.CopyToDataTable<DataRow>();
                object[,] aNestedArray = ConvertDataTableToNestedArray(dataTable);

                int rows = aNestedArray.GetLength(1);
                // Only names reported by AccTables, that is user tables of type TABLE, are kept,
                // compared trimmed and lowercased. If AccTables returns its error array, this cast
                // throws and the catch reports it.
                string[] allTables = (string[])AccTables();
                for (int i = 0; i < allTables.Length; i++)
                    allTables[i] = allTables[i].Trim().ToLower();
                // With all tables requested, the result size is counted first so system tables can
                // be dropped. For a single table, every returned row is assumed to belong to a
                // user table.
                if (getAll)
                {
                    rows = 0;
                    for (int j = 0; j < aNestedArray.GetLength(1); j++)
                        if (allTables.Contains(((string)aNestedArray[2, j]).Trim().ToLower()))
                            rows++;
                }
                object[,] result = new object[6, rows];
                int k = 0;
                for (int j = 0; j < aNestedArray.GetLength(1); j++)
                {
                    if (allTables.Contains(((string)aNestedArray[2, j]).Trim().ToLower()))
                    {
                        // Fields 2, 3, 10, 11 and 13 are read as table name, column name,
                        // nullability, type code and maximum length, following the order of the
                        // OLE DB Columns schema rowset.
                        result[0, k] = AccOpened;
                        result[1, k] = (string)aNestedArray[2, j];
                        result[2, k] = (string)aNestedArray[3, j];
                        result[3, k] = GetAccType((int)aNestedArray[11, j]);
                        // A missing length has an empty ToString() and counts as 0. A zero length
                        // is then shown as "".
                        result[4, k] = (aNestedArray[13, j].ToString().Length == 0) ? 0 : (int)aNestedArray[13, j];
                        if ((int)result[4, k] == 0)
                            result[4, k] = "";
                        // A varchar reporting a length of 0 gets -1. Every type other than varchar
                        // ends with an empty size, so only varchar columns carry a number, for
                        // example 50 for a 50-character text column.
                        if ((aNestedArray[13, j] is int) && ((int)aNestedArray[13, j] == 0) && ((string)result[3, k] == "varchar"))
                            result[4, k] = -1;
                        if ((string)result[3, k] != "varchar")
                            result[4, k] = "";
                        result[5, k] = ((bool)aNestedArray[10, j]) ? "NULL" : "NOT NULL";
                        k++;
                    }
                }
                return TransposeResult(result);
            }
            catch (Exception e)
            {
                if (ThrowErrors)
                    throw new Exception(e.Message);
                else return new string[,,] { { { e.Message } } };
            }
        }

        public object AccCompactDatabase(string fileName)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            try
            {
                // The connection is closed first so that this object does not hold the file while
                // it is compacted, deleted and replaced.
                AccCloseDatabase();
                // fileName must be a file path here, not a connection string, because its
                // directory is taken for the temporary file. Any name containing ".accdb" selects
                // the ACE provider; anything else selects Jet.
                bool accdb = fileName.ToLower().Trim().Contains(".accdb");
                string extension = accdb ? ".accdb" : ".mdb";
                string connProvider;
                if (accdb)
                    connProvider = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Jet OLEDB:Engine Type=5;";
                else
                    connProvider = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Engine Type=5;";

                string origDbFullName = fileName;
                // The compacted copy gets a GUID name in the same folder, so File.Move stays on
                // one volume and does not collide with existing files.
                string tempDbFullName = Path.Combine(Path.GetDirectoryName(origDbFullName), Guid.NewGuid().ToString("N") + extension);

                JetEngine jro = (JetEngine)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("DE88C160-FF2C-11D1-BB6F-00C04FAE22DA")));
                // JRO writes the compacted copy; only then is the original deleted and the copy
                // renamed into its place. A failure before the delete leaves the original file
                // untouched.
                jro.CompactDatabase(string.Format(connProvider, origDbFullName), string.Format(connProvider, tempDbFullName));
                File.Delete(origDbFullName);
                File.Move(tempDbFullName, origDbFullName);

                return new object[,] { };
            }
            catch (Exception e)
            {
                if (ThrowErrors)
                    throw new Exception(e.Message);
                else
                    MessageBox.Show(e.Message);
                return new string[,,] { { { e.Message } } };
            }
            finally
            {
                // Runs on success, on failure and on the throw path alike. The file is reopened by
                // path with the remembered workgroup file, and the result of that reopen is not
                // checked.
                AccOpenDatabase(fileName, mdwFileName);
            }
        }

        public object AccDropColumn(string tableName, string columnName)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            // Both kinds of bracket are stripped and the names trimmed before re-bracketing. The
            // open-connection check is left to AccExecNonQuery.
            tableName = tableName.Replace("[", "").Replace("]", "").Trim();
            columnName = columnName.Replace("[", "").Replace("]", "").Trim();
            object res = AccExecNonQuery("ALTER TABLE [" + tableName + "] DROP COLUMN [" + columnName + "]");
            // ExecuteNonQuery reports -1 for DDL such as ALTER TABLE. That value is turned into an
            // empty array to match the success convention, while error arrays pass through.
            if ((res is int) && ((int)res == -1))
                res = new object[0, 0];
            return res;
        }

        public object AccDropTable(string tableName)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            tableName = (tableName ?? "").Replace("]", "");
            // The name is bracketed after removing ']', as in AccAddColumn.
            string sqlDrop = @"DROP TABLE [" + tableName + "]";
            using (var cmd = new OleDbCommand(sqlDrop, acccon))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    if (ThrowErrors)
                        throw new Exception(e.Message);
                    else return new string[,,] { { { e.Message } } };
                }
            }
            return new object[,] { };
        }

        public object AccExecNonQuery(string query)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            try
            {
                // Returns the affected-row count as a boxed int. Failures are shown in a message
                // box and returned as the error array, and ThrowErrors is not read here.
                using (OleDbCommand cmd = new OleDbCommand(query, acccon))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return new string[,,] { { { e.Message } } };
            }
        }

        public object AccExecQuery(string query)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            try
            {
                // Passes the query text through unchanged. Any failure is returned as the error
                // array, and ThrowErrors is not read here.
                OleDbDataAdapter da = new OleDbDataAdapter(query, acccon);
                DataTable table = new DataTable();
                da.Fill(table);
                // Int64 values become Int32. Convert.ToInt32 throws OverflowException for values
                // outside ±2,147,483,647. The catch below then returns that message instead of the
                // rows.
                return TransposeResult(ConvertDataTableToNestedArray(table));
            }
            catch (Exception e)
            {
                return new string[,,] { { { e.Message } } };
            }
        }

        public object AccLinkedTables()
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            string q = "";
            q += "SELECT MsysObjects.Name ";
            q += "FROM MsysObjects ";
            // Reads the hidden MsysObjects system table for rows whose Type is 4 or 6, skipping
            // names that begin with '~' or 'Msys', sorted by name.
            q += "WHERE (((Left$([Name],1))<>'~') AND ((Left$([Name],4))<>'Msys') AND ((MsysObjects.Type) IN (4,6))) ";
            q += "ORDER BY MsysObjects.Name";
            object res = AccExecQuery(q);
            // On success only the first field of each row is kept, giving a flat string[] of
            // names. Errors from AccExecQuery are returned as they are.
            if (res is object[,])
            {
                object[,] rows = (object[,])res;
                string[] tables = new string[rows.GetLength(1)];
                for (int i = 0; i < tables.Length; i++)
                    tables[i] = (string)rows[0, i];
                return tables;
            }
            else
                return res;
        }

        public object AccNumRecs(string tableName)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            object result = 0;
            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            tableName = (tableName ?? "").Replace("]", "");
            string sql = "SELECT COUNT(*) FROM [" + tableName + "]";
            using (var cmd = new OleDbCommand(sql, acccon))
            {
                try
                {
                    // COUNT(*) comes back from Access as Int32, so the cast holds; the caller
                    // receives a boxed int.
                    result = (Int32)cmd.ExecuteScalar();
                }
                catch (Exception e)
                {
                    if (ThrowErrors)
                        throw new Exception(e.Message);
                    else return new string[,,] { { { e.Message } } };
                }
            }
            return result;

        }

        public object AccOpenDatabase(string fileName, string mdwFile)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            // Any earlier Access connection is closed first, so one instance holds at most one
            // open file.
            AccCloseDatabase();
            string s = "";
            this.mdwFileName = mdwFile;
            // The workgroup setting is appended without a leading ';'. The generated templates end
            // with ';'; a caller-supplied connection string must end with ';' too when a workgroup
            // file is given.
            if (mdwFile.Trim().Length != 0)
                s = "Jet OLEDB:System Database=" + mdwFile;
            // Text containing both '=' and ';' is treated as a complete connection string and used
            // as is.
            if (fileName.Contains("=") && fileName.Contains(";"))
            {
                AccConString = fileName + s;
                try
                {
                    this.acccon = new OleDbConnection(fileName + s);
                    this.acccon.Open();
                    AccOpened = fileName;
                }
                catch (Exception e)
                {
                    // This method reports e.ToString(), which includes the exception type and
                    // stack, where most other methods report only e.Message.
                    if (ThrowErrors)
                        throw new Exception(e.ToString());
                    else return new string[,,] { { { e.ToString() } } };
                }
            }
            else
            {
                string conString;
                // Example: "a.accdb" with no workgroup file gives
                // "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=a.accdb;Persist Security
                // Info=False;". AccConString keeps the [database] placeholder.
                switch (Path.GetExtension(fileName).Trim().ToLower())
                {
                    case ".mdb":
                        AccConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=[database];Persist Security Info=False;";
                        AccConString += s;
                        conString = AccConString.Replace("[database]", fileName);
                        break;
                    case ".accdb":
                        AccConString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=[database];Persist Security Info=False;";
                        AccConString += s;
                        conString = AccConString.Replace("[database]", fileName);
                        break;
                    default:
                        // Any other extension leaves an empty connection string, so Open fails and
                        // the error path below reports it.
                        conString = "";
                        break;
                }
                try
                {
                    this.acccon = new OleDbConnection(conString);
                    this.acccon.Open();
                    AccOpened = fileName;
                }
                catch (Exception e)
                {
                    if (ThrowErrors)
                        throw new Exception(e.ToString());
                    else return new string[,,] { { { e.ToString() } } };
                }
            }
            return new object[,] { };
        }

        public object AccPrimaryKeys(string tableName)
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            DataTable data;
            // An empty table name lists primary keys for all tables. The restrictions are catalog,
            // schema and table.
            if (tableName.Trim().Length == 0)
                data = acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[3]);
            else
                data = acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName });

            object[,] nestedArray = ConvertDataTableToNestedArray(data);

            int rows = 0;
            // Two passes: the first counts rows outside tables whose names start with "MSys"
            // (case-sensitive) to size the result, and the second fills it. k starts at -1 and is
            // incremented before each write.
            for (int i = 0; i < nestedArray.GetLength(1); i++)
                if (!((string)nestedArray[2, i]).StartsWith("MSys", StringComparison.Ordinal))
                    rows++;
            object[,] result = new object[2, rows];
            int k = -1;
            for (int i = 0; i < nestedArray.GetLength(1); i++)
            {
                string t = (string)nestedArray[2, i];
                if (t.StartsWith("MSys", StringComparison.Ordinal))
                    continue;
                k++;
                // Each entry holds the table name and the key column name, fields 2 and 3 of the
                // OLE DB Primary_Keys rowset.
                result[0, k] = t;
                result[1, k] = (string)nestedArray[3, i];
            }
            return TransposeResult(result);
        }

        public object AccRelations()
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            // All foreign keys of the database are fetched without restrictions.
            DataTable data = acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, new object[4]);

            object[,] nestedArray = ConvertDataTableToNestedArray(data);

            int rows = nestedArray.GetLength(1);
            // The result has one slot per schema row. Where either table starts with "msys"
            // (checked trimmed and lowercased) the slot is skipped and its entries stay null.
            object[,] result = new object[5, rows];
            for (int j = 0; j < result.GetLength(1); j++)
            {
                if (
                  (!((string)nestedArray[2, j]).Trim().ToLower().StartsWith("msys", StringComparison.Ordinal))
                  &&
                  (!((string)nestedArray[8, j]).Trim().ToLower().StartsWith("msys", StringComparison.Ordinal))
                  )
                {
                    // Fields 2, 3, 8, 9 and 16 are read as primary table, primary column, foreign
                    // table, foreign column and foreign key name, following the order of the OLE
                    // DB Foreign_Keys rowset.
                    result[0, j] = (string)nestedArray[2, j];
                    result[1, j] = (string)nestedArray[3, j];
                    result[2, j] = (string)nestedArray[8, j];
                    result[3, j] = (string)nestedArray[9, j];
                    result[4, j] = (string)nestedArray[16, j];
                }
            }
            return TransposeResult(result);
        }

        public object AccTables()
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            List<String> resultList = new List<String>();
            if (acccon == null)
            {
                if (ThrowErrors)
                    throw new Exception("Please use AccOpenDatabase to open the database first!");
                else return new string[,,] { { { "Please use AccOpenDatabase to open the database first!" } } };
            }
            try
            {
                // The "TABLE" restriction excludes views, system tables and linked tables, so only
                // local user tables are listed, in schema order.
                DataTable tableNames = acccon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                for (var i = 0; i < tableNames.Rows.Count; i++)
                {
                    resultList.Add(tableNames.Rows[i]["TABLE_NAME"].ToString());
                }
            }
            catch (Exception e)
            {
                if (ThrowErrors)
                    throw new Exception(e.Message);
                else return new string[,,] { { { e.Message } } };
            }
            // Success returns a string[] rather than the empty-array form, and AccColumns relies
            // on that type when it casts the result.
            return resultList.ToArray();
        }
        #endregion
    }
}
