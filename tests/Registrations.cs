/*
 * Helpers that write registration lines to temporary files and parse them with RegistrationDAO,
 * build match databases from a script, and list stored rows as text. The assembly attribute runs
 * every test one at a time, since the Form1 tests change a machine-wide registry value and shared
 * settings.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImportToEZWS.Tests
{
    /// <summary>
    /// Registrations files and match databases for the tests. A match database is a SQLite file made
    /// from stubs/competitors.sql and reached through the stand-in driver, as the program reaches it.
    /// </summary>
    static class Registrations
    {
        /// <summary>
        /// Fifteen fields in file order; the same text is expected back from rows for a stored
        /// competitor.
        /// </summary>
        public const string good = "7,Ann,Lee,A,1234,Production,B,Y,N,N,Senior,3,Minor,N,Y";

        public static List<RegistrationVO> read(params string[] lines)
        {
            // Each call writes a new temporary file, which is not deleted afterwards.
            string fileName = Path.GetTempFileName();
            File.WriteAllLines(fileName, lines);
            return RegistrationDAO.readFileIntoRegistrationVOList(fileName);
        }

        public static string newMatchDatabase()
        {
            string dbFileName = Path.GetTempFileName();
            // The script path is relative to the working directory and runs as a single command.
            execute(dbFileName, File.ReadAllText("competitors.sql"));
            return dbFileName;
        }

        public static void execute(string dbFileName, string sql)
        {
            using (OdbcConnection connection = open(dbFileName))
            {
                new OdbcCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Every row of competitors, ordered by competitor_no, each column as text.
        /// </summary>
        public static List<string> rows(string dbFileName)
        {
            List<string> rows = new List<string>();
            // Each call opens its own connection, closed when the using block ends.
            using (OdbcConnection connection = open(dbFileName))
            using (OdbcDataReader reader = new OdbcCommand("select * from competitors order by competitor_no", connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    string[] columns = new string[reader.FieldCount];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        // ToString turns numbers into digits and DBNull into an empty string,
                        // matching the layout of good.
                        columns[i] = reader.GetValue(i).ToString();
                    }
                    rows.Add(string.Join(",", columns));
                }
            }
            return rows;
        }

        static OdbcConnection open(string dbFileName)
        {
            // The caller owns the returned open connection and must dispose it.
            OdbcConnection connection = new OdbcConnection("Driver={Adaptive Server Anywhere 9.0};DBF=" + dbFileName + ";");
            connection.Open();
            return connection;
        }
    }
}
