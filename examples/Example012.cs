using System;
using System.Data;
using Velsatro.Data;

namespace Examples
{
    // 012: connects to a MySQL/MariaDB database with the connection string given, writes two units into
    // table units012 (made if missing, emptied first) and prints the table back.
    static class Example012
    {
        public static int Run(string[] args)
        {
            using (var db = new DbData(DatabaseEngineType.MySQL, args[0]))
            {
                db.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS units012 (id INTEGER PRIMARY KEY, unit VARCHAR(20), rent DECIMAL(10, 2))");
                db.DeleteAllRowsFrom("units012");

                var tbl = new DataTable("units012");
                tbl.Columns.Add("id", typeof(int));
                tbl.Columns.Add("unit", typeof(string));
                tbl.Columns.Add("rent", typeof(decimal));
                tbl.Rows.Add(1, "A101", 45.5m);
                tbl.Rows.Add(2, "B202", 89m);
                foreach (DataRow row in tbl.Rows)
                    if (!db.ExecuteNonQuery(db.CreateInsertStatement(row))) return 1;

                var back = db.GetDataTable("SELECT id, unit, rent FROM units012 ORDER BY id");
                if (back == null) return 1;
                foreach (DataRow row in back.Rows)
                    Console.WriteLine("{0}\t{1}\t{2}", row["id"], row["unit"], row["rent"]);
            }
            return 0;
        }
    }
}
