/*
 * Integration tests that run DbData against a live MySQL-family database over ODBC, and tests that
 * check the SQL literals produced by Formatting. Each database test calls Open, which drops and
 * recreates its own table with three known rows, so every test starts from a fixed state and no
 * two tests share a table. Names reads a table back in id order so whole contents can be compared
 * as one array. The WriteData tests cover updating and inserting by primary key, creating a
 * missing table, round-tripping byte arrays and refusing a table without a key. The last two tests
 * only format values and statements.
 */
using System;
using System.Data;
using System.Linq;
using Velsatro.Data;
using Xunit;

namespace StorageCommander.Tests
{
    // Needs .ci/run's 012 set-up: MariaDB on 127.0.0.1 with database, user and password "velsatro",
    // and the MariaDB ODBC driver registered as "MySQL ODBC 5.1 Driver" (odbcinst.ini and Mono's registry).
    public class DbDataTests
    {
        /// <summary>
        /// ConnStr holds the same parts as one ODBC string, so the two DbData constructors are
        /// tested against the same database.
        /// </summary>
        const string Server = "127.0.0.1", Database = "velsatro", User = "velsatro", Password = "velsatro";
        const string ConnStr = "Driver=MySQL ODBC 5.1 Driver;Server=127.0.0.1;Database=velsatro;User=velsatro;Password=velsatro;";

        /// <summary>
        /// Gives a DbData over a new table holding ids 1, 2 and 3 named A101, A102 and A103. The
        /// DROP result is not asserted because the table may not exist yet, but CREATE and INSERT
        /// must both report true. The caller disposes the returned object.
        /// </summary>
        static DbData Open(string table)
        {
            var db = new DbData(DatabaseEngineType.MySQL, Server, Database, User, Password);
            db.ExecuteNonQuery("DROP TABLE IF EXISTS " + table);
            Assert.True(db.ExecuteNonQuery("CREATE TABLE " + table + " (id INTEGER, name VARCHAR(20))"));
            Assert.True(db.ExecuteNonQuery("INSERT INTO " + table + " VALUES (1, 'A101'), (2, 'A102'), (3, 'A103')"));
            return db;
        }

        /// <summary>
        /// The ORDER BY id makes each array position match an id. The string cast needs a non-null
        /// name, and the table must have rows, because GetDataTable returns null for an empty
        /// result (see the test below).
        /// </summary>
        static string[] Names(DbData db, string table) =>
            db.GetDataTable("SELECT name FROM " + table + " ORDER BY id").Rows.Cast<DataRow>().Select(r => (string)r["name"]).ToArray();

        [Fact]
        public void RunsStatementsAndReadsBack()
        {
            // Only the table set-up is wanted here, so that connection is disposed at once and the
            // test goes on through the connection-string constructor.
            Open("t012_query").Dispose();
            using (var db = new DbData(DatabaseEngineType.MySQL, ConnStr))
            {
                Assert.True(db.ExecuteNonQuery("UPDATE t012_query SET name = 'B102' WHERE id = 2"));
                // A statement on a missing table reports false instead of throwing.
                Assert.False(db.ExecuteNonQuery("UPDATE t012_missing SET name = 'x'"));
                // COUNT(*) comes back as whatever integer type the driver picks, so it is
                // converted to long before comparing. The update changed a value, so the count
                // stays 3.
                Assert.Equal(3L, Convert.ToInt64(db.GetScalarValue("SELECT COUNT(*) FROM t012_query")));
                Assert.Equal(new[] { "A101", "B102", "A103" }, Names(db, "t012_query"));
                Assert.Equal("B102", db.GetFirstRow("SELECT name FROM t012_query WHERE id = 2")["name"]);
                // A query with no matching row yields null, not an empty DataTable.
                Assert.Null(db.GetDataTable("SELECT name FROM t012_query WHERE id = 9"));
                // ToString must not show the password from the connection string.
                Assert.DoesNotContain("Password=velsatro", db.ToString());
            }
        }

        [Fact]
        public void WriteDataUpdatesExistingKeysAndInsertsNewOnes()
        {
            using (var db = Open("t012_write"))
            {
                var tbl = new DataTable("t012_write");
                tbl.Columns.Add("id", typeof(int));
                tbl.Columns.Add("name", typeof(string));
                tbl.PrimaryKey = new[] { tbl.Columns["id"] };
                // Id 2 already exists in the database and id 4 does not, so WriteData has to
                // update one row and insert the other, leaving ids 1 and 3 as they were.
                tbl.Rows.Add(2, "B202");
                tbl.Rows.Add(4, "C404");

                db.WriteData(tbl);

                Assert.Equal(new[] { "A101", "B202", "A103", "C404" }, Names(db, "t012_write"));

                // This name is longer than the 20 characters of VARCHAR(20), so the database
                // refuses it, and the ODBC exception reaches the caller instead of becoming a
                // return value.
                tbl.Rows.Add(5, "D505-longer-than-twenty");
                Assert.Throws<System.Data.Odbc.OdbcException>(() => db.WriteData(tbl));
            }
        }

        [Fact]
        public void WriteDataCreatesAMissingTable()
        {
            using (var db = new DbData(DatabaseEngineType.MySQL, Server, Database, User, Password))
            {
                // The table is dropped, not created, so WriteData must build it from the
                // DataTable's columns, including a binary column for the byte[] column.
                db.ExecuteNonQuery("DROP TABLE IF EXISTS t012_new");
                var tbl = new DataTable("t012_new");
                tbl.Columns.Add("id", typeof(int));
                tbl.Columns.Add("name", typeof(string));
                tbl.Columns.Add("data", typeof(byte[]));
                tbl.PrimaryKey = new[] { tbl.Columns["id"] };
                // A zero byte and 0xFF at the ends of the value show the binary data is stored
                // without being cut off or changed.
                tbl.Rows.Add(1, "A101", new byte[] { 0, 0x27, 0xFF });

                db.WriteData(tbl);

                Assert.Equal(new[] { "A101" }, Names(db, "t012_new"));
                Assert.Equal(new byte[] { 0, 0x27, 0xFF }, (byte[])db.GetFirstRow("SELECT data FROM t012_new")["data"]);

                // The second write hits an existing key, so the update path must also write binary
                // data. The new value is shorter than the old one, which shows the old value is
                // replaced whole.
                tbl.Rows[0]["data"] = new byte[] { 0xFE, 0 };
                db.WriteData(tbl);
                Assert.Equal(new byte[] { 0xFE, 0 }, (byte[])db.GetFirstRow("SELECT data FROM t012_new")["data"]);
            }
        }

        [Fact]
        public void WriteDataRefusesATableWithoutAKey()
        {
            using (var db = Open("t012_nokey"))
            {
                var tbl = new DataTable("t012_nokey");
                tbl.Columns.Add("id", typeof(int));
                tbl.Columns.Add("name", typeof(string));
                tbl.Rows.Add(4, "A104");

                // With no PrimaryKey, WriteData cannot tell an update from an insert and throws
                // DataException. The next check shows nothing was written, not even id 4.
                Assert.Throws<DataException>(() => db.WriteData(tbl));

                Assert.Equal(new[] { "A101", "A102", "A103" }, Names(db, "t012_nokey"));
            }
        }

        [Fact]
        public void FormatsSqlLiteralsPerEngine()
        {
            var g = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            var d = new DateTime(2024, 3, 5, 14, 30, 0);

            // A null value means no value given and becomes DEFAULT in an INSERT, while DBNull
            // becomes an explicit NULL.
            Assert.Equal("DEFAULT", Formatting.GetSqlString("x", null, SqlStatementType.Insert, DatabaseEngineType.MySQL));
            Assert.Equal("NULL", Formatting.GetSqlString("x", DBNull.Value, SqlStatementType.Update, DatabaseEngineType.MySQL));
            Assert.Equal("'{0f8fad5b-d9cb-469f-a165-70867728950e}'", Formatting.GetSqlString("x", g, SqlStatementType.Select, DatabaseEngineType.SQL));
            // Guid.Empty and DateTime.MinValue also count as no value in an INSERT.
            Assert.Equal("DEFAULT", Formatting.GetSqlString("x", Guid.Empty, SqlStatementType.Insert, DatabaseEngineType.SQL));
            // Booleans follow each engine: true is -1 for MSAccess and 1 for MySQL.
            Assert.Equal("-1", Formatting.GetSqlString("x", true, SqlStatementType.Select, DatabaseEngineType.MSAccess));
            Assert.Equal("1", Formatting.GetSqlString("x", true, SqlStatementType.Select, DatabaseEngineType.MySQL));
            Assert.Equal("DEFAULT", Formatting.GetSqlString("x", DateTime.MinValue, SqlStatementType.Insert, DatabaseEngineType.SQL));
            // Outside an INSERT, DateTime.MinValue is raised to 1753-01-01 for the SQL engine
            // instead of being written as year 1.
            Assert.Equal("'1753-01-01 00:00:00'", Formatting.GetSqlString("x", DateTime.MinValue, SqlStatementType.Select, DatabaseEngineType.SQL));
            // Dates are wrapped per engine: braces for FoxPro, hashes for MSAccess and quotes for
            // MySQL. WrapDateStringForSql's second argument chooses whether the time part is kept.
            Assert.Equal("{2024-03-05 14:30:00}", Formatting.GetSqlString("x", d, SqlStatementType.Select, DatabaseEngineType.FoxPro));
            Assert.Equal("#2024-03-05 14:30:00#", Formatting.WrapDateStringForSql(d, true, false, DatabaseEngineType.MSAccess));
            Assert.Equal("'2024-03-05'", Formatting.WrapDateStringForSql(d, false, false, DatabaseEngineType.MySQL));
            // A single quote inside a string is doubled, so the name stays one literal.
            Assert.Equal("'O''Brien'", Formatting.GetSqlString("x", "O'Brien", SqlStatementType.Select, DatabaseEngineType.MySQL));
            // A byte array becomes an unquoted hex literal with a 0x prefix, two digits per byte.
            Assert.Equal("0x00FF", Formatting.GetSqlString("x", new byte[] { 0, 0xFF }, SqlStatementType.Insert, DatabaseEngineType.SQL));

            var tbl = new DataTable("units");
            tbl.Columns.Add("id", typeof(int));
            tbl.Columns.Add("name", typeof(string));
            tbl.PrimaryKey = new[] { tbl.Columns["id"] };
            var row = tbl.Rows.Add(2, "O'Brien");
            using (var db = new DbData(DatabaseEngineType.MySQL, ConnStr))
            {
                // The INSERT lists the columns in table order. The UPDATE sets only the non-key
                // columns and matches each key column in its WHERE clause, using the same quote
                // doubling.
                Assert.Equal("INSERT INTO units (id, name) VALUES (2, 'O''Brien')", db.CreateInsertStatement(row));
                Assert.Equal("UPDATE units SET name='O''Brien' WHERE ((id)=(2))", db.CreateUpdateStatement(row));
            }
        }

        [Fact]
        public void FormatsADoubleWithAPointUnderACommaCulture()
        {
            // Under de-DE, 1.5 would print as 1,5. The literal must still use a point, and the
            // finally block puts the old culture back so later tests on this thread are not
            // affected.
            var saved = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Assert.Equal("'1.5'", Formatting.GetSqlString("x", 1.5, SqlStatementType.Insert, DatabaseEngineType.MySQL)); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = saved; }
        }
    }
}
