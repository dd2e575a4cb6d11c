/*
 * Wraps one ADO.NET connection and one command for a database of the engine held in thisEngine,
 * picking ODBC, OLE DB or SqlClient classes from driver entries read from the Windows registry.
 * Constructors and property setters call CreateConnAndComm, which probes the registry into
 * drvr_or_prvdr, builds the connection string from the stored folder, file, user and password, and
 * replaces the connection and command. Query methods put SQL into the shared command, build a
 * matching adapter, run the fill or execute up to five times when SQL Server reports a deadlock,
 * log other failures and then reset the command text. WriteData first makes sure the target table
 * and its columns exist, then writes each row by primary key as an INSERT or an UPDATE built from
 * the row's values. One command and one connection serve every call, so calls on the same instance
 * must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace Velsatro.Data
{
    public partial class DbData : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Engine chosen at construction; every per-engine switch below branches on it, and
        /// changing it through DatabaseEngine rebuilds the connection.
        /// </summary>
        private DatabaseEngineType thisEngine;
        /// <summary>
        /// For file engines this is the folder holding the data; for server engines the server
        /// constructor stores the server name here.
        /// </summary>
        private string thisDataPath;
        /// <summary>
        /// File name inside thisDataPath for Access, or the database name for MySQL and SQL Server;
        /// left empty when the constructor path has no extension.
        /// </summary>
        private string thisDataFile;
        /// <summary>
        /// Read only by the Access ODBC connection strings, where a non-empty value is appended as
        /// systemdb.
        /// </summary>
        private string thisWorkGroup;
        private string thisUserId;
        private string thisPassword;
        /// <summary>
        /// Set as a side effect of the registry probes in IsDriverInstalled; it picks the
        /// connection string format and whether Odbc or OleDb classes are created. A probe that
        /// matches nothing leaves the earlier value in place.
        /// </summary>
        private DriverOrProviderType drvr_or_prvdr;
        /// <summary>
        /// True only from the connection-string constructor; it makes CreateConnectionString do
        /// nothing, so the supplied string survives later rebuilds by property setters.
        /// </summary>
        private bool _conn_override;

        /// <summary>
        /// Holds an error sentence instead of a connection string when no matching driver branch
        /// exists in CreateConnectionString.
        /// </summary>
        private string thisConnectionString;
        /// <summary>
        /// Shared by every query and write method; each one closes it in its finally block, except
        /// the ODBC and OLE DB paths where Fill manages it.
        /// </summary>
        private DbConnection thisConnection;
        /// <summary>
        /// Single command reused for every statement; its CommandText is overwritten per call and
        /// reset to empty afterwards.
        /// </summary>
        private DbCommand thisCommand;
        /// <summary>
        /// Created fresh by SetAdapter around thisCommand for each read and set to null again by
        /// ClearCommandAndAdapter.
        /// </summary>
        private DataAdapter thisAdapter;

        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the FoxPro path constructor with empty credentials, so the registry must show
        /// a FoxPro driver or construction throws IOException.
        /// </summary>
        public DbData()
            : this(DatabaseEngineType.FoxPro, @"C:\Velsatro\Storage Commander", "", "")
        {
            // default Velsatro/Storage Commander settings for FoxPro
        }

        /// <summary>
        /// Uses the given string as is; the registry probe still runs, so the Odbc, OleDb or Sql
        /// classes are chosen from the detected driver and the string must suit that kind.
        /// </summary>
        public DbData(DatabaseEngineType engine, string connection_string)
        {
            thisEngine = engine;
            thisConnectionString = connection_string;
            _conn_override = true;
            CreateConnAndComm();
        }

        /// <summary>
        /// Passes an empty workgroup to the path constructor below; the swapped order of the first
        /// two parameters keeps the two signatures apart.
        /// </summary>
        public DbData(DatabaseEngineType engine, string dataPath, string id, string pwd)
            : this(dataPath, engine, "", id, pwd)
        {
        }

        /// <summary>
        /// All text arguments are trimmed, so null for any of them throws NullReferenceException
        /// before any connection is built.
        /// </summary>
        public DbData(string dataPath, DatabaseEngineType engine, string workgroup, string id, string pwd)
        {
            thisEngine = engine;
            thisUserId = id.Trim();
            thisPassword = pwd.Trim();
            thisWorkGroup = workgroup.Trim();
            // The trailing backslash is removed first so that a folder path such as C:\Data\
            // yields folder C:\Data with an empty file name rather than being split wrongly.
            SetDirAndFilePath( RemoveTrailingBackSlash(dataPath.Trim()) );
            // CreateConnAndComm rebuilds the string again after the registry probe, so the value
            // built here is replaced once a driver is detected.
            CreateConnectionString();
            CreateConnAndComm();
        }

        /// <summary>
        /// Stores the server in thisDataPath and the database in thisDataFile, which the MySQL and
        /// SQL Server string formats read; thisWorkGroup stays null on this path.
        /// </summary>
        public DbData(DatabaseEngineType engine, string server, string database, string id, string pwd)
        {
            thisEngine = engine;
            thisDataFile = database.Trim();
            thisDataPath = server.Trim();
            thisUserId = id.Trim();
            thisPassword = pwd.Trim();
            CreateConnectionString();
            CreateConnAndComm();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each setter below stores the value untrimmed and calls CreateConnAndComm, so the setter
        /// throws IOException when no driver for the engine is detected and otherwise replaces the
        /// connection and command objects.
        /// </summary>
        public DatabaseEngineType DatabaseEngine
        {
            get { return thisEngine; }
            set { 
                thisEngine = value;
                CreateConnAndComm();
            }
        }

        /// <summary>
        /// Setting this does not go through SetDirAndFilePath, so a full path given here is used as
        /// the file name unchanged.
        /// </summary>
        public string DataFile
        {
            get { return thisDataFile; }
            set { 
                thisDataFile = value;
                CreateConnAndComm();
            }
        }

        /// <summary>
        /// For server engines this is the server name that the connection string uses.
        /// </summary>
        public string DataFolder
        {
            get { return thisDataPath; }
            set { 
                thisDataPath = value;
                CreateConnAndComm();
            }
        }

        public string Password
        {
            get { return thisPassword; }
            set { 
                thisPassword = value;
                CreateConnAndComm();
            }
        }

        public string UserId
        {
            get { return thisUserId; }
            set { 
                thisUserId = value;
                CreateConnAndComm();
            }
        }

        public string WorkGroup
        {
            get { return thisWorkGroup; }
            set
            {
                thisWorkGroup = value;
                CreateConnAndComm();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Adapter, command and connection are disposed in that order; a null adapter is normal
        /// here because query methods drop it after each call.
        /// </summary>
        public void Dispose()
        {
            if (thisAdapter != null) thisAdapter.Dispose();
            if (thisCommand != null) thisCommand.Dispose();
            if (thisConnection != null) thisConnection.Dispose();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tries the Windows event log first; if writing there throws for any reason, the message
        /// goes to Trace with src as its category instead, so logging never raises an exception.
        /// </summary>
        private void WriteToLog(string src, string msg, EventLogEntryType type)
        {
            try
            {
                EventLog.WriteEntry(src, msg, type);
            }
            catch
            {
                Trace.WriteLine(msg, src);
            }
        }

        /// <summary>
        /// Identifiers that NeedsBrackets wraps; matching is against these lower-case spellings.
        /// </summary>
        private List<string> kws = new List<string>( 
            new string[] { "desc", "date", "number", "key" } );

        /// <summary>
        /// Compares the lower-cased name, so Date, DATE and date all come back as [Date] with their
        /// own casing kept, while Name comes back unchanged.
        /// </summary>
        private string NeedsBrackets(string name)
        {
            if (kws.Contains(name.ToLower())) {
                return string.Format( "[{0}]", name );
            }
            return name;
        }

        /// <summary>
        /// Numeric type codes are written bare with the invariant culture, so 1.5m gives 1.5 rather
        /// than a comma form; every other value is quoted, trimmed and has single quotes doubled,
        /// so O'Brien becomes 'O''Brien', and DBNull becomes ''.
        /// </summary>
        private string FormatValueForSql(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                default:
                    return string.Format("'{0}'", value.ToString().Replace("'", "''").Trim());
            }
        }

        /// <summary>
        /// Trims, then removes one trailing backslash if present: "C:\Data\ " gives C:\Data, while
        /// a path ending in two backslashes keeps one of them.
        /// </summary>
        private string RemoveTrailingBackSlash(string pathString)
        {
            if (pathString.Trim().EndsWith(@"\"))
            {
                return pathString.Trim().Remove(pathString.Trim().LastIndexOf(@"\")).Trim();
            }
            return pathString.Trim();
        }

        /// <summary>
        /// Excel and Text share the Access probe; SQL and SQLAzure are always reported as
        /// installed; any engine without a case returns false, which makes CreateConnAndComm throw.
        /// </summary>
        private bool IsDriverInstalled(DatabaseEngineType engine)
        {
            switch (engine)
            {
                case DatabaseEngineType.FoxPro:
                    return VfpDriverOrProvider();
                case DatabaseEngineType.MSAccess:
                case DatabaseEngineType.Excel:
                case DatabaseEngineType.Text:
                    return MSAccessDriverOrProvider();
                case DatabaseEngineType.MySQL:
                    return MySqlDriverOrProvider();
                case DatabaseEngineType.SQL:
                case DatabaseEngineType.SQLAzure:
                    return MSSqlDriverOrProvider();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Probes in order: the FoxPro ODBC driver entry in the 64-bit registry view, the same
        /// entry under Wow6432Node, then the VFPOLEDB class key; the first hit wins, so ODBC is
        /// preferred.
        /// </summary>
        private bool VfpDriverOrProvider()
        {
            // The ODBC Drivers key lists each driver name with the value "Installed"; any other
            // value or a missing value (the default string.Empty) fails the test.
            if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "Microsoft Visual FoxPro Driver", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.VFP_ODBC;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "Microsoft Visual FoxPro Driver", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.VFP_ODBC;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\VFPOLEDB", Registry.ClassesRoot.Name), "", string.Empty) != string.Empty)
            {
                drvr_or_prvdr = DriverOrProviderType.VFP_OLEDB;
            }

            // The result is read from the field rather than from the branch taken, so a FoxPro
            // driver value kept from an earlier probe still counts as installed.
            return drvr_or_prvdr == DriverOrProviderType.VFP_ODBC || drvr_or_prvdr == DriverOrProviderType.VFP_OLEDB;
        }

        /// <summary>
        /// Probes in a fixed order, first hit wins: ACE OLE DB, Jet OLE DB, the ODBC driver for
        /// .mdb and .accdb in both registry views, then the older .mdb-only ODBC driver in both
        /// views.
        /// </summary>
        private bool MSAccessDriverOrProvider()
        {
            if ((string)Registry.GetValue(String.Format(@"{0}\Microsoft.ACE.OLEDB.12.0", Registry.ClassesRoot.Name), "", string.Empty) != string.Empty)
            {
                drvr_or_prvdr = DriverOrProviderType.ACCESS_ACE;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\Microsoft.Jet.OLEDB.4.0", Registry.ClassesRoot.Name), "", string.Empty) != string.Empty)
            {
                drvr_or_prvdr = DriverOrProviderType.ACCESS_JET;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "Microsoft Access Driver (*.mdb, *.accdb)", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.ACCESS_ACCDB;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "Microsoft Access Driver (*.mdb, *.accdb)", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.ACCESS_ACCDB;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "Microsoft Access Driver (*.mdb)", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.ACCESS_MDB;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "Microsoft Access Driver (*.mdb)", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.ACCESS_MDB;
            }

            // Any of the four Access driver values counts, including one left from an earlier
            // probe when none of the branches above matched.
            return drvr_or_prvdr == DriverOrProviderType.ACCESS_ACCDB || drvr_or_prvdr == DriverOrProviderType.ACCESS_ACE ||
                drvr_or_prvdr == DriverOrProviderType.ACCESS_JET || drvr_or_prvdr == DriverOrProviderType.ACCESS_MDB;
        }

        /// <summary>
        /// No registry check is made for SQL Server; the SqlClient classes are always assumed
        /// available.
        /// </summary>
        private bool MSSqlDriverOrProvider()
        {
            drvr_or_prvdr = DriverOrProviderType.SQL_NET;
            return true;
        }

        /// <summary>
        /// Splits a path into folder and file: C:\Data\shop.mdb gives folder C:\Data and file
        /// shop.mdb, while C:\Velsatro\Storage Commander, having no extension, is taken as a folder
        /// with an empty file.
        /// </summary>
        private void SetDirAndFilePath(string pathString)
        {
            // A string without a directory separator, such as a bare server or folder name, falls
            // to the else branch and is kept whole as the folder.
            if (pathString.Contains(Path.DirectorySeparatorChar.ToString()))
            {
                if (Path.HasExtension(pathString))
                {
                    thisDataPath = Path.GetDirectoryName(pathString);
                    thisDataFile = Path.GetFileName(pathString);
                }
                else
                {
                    thisDataPath = pathString;
                    thisDataFile = string.Empty;
                }
            }
            else
            {
                thisDataPath = pathString.Trim();
                thisDataFile = string.Empty;
            }
        }

        /// <summary>
        /// Builds the string from the current engine and detected driver; it reads thisDataPath,
        /// thisDataFile, thisUserId, thisPassword and thisWorkGroup, so those must be set before it
        /// runs.
        /// </summary>
        private void CreateConnectionString()
        {
            // With the override flag set, the string from the constructor is kept and none of the
            // formats below apply.
            if (!_conn_override)
            {
                switch (thisEngine)
                {
                    case DatabaseEngineType.FoxPro:
                        switch (drvr_or_prvdr)
                        {
                            case DriverOrProviderType.VFP_ODBC:
                                // The folder itself is the source, read as a directory of DBF
                                // tables, which matches TableExists looking for the table name
                                // plus .dbf in that folder.
                                thisConnectionString = String.Format("Driver=Microsoft Visual FoxPro Driver;sourcedb={0};sourcetype=DBF;" +
                                    "exclusive=Yes;backgroundfetch=No;collate=Machine;null=No;deleted=Yes;", thisDataPath);
                                break;
                            case DriverOrProviderType.VFP_OLEDB:
                                thisConnectionString = String.Format("Provider=vfpoledb;sourcedb={0};", thisDataPath);
                                break;
                            default:
                                // An explanatory sentence is stored in place of a connection
                                // string when the detected driver does not belong to this engine.
                                thisConnectionString = "Driver/Provider does not exist or does not match with the engine type.";
                                break;
                        }
                        break;
                    case DatabaseEngineType.MSAccess:
                        switch (drvr_or_prvdr)
                        {
                            case DriverOrProviderType.ACCESS_ACCDB:
                                // With folder C:\Data, file shop.mdb and workgroup W.mdw, dbq
                                // becomes C:\Data\shop.mdb and the {2} slot adds ;systemdb=W.mdw
                                // right after pagetimeout=5; with an empty workgroup that slot is
                                // empty.
                                thisConnectionString = String.Format("Driver=Microsoft Access Driver (*.mdb, *.accdb);dbq={0}\\{1};defaultdir={0};" +
                                    @"driverid=25;fil=MS Access;maxbuffersize=2048;pagetimeout=5{2};uid={3};pwd={4};", thisDataPath, thisDataFile,
                                    thisWorkGroup == string.Empty ? "" : String.Format(";systemdb={0}", thisWorkGroup), thisUserId, thisPassword);
                                break;
                            case DriverOrProviderType.ACCESS_ACE:
                                // The User Id part is left out entirely when the user id is empty;
                                // the password is always written under the Jet OLEDB database
                                // password key, even when empty.
                                thisConnectionString = String.Format(
                                    @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};{1}Jet OLEDB:Database Password={2};",
                                    Path.Combine(thisDataPath, thisDataFile), thisUserId == string.Empty ? string.Empty :
                                    String.Format("User Id={0};", thisUserId), thisPassword);
                                break;
                            case DriverOrProviderType.ACCESS_JET:
                                // Path.Combine joins folder and file, so with an empty file name
                                // the data source is just the folder.
                                thisConnectionString = String.Format(
                                    @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User ID={1};Password={2}",
                                    Path.Combine(thisDataPath, thisDataFile), thisUserId, thisPassword);
                                break;
                            case DriverOrProviderType.ACCESS_MDB:
                                thisConnectionString = String.Format("Driver=Microsoft Access Driver (*.mdb);dbq={0}\\{1};defaultdir={0};" +
                                    @"driverid=25;fil=MS Access;maxbuffersize=2048;pagetimeout=5{2};uid={3};pwd={4};", thisDataPath, thisDataFile,
                                    thisWorkGroup == string.Empty ? "" : String.Format(";systemdb={0}", thisWorkGroup), thisUserId, thisPassword);
                                break;
                            default:
                                thisConnectionString = "Driver/Provider does not exist or does not match with the engine type.";
                                break;
                        }
                        break;
                    case DatabaseEngineType.MySQL:
                        switch (drvr_or_prvdr)
                        {
                            case DriverOrProviderType.MYSQL_ODBC:
                                // For MySQL the folder field holds the server and the file field
                                // holds the database, as set by the server constructor.
                                thisConnectionString = String.Format(@"Driver=MySQL ODBC 5.1 Driver;Server={0};Database={1};User={2};Password={3};",
                                    thisDataPath, thisDataFile, thisUserId, thisPassword);
                                break;
                            case DriverOrProviderType.MYSQL_OLEDB:
                                thisConnectionString = String.Format(@"Provider=MySqlProv.3.0;Server={0};Database={1};User={2};Password={3};",
                                    thisDataPath, thisDataFile, thisUserId, thisPassword);
                                break;
                            default:
                                thisConnectionString = "Driver/Provider does not exist or does not match with the engine type.";
                                break;
                        }
                        break;
                    case DatabaseEngineType.SQL:
                        // SQL Server login uses the stored user and password with a 120-second
                        // connection timeout; integrated security is switched off.
                        thisConnectionString = String.Format(@"Server={0};Database={1};User Id={2};Password={3};" +
                            "Trusted_Connection=False;Connection Timeout=120;Asynchronous Processing=true",
                            thisDataPath, thisDataFile, thisUserId, thisPassword );
                        break;
                    case DatabaseEngineType.SQLAzure:
                        // The Azure form prefixes the server with tcp: and asks for an encrypted
                        // connection.
                        thisConnectionString = String.Format(@"Server=tcp:{0};Database={1};User Id={2};Password={3};" +
                            "Trusted_Connection=False;Encrypt=True;Asynchronous Processing=true",
                            thisDataPath, thisDataFile, thisUserId, thisPassword );
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the probe first because it sets drvr_or_prvdr, which both the string builder and
        /// the class choice below depend on; each call creates new connection and command objects
        /// with empty command text.
        /// </summary>
        private void CreateConnAndComm()
        {
            // If the probe fails, no new objects are created and IOException is thrown, which also
            // aborts any constructor or setter that called this.
            if (IsDriverInstalled(thisEngine))
            {
                CreateConnectionString();
                switch (thisEngine)
                {
                    case DatabaseEngineType.FoxPro:
                    case DatabaseEngineType.MSAccess:
                    case DatabaseEngineType.MySQL:
                    case DatabaseEngineType.Excel:
                    case DatabaseEngineType.Text:
                        // ODBC driver values get Odbc classes; ACE, Jet and any other value fall
                        // to the OleDb classes.
                        switch (drvr_or_prvdr)
                        {
                            case DriverOrProviderType.ACCESS_ACCDB:
                            case DriverOrProviderType.ACCESS_MDB:
                            case DriverOrProviderType.MYSQL_ODBC:
                            case DriverOrProviderType.SQL_ODBC_NC10:
                            case DriverOrProviderType.VFP_ODBC:
                                thisConnection = new OdbcConnection(thisConnectionString);
                                thisCommand = new OdbcCommand(string.Empty, (OdbcConnection)thisConnection);
                                break;
                            case DriverOrProviderType.ACCESS_ACE:
                            case DriverOrProviderType.ACCESS_JET:
                            default:
                                thisConnection = new OleDbConnection(thisConnectionString);
                                thisCommand = new OleDbCommand(string.Empty, (OleDbConnection)thisConnection);
                                break;
                        } break;
                    case DatabaseEngineType.SQL:
                    case DatabaseEngineType.SQLAzure:
                        // Both SQL Server engines use SqlClient, whose commands get a 120-second
                        // timeout to match the connection timeout in the string.
                        thisConnection = new SqlConnection(thisConnectionString);
                        thisCommand = new SqlCommand(string.Empty, (SqlConnection)thisConnection);
                        thisCommand.CommandTimeout = 120;
                        break;
                }
            } else throw new IOException("The driver for this database connect is missing.");
        }

        /// <summary>
        /// Wraps the current command in an adapter of the same provider family, using the same
        /// driver mapping as CreateConnAndComm so the cast of thisCommand always matches the class
        /// created there.
        /// </summary>
        private void SetAdapter()
        {
            switch (thisEngine)
            {
                case DatabaseEngineType.FoxPro:
                case DatabaseEngineType.MSAccess:
                case DatabaseEngineType.MySQL:
                case DatabaseEngineType.Excel:
                case DatabaseEngineType.Text:
                    switch (drvr_or_prvdr)
                    {
                        case DriverOrProviderType.ACCESS_ACCDB:
                        case DriverOrProviderType.ACCESS_MDB:
                        case DriverOrProviderType.MYSQL_ODBC:
                        case DriverOrProviderType.SQL_ODBC_NC10:
                        case DriverOrProviderType.VFP_ODBC:
                            thisAdapter = new OdbcDataAdapter((OdbcCommand)thisCommand);
                            break;
                        case DriverOrProviderType.ACCESS_ACE:
                        case DriverOrProviderType.ACCESS_JET:
                        default:
                            thisAdapter = new OleDbDataAdapter((OleDbCommand)thisCommand);
                            break;
                    }; break;
                case DatabaseEngineType.SQL:
                case DatabaseEngineType.SQLAzure:
                    thisAdapter = new SqlDataAdapter((SqlCommand)thisCommand);
                    break;
            }
        }

        /// <summary>
        /// Called at the end of each read so the next call starts with an empty command and a new
        /// adapter.
        /// </summary>
        private void ClearCommandAndAdapter()
        {
            thisCommand.CommandText = "";
            thisAdapter = null;
        }

        /// <summary>
        /// Builds a WHERE clause from the primary key only; for key CustId = "A'1" and Seq = 3 the
        /// result is " WHERE ((CustId)=('A''1') AND (Seq)=(3))" with a leading space, and a table
        /// with no key gives an empty string.
        /// </summary>
        private string GetWhereClause(DataRow row)
        {
            string strWhereClause = string.Empty;

            DataColumn[] keyColumns = row.Table.PrimaryKey;


            if (keyColumns.GetLength(0) > 0)
            {
                string clause = "";
                foreach (DataColumn column in keyColumns)
                {

                    // String, Boolean, DateTime and Guid key values are cast directly from the
                    // row, so those key cells must hold real values, not DBNull.
                    switch (column.DataType.ToString())
                    {
                        case "System.String":
                            clause += string.Format("({0})=('{1}') AND ", column.ColumnName.Trim(), ((string)row[column]).Replace("'", "''").Trim());
                            break;
                        case "System.Boolean":
                            clause += string.Format("({0})=({1}) AND ", column.ColumnName.Trim(), ConvertBooleanToSqlString((bool)row[column]));
                            break;
                        case "System.DateTime":
                            // Dates are wrapped with the time flag off, while
                            // CreateInsertStatement and CreateUpdateStatement pass it on.
                            clause += string.Format("({0})=({1}) AND ",
                                column.ColumnName.Trim(), WrapDateStringForSql((DateTime)row[column], false));
                            break;
                        case "System.Guid":
                            // The B format writes the Guid in braces, the same form the insert and
                            // update builders use, so lookups match what was written.
                            clause += string.Format("({0})=('{1}') AND ", column.ColumnName.Trim(), ((Guid)row[column]).ToString("B"));
                            break;
                        default:
                            clause += string.Format("({0})=({1}) AND ", column.ColumnName.Trim(), FormatValueForSql(row[column]));
                            break;
                    }
                }
                // Cuts the trailing " AND " left after the last key column.
                clause = clause.Remove(clause.LastIndexOf(" AND "));
                strWhereClause = String.Format(" WHERE ({0})", clause.Trim());
            }
            return strWhereClause;
        }

        /// <summary>
        /// Drops the three replication columns if present and returns the same table object, so the
        /// caller's table is changed too.
        /// </summary>
        private DataTable StripReplicationColumns(DataTable tbl)
        {
            string[] colRemove = { "s_ColLineage", "s_Generation", "s_Lineage" };

            foreach (string colname in colRemove)
            {
                if (tbl.Columns.Contains(colname))
                {
                    tbl.Columns.Remove(colname);
                }
            }
            return tbl;
        }

        /// <summary>
        /// Removes the columns from the row's table, so every row of that table loses them, not
        /// just this row.
        /// </summary>
        private DataRow StripReplicationColumns(DataRow row)
        {
            string[] colRemove = { "s_ColLineage", "s_Generation", "s_Lineage" };

            foreach (string colname in colRemove)
            {
                if (row.Table.Columns.Contains(colname))
                {
                    row.Table.Columns.Remove(colname);
                }
            }
            return row;
        }

        /// <summary>
        /// FoxPro checks for the .dbf file on disk; Access, MySQL and SQL Server ask the database;
        /// any other engine reports false.
        /// </summary>
        private bool TableExists(DataTable tbl)
        {
            bool tableExists = false;
            string sql = "";
            switch (this.DatabaseEngine)
            {
                case DatabaseEngineType.FoxPro:
                    tableExists = File.Exists(String.Format(@"{0}\{1}.dbf", this.thisDataPath, tbl.TableName.Trim()));
                    break;
                case DatabaseEngineType.MSAccess:
                    // GetScalarValue returns null on any error, and Convert.ToInt32 turns null
                    // into 0, so a failed query reads as "table missing".
                    sql = String.Format("SELECT COUNT(*) FROM MSysObjects WHERE (((Type)=(1)) AND ((Name)=('{0}')))", tbl.TableName.Trim());
                    tableExists = Convert.ToInt32(GetScalarValue(sql)) > 0;
                    break;
                case DatabaseEngineType.MySQL:
                    sql = String.Format("SHOW TABLES FROM {0} LIKE '{1}'", this.DataFile, tbl.TableName.Trim());
                    // GetDataTable returns null when SHOW TABLES yields no rows, so a non-null
                    // result means the name matched.
                    tableExists = GetDataTable(sql) != null;
                    break;
                case DatabaseEngineType.SQL:
                    sql = String.Format("SELECT Count(*) FROM information_schema.tables WHERE ((table_name)=('{0}'))", tbl.TableName.Trim());
                    tableExists = Convert.ToInt32(GetScalarValue(sql)) > 0;
                    break;
            }
            return tableExists;
        }

        /// <summary>
        /// Creates the table with only its first column, for example CREATE TABLE Orders (OrderId
        /// INTEGER); the rest are added by ColumnsExist, which EnsureCompleteTableSchema calls
        /// next.
        /// </summary>
        private void CreateTable(DataTable tbl)
        {
            try
            {
                AddColumn(tbl.Columns[0], "CREATE TABLE {0} ({1} {2})");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Reads the table's current columns through GetSchema and adds each DataTable column that
        /// the database lacks.
        /// </summary>
        private bool ColumnsExist(DataTable tbl)
        {
            bool result = false;
            DataTable tableschema = GetSchema(tbl);

            foreach (DataColumn col in tbl.Columns)
            {
                if (tableschema != null)
                {
                    if (!tableschema.Columns.Contains(col.ColumnName))
                    {
                        AddColumn(col);
                    }
                }
                else
                {
                    // When no schema comes back, every column is sent as an ALTER TABLE ADD,
                    // including the first column CreateTable just made; such failures are caught
                    // and printed in AddColumn.
                    AddColumn(col);
                }
            }
            // The result is set to true regardless of what the additions did.
            result = true;

            return result;
        }

        /// <summary>
        /// Maps the column's .NET type to a type name for the current engine and fills the
        /// template: {0} table name, {1} column name, {2} type, with both names passed through
        /// NeedsBrackets.
        /// </summary>
        private void AddColumn(DataColumn col, string sql = "ALTER TABLE {0} ADD {1} {2}")
        {
            string coldef = "";

            switch (col.DataType.FullName.Trim())
            {
                case "System.String":
                    // set the field type
                    if (col.MaxLength > 255)
                    {
                        switch (this.DatabaseEngine)
                        {
                            case DatabaseEngineType.FoxPro:
                            case DatabaseEngineType.MSAccess:
                                coldef = "MEMO";
                                break;
                            case DatabaseEngineType.MySQL:
                            case DatabaseEngineType.SQL:
                                coldef = "TEXT";
                                break;
                        }
                    }
                    else // length is <= 255
                    {
                        // DataColumn.MaxLength is -1 unless a length was set, so an unsized string
                        // column takes the 50-character branch below.
                        if (col.MaxLength > 0)
                        {
                            switch (this.DatabaseEngine)
                            {
                                case DatabaseEngineType.MSAccess:
                                case DatabaseEngineType.MySQL:
                                    coldef = String.Format("TEXT({0})", col.MaxLength.ToString());
                                    break;
                                case DatabaseEngineType.FoxPro:
                                    coldef = String.Format("CHARACTER({0})", col.MaxLength.ToString());
                                    break;
                                case DatabaseEngineType.SQL:
                                    coldef = String.Format("VARCHAR({0})", col.MaxLength.ToString());
                                    break;
                            }
                        }
                        else
                        {
                            switch (this.DatabaseEngine)
                            {
                                case DatabaseEngineType.MSAccess:
                                case DatabaseEngineType.MySQL:
                                    coldef = "TEXT(50)";
                                    break;
                                case DatabaseEngineType.FoxPro:
                                    coldef = "CHARACTER(50)";
                                    break;
                                case DatabaseEngineType.SQL:
                                    coldef = "VARCHAR(50)";
                                    break;
                            }
                        }
                    }
                    break;
                // All three integer widths map to the same INTEGER or INT type.
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    switch (this.DatabaseEngine)
                    {
                        case DatabaseEngineType.FoxPro:
                        case DatabaseEngineType.MSAccess:
                        case DatabaseEngineType.MySQL:
                            coldef = "INTEGER";
                            break;
                        case DatabaseEngineType.SQL:
                            coldef = "INT";
                            break;
                    }
                    break;
                case "System.Decimal":
                    switch (this.DatabaseEngine)
                    {
                        case DatabaseEngineType.FoxPro:
                            coldef = "NUMERIC(15, 5)";
                            break;
                        case DatabaseEngineType.MSAccess:
                            coldef = "NUMERIC";
                            break;
                        case DatabaseEngineType.MySQL:
                        case DatabaseEngineType.SQL:
                            coldef = "DECIMAL(15, 5)";
                            break;
                    }
                    break;
                case "System.DateTime":
                    switch (this.DatabaseEngine)
                    {
                        case DatabaseEngineType.FoxPro:
                        case DatabaseEngineType.MSAccess:
                        case DatabaseEngineType.MySQL:
                        case DatabaseEngineType.SQL:
                            coldef = "DATETIME";
                            break;
                    }
                    break;
                case "System.Boolean":
                    switch (this.DatabaseEngine)
                    {
                        case DatabaseEngineType.FoxPro:
                        case DatabaseEngineType.MSAccess:
                            coldef = "LOGICAL";
                            break;
                        case DatabaseEngineType.MySQL:
                        case DatabaseEngineType.SQL:
                            coldef = "BIT";
                            break;
                    }
                    break;
                case "System.Guid":
                    switch (this.DatabaseEngine)
                    {
                        case DatabaseEngineType.FoxPro:
                            coldef = "CHARACTER(36)";
                            break;
                        case DatabaseEngineType.MSAccess:
                            coldef = "GUID";
                            break;
                        case DatabaseEngineType.MySQL:
                            coldef = "TEXT(36)";
                            break;
                        case DatabaseEngineType.SQL:
                            coldef = "UNIQUEIDENTIFIER";
                            break;
                    }
                    break;
                case "System.Byte[]":
                    switch (this.DatabaseEngine)
                    {
                        case DatabaseEngineType.FoxPro:
                        case DatabaseEngineType.MySQL:
                            coldef = "BLOB";
                            break;
                        case DatabaseEngineType.MSAccess:
                        case DatabaseEngineType.SQL:
                            coldef = "IMAGE";
                            break;
                    }
                    break;
                // A type not listed leaves the type name empty, so the statement ends at the
                // column name, for example ALTER TABLE Orders ADD Total, and the final Trim
                // removes the trailing space.
                default:
                    coldef = "";
                    break;
            }

            try
            {
                // ExecuteNonQuery catches and logs its own errors and returns false, and that
                // result is not checked here, so the catch below only sees exceptions raised while
                // formatting the statement.
                this.ExecuteNonQuery(String.Format(sql, this.NeedsBrackets(col.Table.TableName.Trim()), 
                    this.NeedsBrackets(col.ColumnName.Trim()), coldef.Trim()).Trim());
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(String.Format("Error adding column: {0} to {1}",
                    col.ColumnName.Trim(), col.Table.TableName.Trim()));
            }
        }

        /// <summary>
        /// Creation must come before the column check, since the ALTER statements need an existing
        /// table.
        /// </summary>
        private void EnsureCompleteTableSchema(DataTable tbl)
        {
            if (!TableExists(tbl)) CreateTable(tbl);
            ColumnsExist(tbl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the whole filled DataSet, or null both when the first table has no rows and when
        /// the query failed, so callers cannot tell an error from an empty result.
        /// </summary>
        public DataSet GetDataSet(string sqlQuery)
        {
            DataSet ds = new DataSet();

            thisCommand.CommandText = sqlQuery;

            bool retry = true;
            int attempts = 1;

            // The adapter is built after CommandText is set, though it holds a reference to the
            // same command either way.
            SetAdapter();

            try
            {
                // Error 1205 is SQL Server's deadlock-victim error; after each one the counter
                // rises and the thread sleeps counter squared milliseconds: 4, 9, 16, 25 and then
                // 36 after the fifth failure, when the loop ends with attempts at 6 and no
                // exception.
                while (attempts <= 5 && retry != false)
                {
                    retry = false;

                    try
                    {
                        thisAdapter.Fill(ds);
                    }
                    catch (SqlException ex)
                    {
                        if (ex.Number == 1205) // Can't get lock on row.
                        {
                            attempts++; // Increment the attempt number
                            retry = true; // We want to try again.
                            thisConnection.Close(); // Close the connection to dump locks.
                            System.Threading.Thread.Sleep(attempts * attempts); // Delay to let it clear up.
                        }
                        else
                        {
                            // Other SQL Server errors leave the loop and reach the outer catch;
                            // ODBC and OLE DB errors are not SqlException and go there directly
                            // without retry.
                            throw ex; // This was some other fish, so pass it to the outter.
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The command text is still set at this point, because ClearCommandAndAdapter runs
                // only after the try block, so the failing SQL can be logged.
                WriteToLog("Velsatro.Data", String.Format("GetDataSet: {0}", ex.Message), EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", String.Format("GetDataSet: {0}", thisCommand.CommandText), EventLogEntryType.Information);
            }
            finally
            {
                // Fill opens and closes a closed connection itself; this Close covers the case
                // where a retry path left it in another state.
                thisConnection.Close();
            }

            ClearCommandAndAdapter();

            // Only the first table's row count is checked, even when the query returns several
            // result sets.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;
            }
            else return null;
        }

        /// <summary>
        /// Same fill and retry pattern as GetDataSet, but returns only the first table with the
        /// replication columns removed, or null when it has no rows or the fill failed.
        /// </summary>
        public DataTable GetDataTable(string sqlQuery)
        {
            DataSet ds = new DataSet();
            DataTable tbl;
            bool retry = true;
            int attempts = 1;

            thisCommand.CommandText = sqlQuery;

            SetAdapter();

            try
            {
                while (attempts <= 5 && retry != false)
                {
                    retry = false;

                    try
                    {
                        thisAdapter.Fill(ds);
                    }
                    catch (SqlException ex)
                    {
                        if (ex.Number == 1205) // Can't get lock on row.
                        {
                            attempts++; // Increment the attempt number
                            retry = true; // We want to try again.
                            thisConnection.Close(); // Close the connection to dump locks.
                            System.Threading.Thread.Sleep(attempts * attempts); // Delay to let it clear up.
                        }
                        else
                        {
                            throw ex; // This was some other fish, so pass it to the outter.
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteToLog("Velsatro.Data", String.Format("GetDataTable: {0}", ex.Message), EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", String.Format("GetDataTable: {0}", thisCommand.CommandText), EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            // Stripping happens before ClearCommandAndAdapter so the returned table is already
            // free of the replication columns.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                    tbl = StripReplicationColumns(ds.Tables[0]);
                else
                    tbl = null;
            }
            else tbl = null;

            ClearCommandAndAdapter();

            return tbl;
        }

        /// <summary>
        /// Same fill and retry pattern, returning only the first row; the rest of the filled table
        /// is still reachable through row.Table.
        /// </summary>
        public DataRow GetFirstRow(string sqlQuery)
        {
            DataSet ds = new DataSet();
            DataRow row;
            bool retry = true;
            int attempts = 1;

            thisCommand.CommandText = sqlQuery;

            SetAdapter();

            try
            {
                while (attempts <= 5 && retry != false)
                {
                    retry = false;

                    try
                    {
                        thisAdapter.Fill(ds);
                    }
                    catch (SqlException ex)
                    {
                        if (ex.Number == 1205) // Can't get lock on row.
                        {
                            attempts++; // Increment the attempt number
                            retry = true; // We want to try again.
                            thisConnection.Close(); // Close the connection to dump locks.
                            System.Threading.Thread.Sleep(attempts * attempts); // Delay to let it clear up.
                        }
                        else
                        {
                            throw ex; // This was some other fish, so pass it to the outter.
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteToLog("Velsatro.Data", String.Format("GetFirstRow: {0}", ex.Message), EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", String.Format("GetFirstRow: {0}", thisCommand.CommandText), EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            if (ds.Tables.Count > 0)
            {
                // The replication columns are removed from the row's whole table, as the row
                // overload of StripReplicationColumns works on row.Table.
                if (ds.Tables[0].Rows.Count > 0)
                    row = StripReplicationColumns(ds.Tables[0].Rows[0]);
                else
                    row = null;
            }
            else row = null;

            ClearCommandAndAdapter();

            return row;
        }

        /// <summary>Returns an object containing the value of the first column of the first row of the returned SQL query set.</summary>
        public object GetScalarValue(string sqlQuery)
        {
            #region code

            // Unlike Fill, ExecuteScalar does not open the connection itself, so it is opened
            // explicitly here and reopened inside the loop after a deadlock closed it.
            object scalar = null;
            thisCommand.CommandText = sqlQuery;

            try
            {
                int attempts = 1;
                bool retry = true;
                // A failure to open goes to the outer catch, gets logged, and the method returns
                // null.
                thisConnection.Open();

                while (attempts <= 5 && retry != false)
                {
                    try
                    {
                        retry = false;

                        // Only needed on retries, since the deadlock branch closes the connection
                        // before sleeping.
                        if (thisConnection.State != ConnectionState.Open)
                        {
                            thisConnection.Open();
                        }

                        scalar = thisCommand.ExecuteScalar();
                    }
                    catch (SqlException ex)
                    {
                        if (ex.Number == 1205) // Can't get lock on row.
                        {
                            attempts++; // Increment the attempt number
                            retry = true; // We want to try again.
                            thisConnection.Close(); // Close the connection to dump locks.
                            System.Threading.Thread.Sleep(attempts * attempts); // Delay to let it clear up.
                        }
                        else
                        {
                            throw ex; // This was some other fish, so pass it to the outter.
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteToLog("Velsatro.Data", String.Format("GetScalarValue: {0}", ex.Message), EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", String.Format("GetScalarValue: {0}", thisCommand.CommandText), EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            thisCommand.CommandText = string.Empty;

            // DBNull is turned into null, so callers only need one check for "no value";
            // Convert.ToInt32(null) then gives 0 in TableExists.
            return (scalar != null && scalar != DBNull.Value) ? scalar : null;

            #endregion
        }

        /// <summary>Executes a SQL command against the database.</summary>
        public bool ExecuteNonQuery(string sqlCommand)
        {
            #region code

            // Returns false only when an exception reached the outer catch; the failure is logged
            // with the SQL text and not rethrown.
            thisCommand.CommandText = sqlCommand;

            try
            {
                int attempts = 1;
                bool retry = true;
                // ExecuteNonQuery needs an open connection, and the finally block closes it again,
                // so each call opens and closes its own connection.
                thisConnection.Open();

                while (attempts <= 5 && retry != false)
                {
                    try
                    {
                        retry = false;

                        if (thisConnection.State != ConnectionState.Open)
                        {
                            thisConnection.Open();
                        }

                        thisCommand.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        if (ex.Number == 1205) // Can't get lock on row.
                        {
                            attempts++; // Increment the attempt number
                            retry = true; // We want to try again.
                            thisConnection.Close(); // Close the connection to dump locks.
                            System.Threading.Thread.Sleep(attempts * attempts); // Delay to let it clear up.
                        }
                        else
                        {
                            throw ex; // This was some other fish, so pass it to the outter.
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteToLog("Velsatro.Data", String.Format("ExecuteNonQuery: {0}", ex.Message), EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", String.Format("ExecuteNonQuery: {0}", thisCommand.CommandText), EventLogEntryType.Information);

                // Returning here skips the reset below, but finally still closes the connection.
                return false;
            }
            finally
            {
                thisConnection.Close();
            }

            thisCommand.CommandText = string.Empty;

            return true;

            #endregion
        }

        /// <summary>
        /// These wrappers hand the static Formatting helpers the engine this instance is configured
        /// for, so callers need not pass it.
        /// </summary>
        public string ConvertBooleanToSqlString(bool forSql)
        {
            return Formatting.ConvertBooleanToSqlString(forSql, this.thisEngine);
        }

        public bool ConvertSqlStringToBoolean(string fromSql)
        {
            return Formatting.ConvertSqlStringToBoolean(fromSql, this.thisEngine);
        }

        public string WrapDateStringForSql(string dateString)
        {
            return Formatting.WrapDateStringForSql(dateString, this.thisEngine);
        }

        /// <summary>
        /// Passes false for the slash flag; the three-argument overload below lets callers choose
        /// it.
        /// </summary>
        public string WrapDateStringForSql(DateTime date, bool time)
        {
            return Formatting.WrapDateStringForSql(date, time, false, this.thisEngine);
        }

        public string WrapDateStringForSql(DateTime date, bool time, bool slash)
        {
            return Formatting.WrapDateStringForSql(date, time, slash, this.thisEngine);
        }

        /// <summary>
        /// Writes the table data to the database.
        /// </summary>
        /// <param name="tbl">Table to commit to database.</param>
        public void WriteData(DataTable tbl)
        {
            DataSet ds = new DataSet();
            // The key is required because GetWhereClause builds the lookup from it; without one
            // every lookup would have no WHERE clause.
            if (tbl.PrimaryKey.Length == 0) throw new DataException("Table must have a primary key defined.");
            DataRow exists;
            string selectStmt = "";
            // The caller's table itself loses the replication columns, since the table overload
            // changes the object passed in.
            tbl = StripReplicationColumns(tbl);
            // Runs before the connection is opened, as GetSchema and ExecuteNonQuery close the
            // shared connection when they finish.
            this.EnsureCompleteTableSchema(tbl);

            try
            {
                // Opened once for the whole loop; Fill leaves an already open connection open, and
                // the direct ExecuteNonQuery below needs it open.
                this.thisConnection.Open();
                foreach (DataRow row in tbl.Rows)
                {
                    // Looks up the existing row by its key values to choose between UPDATE and
                    // INSERT.
                    selectStmt = String.Format("SELECT * FROM {0} {1}",
                        tbl.TableName.Trim(), this.GetWhereClause(row)).Trim();
                    this.thisCommand.CommandText = selectStmt;

                    this.SetAdapter();

                    try
                    {
                        this.thisAdapter.Fill(ds);
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is only printed; the row then counts as missing and an
                        // INSERT is tried.
                        Console.WriteLine(ex.Message);
                    }

                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                            exists = StripReplicationColumns(ds.Tables[0].Rows[0]);
                        else
                            exists = null;
                    }
                    else exists = null;

                    // A found row gives an UPDATE of the non-key columns; otherwise an INSERT of
                    // the non-null columns.
                    if (exists == null) this.thisCommand.CommandText = CreateInsertStatement(row);
                    else this.thisCommand.CommandText = CreateUpdateStatement(row);

                    // Runs on the command directly, without the deadlock retry or logging of the
                    // public ExecuteNonQuery; any failure goes to the outer catch, is logged and
                    // rethrown, and rows written before it stay written.
                    this.thisCommand.ExecuteNonQuery();
                    ClearCommandAndAdapter();
                    // Clearing is needed because the next Fill would otherwise add rows to the
                    // same table, making every later row look like it already exists.
                    ds.Tables.Clear();
                    exists = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                WriteToLog("Velsatro.Data", String.Format("WriteData(DataTable): {0}", ex.Message), EventLogEntryType.Error);
                throw;
            }
            finally
            {
                thisConnection.Close();
            }
        }

        /// <summary>
        /// With insert_only true, no lookup is made and each row is sent as an INSERT, so a row
        /// whose key already exists fails and the exception is rethrown, stopping the remaining
        /// rows.
        /// </summary>
        public void WriteData(DataTable tbl, bool insert_only)
        {
            DataSet ds = new DataSet();
            DataRow exists = null;
            if (tbl.PrimaryKey.Length == 0) throw new DataException("Table must have a primary key defined.");
            string selectStmt = "";
            tbl = StripReplicationColumns(tbl);
            this.EnsureCompleteTableSchema(tbl);

            try
            {
                this.thisConnection.Open();
                foreach (DataRow row in tbl.Rows)
                {
                    if (!insert_only)
                    {
                        selectStmt = String.Format("SELECT * FROM {0} {1}",
                            tbl.TableName.Trim(), this.GetWhereClause(row)).Trim();
                        this.thisCommand.CommandText = selectStmt;

                        this.SetAdapter();

                        try
                        {
                            this.thisAdapter.Fill(ds);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }

                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                                exists = StripReplicationColumns(ds.Tables[0].Rows[0]);
                            else
                                exists = null;
                        }
                        else exists = null;

                        if (exists == null) this.thisCommand.CommandText = CreateInsertStatement(row);
                        else this.thisCommand.CommandText = CreateUpdateStatement(row);

                        this.thisCommand.ExecuteNonQuery();
                        ClearCommandAndAdapter();
                        ds.Tables.Clear();
                        exists = null;
                    }
                    else 
                    {
                        // Command text is not cleared on this path; it is overwritten by the next
                        // row's INSERT.
                        this.thisCommand.CommandText = CreateInsertStatement(row);
                        this.thisCommand.ExecuteNonQuery();
                    }


                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                WriteToLog("Velsatro.Data", String.Format("WriteData(DataTable, bool): {0}", ex.Message), EventLogEntryType.Error);
                throw;
            }
            finally
            {
                thisConnection.Close();
            }
        }

        /// <summary>
        /// Tables are written in collection order; each needs a primary key, and the first
        /// exception stops the remaining tables.
        /// </summary>
        public void WriteData(DataSet ds)
        {
            foreach (DataTable tbl in ds.Tables)
                WriteData(tbl);
        }

        /// <summary>
        /// Returns true only when every statement for the engine succeeded; ExecuteNonQuery reports
        /// failure by its result rather than by throwing.
        /// </summary>
        public bool DeleteAllRowsFrom(string tableName)
        {
            string delQuery = String.Format("DELETE FROM {0}", tableName.Trim());
            bool result = false;

            switch (this.thisEngine)
            {
                case DatabaseEngineType.FoxPro:
                    try
                    {
                        // In FoxPro, DELETE only marks records; PACK then removes them from the
                        // file, and it runs only when the DELETE succeeded.
                        if (this.ExecuteNonQuery(delQuery)) result = this.ExecuteNonQuery("PACK " + tableName.Trim());
                        else result = false;
                    }
                    catch
                    {
                        result = false;
                    }
                    break;
                case DatabaseEngineType.MSAccess:
                case DatabaseEngineType.SQL:
                default:
                    // All other engines need a single DELETE.
                    result = this.ExecuteNonQuery(delQuery);
                    break;

            }

            return result;
        }

        /// <summary>
        /// Writes only the columns whose value is not DBNull; a row in Orders with Id 7, Note "It's
        /// " and a null Shipped gives INSERT INTO Orders (Id, Note) VALUES (7, 'It''s').
        /// </summary>
        public string CreateInsertStatement(DataRow row)
        {
            string insert = "INSERT INTO {0} ({1}) VALUES ({2})";
            string TableName = row.Table.TableName.Trim();
            string ColumnNames = "";
            string ColumnValues = "";

            try
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    // Skipping DBNull columns leaves their values to whatever the database assigns
                    // by default.
                    if (row[col] != DBNull.Value)
                    {
                        ColumnNames += String.Format("{0}, ", col.ColumnName.Trim());

                        switch (col.DataType.Name)
                        {
                            case "String":
                                ColumnValues += String.Format("'{0}', ", ((string)row[col]).Replace("'", "''").Trim());
                                break;
                            case "Boolean":
                                ColumnValues += String.Format("{0}, ", ConvertBooleanToSqlString((bool)row[col]));
                                break;
                            case "DateTime":
                                // Insert dates pass the time flag on, unlike the key comparison in
                                // GetWhereClause.
                                ColumnValues += String.Format("{0}, ", WrapDateStringForSql((DateTime)row[col], true));
                                break;
                            case "Guid":
                                ColumnValues += String.Format("'{0}', ", ((Guid)row[col]).ToString("B"));
                                break;
                            case "Byte[]":
                                // Binary values are turned into literal text by the Formatting
                                // helper for the current engine.
                                ColumnValues += String.Format("{0}, ", Formatting.ConvertBytesToSqlString((byte[])row[col], this.thisEngine));
                                break;
                            default:
                                ColumnValues += String.Format("{0}, ", FormatValueForSql(row[col]));
                                break;
                        }
                    }
                }
                // If every column is DBNull, LastIndexOf returns -1 and Remove throws; the catch
                // logs it and the statement comes back as INSERT INTO Orders () VALUES ().
                ColumnNames = ColumnNames.Remove(ColumnNames.LastIndexOf(","));
                ColumnValues = ColumnValues.Remove(ColumnValues.LastIndexOf(","));
            }
            catch (Exception ex)
            {
                WriteToLog("Velsatro.Data", String.Format("CreateInsertStatement: {0}", ex.Message), EventLogEntryType.Error);
            }

            return String.Format(insert, TableName, ColumnNames, ColumnValues);
        }

        /// <summary>
        /// Sets every non-key column that is not DBNull, then appends the key clause: Id 7, Note
        /// "Hi", Qty 2 gives UPDATE Orders SET Note='Hi', Qty=2 WHERE ((Id)=(7)).
        /// </summary>
        public string CreateUpdateStatement(DataRow row)
        {
            string update = "UPDATE {0} SET {1}{2}";
            string TableName = row.Table.TableName.Trim();
            string ColumnValues = "";
            string Where = "";
            bool keyColumn = false;

            try
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    // Compares by trimmed name to mark key columns; they go only into the WHERE
                    // clause, never into SET.
                    foreach (DataColumn keycol in col.Table.PrimaryKey)
                    {
                        if (keycol.ColumnName.Trim() == col.ColumnName.Trim())
                        {
                            keyColumn = true;
                            break;
                        }
                    }
                    if (!keyColumn)
                    {
                        // DBNull values are left out of the SET list, so an update cannot set a
                        // column back to null.
                        if (row[col] != DBNull.Value)
                        {
                            switch (col.DataType.Name)
                            {
                                case "String":
                                    ColumnValues += String.Format("{0}='{1}', ", col.ColumnName.Trim(), ((string)row[col]).Replace("'", "''").Trim());
                                    break;
                                case "Boolean":
                                    ColumnValues += String.Format("{0}={1}, ", col.ColumnName.Trim(), ConvertBooleanToSqlString((bool)row[col]));
                                    break;
                                case "DateTime":
                                    ColumnValues += String.Format("{0}={1}, ", col.ColumnName.Trim(), WrapDateStringForSql((DateTime)row[col], true));
                                    break;
                                case "Guid":
                                    ColumnValues += String.Format("{0}='{1}', ", col.ColumnName.Trim(), ((Guid)row[col]).ToString("B"));
                                    break;
                                case "Byte[]":
                                    ColumnValues += String.Format("{0}={1}, ", col.ColumnName.Trim(), Formatting.ConvertBytesToSqlString((byte[])row[col], this.thisEngine));
                                    break;
                                default:
                                    ColumnValues += String.Format("{0}={1}, ", col.ColumnName.Trim(), FormatValueForSql(row[col]));
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The flag is reset on the key branch so the next column is tested afresh
                        // instead of inheriting the key mark.
                        keyColumn = false;
                    }
                }

                // With no settable column, Remove throws before the WHERE clause is built, so the
                // logged result is just UPDATE Orders SET.
                ColumnValues = ColumnValues.Remove(ColumnValues.LastIndexOf(","));
                Where = GetWhereClause(row);
            }
            catch (Exception ex)
            {
                WriteToLog("Velsatro.Data", String.Format("CreateUpdateStatement: {0}", ex.Message), EventLogEntryType.Error);
            }

            // Where starts with a space from GetWhereClause, which separates it from the SET list;
            // Trim drops the space left when the key clause is empty.
            return String.Format(update, TableName, ColumnValues, Where).Trim();
        }

        /// <summary>
        /// Returns an empty DataTable that acts as a template to create an identical DataTable structure from
        /// </summary>
        /// <param name="tbl">DataTable object to use as the template.  Only its table name and first column are used - all others ignored.</param>
        /// <returns>Returns an empty DataTable object with identical column structure to that of the table it is called from.</returns>
        public DataTable GetSchema(DataTable tbl)
        {
            DataSet ds = new DataSet();
            // Ordering by the first column keeps TOP 1 deterministic; only that column's name and
            // the table name are read from tbl.
            thisCommand.CommandText = String.Format("SELECT TOP 1 {0}.* FROM {0} ORDER BY {1}", 
                tbl.TableName.Trim(), tbl.Columns[0].ColumnName.Trim());
            SetAdapter();
            DataTable dt;

            try
            {
                thisAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                thisConnection.Close();
            }

            if(ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                // Clear removes the fetched row but keeps the columns, leaving an empty table with
                // the database's column layout; null means the fill produced no table, which
                // ColumnsExist treats as having no columns.
                dt.Clear();
            }else dt = null;

            ClearCommandAndAdapter();
            return dt;
        }

        /// <summary>
        /// Returns an empty data OBJECT with identical column structure to that of the table referenced by a string.
        /// </summary>
        /// <param name="tablename">string containing the name of the table you wish to retrieve schema primitives from.</param>
        /// <returns>DataTable object with identical column structure to that of the table referenced by a string.</returns>
        public DataTable GetSchema(string tablename)
        {
            DataSet ds = new DataSet();
            // Same as the DataTable overload but without ORDER BY, so which row is fetched is up
            // to the database, though only the columns are kept.
            thisCommand.CommandText = String.Format("SELECT TOP 1 {0}.* FROM {0}", tablename.Trim());
            SetAdapter();
            DataTable dt;

            try
            {
                thisAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                thisConnection.Close();
            }

            if(ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                dt.Clear();
            }else dt = null;

            ClearCommandAndAdapter();
            return dt;
        }

        /// <summary>
        /// The password field is always shown as asterisks, and the connection string is printed
        /// with every password= or pwd= value masked.
        /// </summary>
        public override string ToString()
        {
            // The (?i) flag makes the match case-insensitive, and $1 keeps the original key
            // spelling: uid=a;PWD=x; becomes uid=a;PWD=********;.
            return String.Format(
                "DbData:\r\n\tDatabase Type: {0}\r\n\tDatabase Path: {1}\r\n\tDatabase: {2}\r\n\tUser Id: {3}\r\n\tPassword: {4}"
                + "\r\n\tConnection String: {5}\r\nConnection Type: {6}", DatabaseEngine.ToString(), this.DataFolder,
                this.DataFile, this.UserId, "********",
                System.Text.RegularExpressions.Regex.Replace(this.thisConnectionString ?? "", "(?i)(password|pwd)=[^;]*", "$1=********"),
                this.drvr_or_prvdr.ToString());
        }

        #endregion
    }
}
