/*
 * Reads and writes one Excel workbook through the Jet 4.0 OLE DB provider, with the first sheet
 * row used as column names. A path is split into folder and file fields, and each change to them
 * rebuilds the connection string, connection and command that every query method shares. Query
 * methods set that one command's text, fill a new DataSet through a fresh adapter, close the
 * connection and clear the command, so calls on one instance must not overlap. Whole-sheet reads
 * fall back from one sheet name to another when the provider rejects the first. Caught failures
 * are logged, and callers then get null or false.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Velsatro.Data.Excel
{
    public class DbDataExcel: IDisposable
    {
        /// <summary>
        /// Fixed to Excel. The Formatting wrappers pass it, and Excel has no case of its own there,
        /// so every wrapper lands in the default branch of its engine switch.
        /// </summary>
        private DatabaseEngineType thisEngine = DatabaseEngineType.Excel;
        private string thisDataPath;
        private string thisDataFile;
        private string thisConnectionString = string.Empty;

        /// <summary>
        /// Null until a path is given, then replaced by CreateConnAndComm on every path change; the
        /// query methods use them without a null check.
        /// </summary>
        private DbConnection thisConnection = null;
        private DbCommand thisCommand = null;
        /// <summary>
        /// Set by SetAdapter before each fill and reset to null by ClearCommandAndAdapter once the
        /// fill method is done.
        /// </summary>
        private DataAdapter thisAdapter = null;

        /// <summary>
        /// Lower-case words that NeedsBrackets wraps in square brackets.
        /// </summary>
        List<string> kws = new List<string>(new[] { "desc", "date", "number", "key" });

        public DbDataExcel() : this(string.Empty)
        {
        }

        /// <summary>
        /// An empty path builds nothing, leaving connection and command null until DataFolder or
        /// DataFile is set. Otherwise C:\data\Orders.xls, for example, gives folder C:\data and
        /// file Orders.xls.
        /// </summary>
        public DbDataExcel(string fullpath)
        {
            if (fullpath != string.Empty)
            {
                thisDataPath = Path.GetDirectoryName(fullpath);
                thisDataFile = Path.GetFileName(fullpath);

                CreateConnectionString();
                CreateConnAndComm();
            }
        }

        public DatabaseEngineType DatabaseEngine
        {
            get { return thisEngine; }
        }
        public string DataFile
        {
            get { return thisDataFile; }
            // Rebuilds the connection and command so the next query targets the new file in the
            // current folder.
            set
            {
                thisDataFile = value; 
                CreateConnAndComm();
            }
        }
        public string DataFolder
        {
            get { return thisDataPath; }
            // Rebuilds the connection and command for the new folder with the current file name.
            set 
            { 
                thisDataPath = value; 
                CreateConnAndComm();
            }
        }

        /// <summary>
        /// Disposes only the objects currently held; the adapter is usually already null because
        /// each fill method clears it.
        /// </summary>
        public void Dispose()
        {
            if (thisAdapter != null)
                thisAdapter.Dispose();
            if (thisCommand != null)
                thisCommand.Dispose();
            if (thisConnection != null)
                thisConnection.Dispose();
        }

        /// <summary>
        /// Writes to the Windows event log under the source src. If that throws, for instance when
        /// the source is not registered and can't be created, the message goes to Trace with src as
        /// its category instead.
        /// </summary>
        private void WriteToLog(string src, string msg, EventLogEntryType type)
        {
            try
            {
                EventLog.WriteEntry(src,msg,type);
            }
            catch
            {
                Trace.WriteLine(msg,src);
            }
        }
        /// <summary>
        /// Compares the lower-cased name with kws, so Date or DESC come back as [Date] and [DESC],
        /// while other names pass through unchanged.
        /// </summary>
        private string NeedsBrackets(string name)
        {
            if (kws.Contains(name.ToLower()))
                return string.Format("[{0}]", name);
            return name;
        }

        /// <summary>
        /// Data Source is the folder and file combined. Excel 8.0 selects the .xls workbook format,
        /// and HDR=Yes makes the first sheet row the column names rather than data.
        /// </summary>
        private void CreateConnectionString()
        {
            thisConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=0\";",
                Path.Combine(thisDataPath ?? string.Empty, thisDataFile ?? string.Empty));
        }
        private void CreateConnAndComm()
        {
            // A folder or file not yet set is taken as empty, so the path is complete only once both are set.
            CreateConnectionString();
            thisConnection = new OleDbConnection(thisConnectionString);
            // The command starts with empty text; each query method sets its own text before
            // running.
            thisCommand = new OleDbCommand(string.Empty, (OleDbConnection)thisConnection);
        }

        /// <summary>
        /// The adapter wraps the shared command, so it runs whatever CommandText holds when Fill is
        /// called.
        /// </summary>
        private void SetAdapter()
        {
            thisAdapter = new OleDbDataAdapter((OleDbCommand)thisCommand);
        }
        /// <summary>
        /// Leaves empty command text and no adapter, so the next call starts from a known state.
        /// </summary>
        private void ClearCommandAndAdapter()
        {
            thisCommand.CommandText = "";
            thisAdapter = null;
        }

        /// <summary>
        /// Trims at most one trailing column and one trailing row, changing the table in place and
        /// returning it. A cell counts as empty when its ToString is empty, which includes DBNull.
        /// The last column is a candidate only when its name starts with F, so a last column named
        /// Freight that is blank in every row is removed as well.
        /// </summary>
        private DataTable StripEmptyColumnAndRow(DataTable tbl)
        {
            bool found = true;

            //Check for extra column - remove if exists ... single column
            if (tbl.Columns[tbl.Columns.Count - 1].ColumnName.StartsWith("F"))
            {
                //Remove the last column if it lacks a value in all rows
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[tbl.Columns[tbl.Columns.Count - 1].ColumnName].ToString() != string.Empty)
                    {
                        found = false;
                        break;
                    }
                }

                // With zero rows the loop above never runs, so found stays true and an F-named
                // last column is always dropped.
                if (found)
                    tbl.Columns.Remove(tbl.Columns[tbl.Columns.Count - 1].ColumnName);
            }


            //Check for extra row - remove if exists ... single row
            found = true;
            // Guarded because the column step may have removed the only column, and a table
            // without rows has no last row to test.
            if (tbl.Columns.Count > 0 && tbl.Rows.Count > 0)
            {
                //Remove the last row if it lacks a value in all columns
                foreach (DataColumn c in tbl.Columns)
                {
                    if (tbl.Rows[tbl.Rows.Count - 1][c].ToString() != string.Empty)
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                    tbl.Rows.RemoveAt(tbl.Rows.Count - 1);
            }

            return tbl;
        }
        /// <summary>
        /// Applies the trailing F-column test to this one row only. The column is dropped when this
        /// row's cell in it is empty, whatever the other rows hold.
        /// </summary>
        private DataRow StripEmptyColumns(DataRow row)
        {
            bool found = true;
            if (row.Table.Columns[row.Table.Columns.Count - 1].ColumnName.StartsWith("F"))
            {
                if (row[row.Table.Columns.Count - 1].ToString() != string.Empty)
                    found = false;

                if (found)
                {
                    // Removing the column changes the row's whole table, so every other row in it
                    // loses that column too.
                    row.Table.Columns.Remove(row.Table.Columns[row.Table.Columns.Count - 1].ColumnName);
                    var lstValues = new List<object>(row.ItemArray);
                    lstValues.RemoveAt(lstValues.Count - 1);
                    row.ItemArray = lstValues.ToArray();
                }
            }

            return row;
        }

        /// <summary>
        /// Loads one worksheet per file into a single DataSet, with one table per file named after
        /// the file without its extension. Files that fail are logged and left out. Afterwards the
        /// instance's folder and file point at the last file in the list. Returns null when the
        /// list is null or empty, or when no file loaded.
        /// </summary>
        public DataSet GetDataSet(string[] filenames)
        {
            DataSet dsRet = new DataSet();

            if (filenames !=null && filenames.Length>0)
            {
                foreach (string fn in filenames)
                {
                    // Each file repoints the shared path fields, connection and command before its
                    // query runs.
                    thisDataPath = Path.GetDirectoryName(fn);
                    thisDataFile = Path.GetFileName(fn);

                    //Get the Data
                    CreateConnectionString();
                    CreateConnAndComm();
                    // The trailing $ addresses a whole worksheet. The first guess is a sheet named
                    // like the file, so Orders.xls gives SELECT * FROM [Orders$].
                    thisCommand.CommandText = string.Format("SELECT * FROM [{0}$]", 
                        Path.GetFileNameWithoutExtension(thisDataFile));

                    SetAdapter();
                    try
                    {
                        // Fill puts its new table under the name Table. Renaming it at once means
                        // the next file's Fill creates a new table instead of adding rows to this
                        // one.
                        thisAdapter.Fill(dsRet);
                        dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile);
                    }
                    catch (OleDbException)
                    {
                        //Table name might be Sheet1
                        if (!dsRet.Tables.Contains(Path.GetFileNameWithoutExtension(thisDataFile)))
                        {
                            // The fallback runs only when this file's table was not created. The
                            // connection is closed before the command is reused.
                            thisConnection.Close();

                            try
                            {
                                // The alias does not name the result table; Fill still creates
                                // Table, which is renamed to the file name below.
                                thisCommand.CommandText = string.Format("SELECT * FROM [Sheet1$] AS [{0}]", 
                                    Path.GetFileNameWithoutExtension(thisDataFile));

                                SetAdapter();
                                thisAdapter.Fill(dsRet);
                                dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile);
                            }
                            catch (OleDbException)
                            {
                                //Table name might be Export Worksheet
                                if (!dsRet.Tables.Contains(Path.GetFileNameWithoutExtension(thisDataFile)))
                                {
                                    thisConnection.Close();

                                    try
                                    {
                                    // Last guess, for sheets named Export Worksheet. A failure
                                    // here is only logged, and the file is skipped.
                                    thisCommand.CommandText = string.Format("SELECT * FROM [Export Worksheet$] AS [{0}]", 
                                        Path.GetFileNameWithoutExtension(thisDataFile));

                                    SetAdapter();
                                    thisAdapter.Fill(dsRet);
                                    dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile);
                                    }
                                    catch (Exception e)
                                    {
                                        WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                                        WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                        WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
                    }
                    finally
                    {
                        // Closing an already closed connection does nothing, so this runs safely
                        // whichever path the fill took.
                        thisConnection.Close();
                    }
                }
            }

            // Runs once after the whole list, leaving empty command text and no adapter.
            ClearCommandAndAdapter();

            //return
            return (dsRet.Tables.Count > 0) ? dsRet : null;
        }

        /// <summary>
        /// Reads the sheet named after the current file, then tries Sheet1 and then Export
        /// Worksheet when the provider rejects the name. The first table is trimmed by
        /// StripEmptyColumnAndRow and returned, and null means no sheet could be read. A file must
        /// be set first, because the command exists only after the path constructor or a path
        /// property has run.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataSet dsRet = new DataSet();

            //Get the Data
            thisCommand.CommandText = string.Format("SELECT * FROM [{0}$]",Path.GetFileNameWithoutExtension(thisDataFile));

            SetAdapter();
            try
            {
                thisAdapter.Fill(dsRet);
                dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile);
            }
            
            catch (OleDbException)
            {
                //Table name might be Sheet1
                if (dsRet.Tables.Count == 0)
                {
                    // Tables.Count being zero means the first Fill created nothing, so the next
                    // sheet name is tried on a closed connection.
                    thisConnection.Close();

                    try
                    {
                        // There is no alias here; the result is renamed to the file name right
                        // after Fill.
                        thisCommand.CommandText = "SELECT * FROM [Sheet1$]";

                        SetAdapter();
                        thisAdapter.Fill(dsRet);
                        dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile); ;
                    }
                    catch (OleDbException)
                    {
                        //Table name might be Export Worksheet
                        if (dsRet.Tables.Count == 0)
                        {
                            thisConnection.Close();

                            try
                            {
                            thisCommand.CommandText = "SELECT * FROM [Export Worksheet$]";

                            SetAdapter();
                            thisAdapter.Fill(dsRet);
                            dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile); ;
                            }
                            catch (Exception e)
                            {
                                WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                                WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Non-OleDb errors from the first attempt skip the fallbacks and are only logged.
                WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            //return
            DataTable dtRet = (dsRet.Tables.Count > 0) ?
                StripEmptyColumnAndRow(dsRet.Tables[0]) : null; 

            // Trimming happens before the command is cleared, and both steps run whether or not a
            // table was read.
            ClearCommandAndAdapter();

            return dtRet;
        }
        /// <summary>
        /// Reads the sheet called tablename, or, if that fails, the sheet named Sheet followed by
        /// sheet_nbr, so sheet_nbr 3 gives [Sheet3$]. The result is named tablename in both cases
        /// and then trimmed. A call with a single string argument binds to GetDataTable(string
        /// sqlQuery) instead, because C# prefers the overload that needs no default argument, so
        /// sheet_nbr must be passed explicitly to reach this one.
        /// </summary>
        public DataTable GetDataTable(string tablename, int sheet_nbr = 1)
        {
            DataSet dsRet = new DataSet();

            //Get the Data
            thisCommand.CommandText = string.Format("SELECT * FROM [{0}$]",tablename);

            SetAdapter();
            try
            {
                thisAdapter.Fill(dsRet);
                dsRet.Tables["Table"].TableName = tablename;
            }
            catch (OleDbException)
            {
                //Table name might be a numbered sheet
                if (dsRet.Tables.Count == 0)
                {
                    thisConnection.Close(); 
                    // Sibling catch clauses do not handle each other's exceptions, so a failure in
                    // this fallback is caught and logged here.
                    try
                    {
                    thisCommand.CommandText = string.Format("SELECT * FROM [Sheet{0}$]", sheet_nbr);

                    SetAdapter();
                    thisAdapter.Fill(dsRet);
                    dsRet.Tables["Table"].TableName = tablename;
                    }
                    catch (Exception e)
                    {
                        WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                        WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
                    }
                }
            }
            catch (Exception e)
            {
                WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            //return
            DataTable dtRet = (dsRet.Tables.Count > 0) ?
                StripEmptyColumnAndRow(dsRet.Tables[0]) : null;

            ClearCommandAndAdapter(); 

            return dtRet;
        }
        /// <summary>
        /// Runs the query text as given, with no fallback. The result is named after the current
        /// file and trimmed like a sheet read, so a blank last row is dropped even from a query
        /// result. Null means the query failed.
        /// </summary>
        public DataTable GetDataTable(string sqlQuery)
        {
            DataSet dsRet = new DataSet();

            //Get the Data
            thisCommand.CommandText = sqlQuery;

            SetAdapter();
            try
            {
                thisAdapter.Fill(dsRet);
                dsRet.Tables["Table"].TableName = Path.GetFileNameWithoutExtension(thisDataFile);
            }
            catch (Exception e)
            {
                WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            //return
            DataTable dtRet = (dsRet.Tables.Count > 0) ? 
                StripEmptyColumnAndRow(dsRet.Tables[0]) : null;
            ClearCommandAndAdapter();

            return dtRet;
        }
        /// <summary>
        /// Returns the first row of the query result, or null when the query failed or returned no
        /// rows. Only the trailing F-column test is applied, through StripEmptyColumns, and the
        /// result table keeps the name Table.
        /// </summary>
        public DataRow GetFirstRow(string sqlQuery)
        {
            DataSet dsRet = new DataSet();

            //Get the Data
            thisCommand.CommandText = sqlQuery;

            SetAdapter();
            try
            {
                thisAdapter.Fill(dsRet);
            }
            catch (Exception e)
            {
                WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            //return
            DataRow drRet = (dsRet.Tables.Count > 0) ? 
                dsRet.Tables[0].Rows.Count > 0 ?
                StripEmptyColumns(dsRet.Tables[0].Rows[0]) : null
                : null;
            ClearCommandAndAdapter();

            return drRet;
        }

        /// <summary>
        /// Unlike Fill, ExecuteScalar needs an open connection, so it is opened here and closed in
        /// both the try and the finally. DBNull and a failed query both give null; failures are
        /// logged under the source Velsatro.Data.Excel.
        /// </summary>
        public object GetScalarValue(string sqlQuery)
        {
             //Get the Data
            object upval = null;

            //1. Create the Query
            thisCommand.CommandText = sqlQuery;
            try
            {
                //2. Open the connection and execute the query
                thisConnection.Open();
                upval = thisCommand.ExecuteScalar();

                //3. Close the connection
                thisConnection.Close();
            }
            catch (Exception e)
            {
                WriteToLog("Velsatro.Data.Excel", e.Message, EventLogEntryType.Error);
                WriteToLog("Velsatro.Data.Excel", thisCommand.CommandText, EventLogEntryType.Information);
            }
            finally
            {
                thisConnection.Close();
            }

            // Only the text is cleared, because this path never creates an adapter.
            thisCommand.CommandText = "";
            
            return (upval!=null && upval!=DBNull.Value)?upval:null;

        }
        /// <summary>
        /// Runs a statement on an explicitly opened connection and returns true when it completed,
        /// false when it threw. On failure the return inside catch skips the reset below, so the
        /// failed text stays on the command until the next call replaces it.
        /// </summary>
        public bool ExecuteNonQuery(string sqlCommand)
        {
             //1. Create the Query
            thisCommand.CommandText = sqlCommand;
            try
            {
                //2. Open the connection and execute the query
                thisConnection.Open();
                thisCommand.ExecuteNonQuery();

                //3. Close the connection
                thisConnection.Close();
            }
            catch (Exception e)
            {
                WriteToLog("Velsatro.Data", e.Message, EventLogEntryType.Error);
                WriteToLog("Velsatro.Data", thisCommand.CommandText, EventLogEntryType.Information);

                return false;
            }
            finally
            {
                thisConnection.Close();
            }

            thisCommand.CommandText = "";

            //return
            return true;
        }

        /// <summary>
        /// Excel falls to the default branch, so true becomes 1 and false becomes 0.
        /// </summary>
        public string ConvertBooleanToSqlString(bool forSql)
        {
            return Formatting.ConvertBooleanToSqlString(forSql, thisEngine);
        }
        /// <summary>
        /// For Excel only the text TRUE, in any letter case, gives true; a null string throws in
        /// ToUpper.
        /// </summary>
        public bool ConvertSqlStringToBoolean(string fromSql)
        {
            return Formatting.ConvertSqlStringToBoolean(fromSql, thisEngine);
        }
        /// <summary>
        /// Trims the text and wraps it in single quotes without checking or reformatting it.
        /// </summary>
        public string WrapDateStringForSql(string dateString)
        {
            return Formatting.WrapDateStringForSql(dateString, thisEngine);
        }
        /// <summary>
        /// slash is passed as false, so the result is always quoted yyyy-MM-dd HH:mm:ss, or
        /// yyyy-MM-dd without time, whatever the culture.
        /// </summary>
        public string WrapDateStringForSql(DateTime date, bool time)
        {
            return Formatting.WrapDateStringForSql(date, time, false, thisEngine);
        }
        /// <summary>
        /// With slash set and a current culture whose short date pattern starts with M, the date is
        /// written in that culture's short form instead of yyyy-MM-dd.
        /// </summary>
        public string WrapDateStringForSql(DateTime date, bool time, bool slash)
        {
            return Formatting.WrapDateStringForSql(date, time, slash, thisEngine);
        }
    
        /// <summary>
        /// Lists engine, folder, file and connection string on separate tab-indented lines.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DbDataExcel:\n\tDatabase Type: {0}\n\tDirectory Path: {1}\n\tFile: {2}\n\tConnection String: {3}", 
                this.DatabaseEngine.ToString(), this.DataFolder, this.DataFile, this.thisConnectionString);
        }
    }
}
