/*
 * Turns a comma-separated registration file into value objects and writes them into a competitors
 * table over ODBC. Parsing does not throw on short or non-numeric lines; it flags those rows
 * incomplete and still returns them so the caller can show them. The import opens one connection
 * and one transaction. It reuses a single parameterized insert for every complete row, reports
 * progress once per row whatever its state, and commits only after the loop.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;

namespace ImportToEZWS
{
    /// <summary>
    /// Takes no arguments; importWithProgress invokes it once after each registration, so the
    /// caller counts steps itself.
    /// </summary>
    public delegate void ProgressCallback();

    /// <summary>
    /// Only the static methods do any work; an instance carries no state.
    /// </summary>
    public class RegistrationDAO
    {
        public RegistrationDAO ()
        {
        }

        /// <summary>
        /// Each line is split on every comma with no quote handling, so a usable line needs at
        /// least 15 fields; anything past the fifteenth is ignored.
        /// </summary>
        public static List<RegistrationVO> readFileIntoRegistrationVOList(string fileName)
        {
            List<RegistrationVO> voList = new List<RegistrationVO>();
            using (StreamReader sr = new StreamReader(fileName))
            {
                String line;
                // A blank line splits to one empty field, and Convert.ToInt32 of that throws
                // FormatException, so it becomes an incomplete row. A text header line fails the
                // same way at column 0.
                while ((line = sr.ReadLine()) != null)
                {
                    String[] columns = line.Split(new char[] {','});
                    RegistrationVO vo = new RegistrationVO();
                    try
                    {
                        // Fields are assigned in order, so a failure partway leaves the earlier
                        // ones set. A 12-field line fills everything through squadNum, then
                        // columns[12] throws and the row stays incomplete.
                        vo.competitorNum = Convert.ToInt32(columns[0]);
                        vo.firstName = columns[1];
                        vo.lastName = columns[2];

                        vo.uspsaPrefix = columns[3];
                        vo.uspsaSuffix = columns[4];
                        vo.division = columns[5];
                        vo.classification = columns[6];
                        vo.female = columns[7];
                        vo.military = columns[8];
                        vo.law = columns[9];
                        vo.age = columns[10];
                        vo.squadNum = Convert.ToInt32(columns[11]);
                        vo.powerFactor = columns[12];
                        vo.reEntry = columns[13];
                        vo.paysFee = columns[14];
                        // Set last, so it is true only when all 15 reads succeeded.
                        vo.complete = true;
                    }
                    catch (IndexOutOfRangeException e)
                    {
                        vo.complete = false;
                        Console.Error.WriteLine(e.Message);
                    }
                    catch (FormatException e)
                    {
                        vo.complete = false;
                        Console.Error.WriteLine(e.Message);
                    }
                    // Every line yields exactly one entry, whether complete or not, so the list
                    // count equals the line count that Form1 uses as the progress maximum.
                    voList.Add(vo);
                }
            }
            return voList;
        }


        /// <summary>
        /// dbFileName is the database file to open. The engine executable is located under the
        /// saved base path, and both are placed into the connection string as given.
        /// </summary>
        public static void importWithProgress(List<RegistrationVO> registrations, string dbFileName, ProgressCallback progressCallback)
        {
            string driver = "Driver={Adaptive Server Anywhere 9.0};";
            string start = "START=" + Properties.Settings.Default.baseEZWSPath + "\\rteng9.exe;";
            string uid = "UID=dba;";
            string pwd = "PWD=sql;";
            string dbf = "DBF=" + dbFileName + ";";

            string connectionString = driver + start + dbf + uid + pwd;

            // ODBC binds ? markers by position, so the parameters added below must stay in this
            // exact column order; their names serve only as lookup keys for setting values.
            string insertCommand = @"insert into competitors ( competitor_no
                                                           , first_name
                                                           , last_name
                                                           , uspsa_prefix
                                                           , uspsa_suffix
                                                           , division
                                                           , class
                                                           , female
                                                           , military
                                                           , law
                                                           , age
                                                           , squad_no
                                                           , power_factor
                                                           , reentry
                                                           , pays_fee
                                                           )
                                                    values ( ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           , ?
                                                           );";

            // Disposing the connection at the end of the block also applies when an insert throws.
            using (OdbcConnection connection = new OdbcConnection(connectionString))
            {
                OdbcCommand insertOdbcCommand = null;
                OdbcTransaction trans = null;

                connection.Open();
                // One transaction covers the whole import, so nothing is committed unless every
                // insert succeeds.
                trans = connection.BeginTransaction();

                insertOdbcCommand = new OdbcCommand(insertCommand, connection, trans);
                // Parameters are created once and only their values change per row; the two Int
                // types match the integer properties competitorNum and squadNum.
                insertOdbcCommand.Parameters.AddRange(
                        new OdbcParameter[]
                        {
                            new OdbcParameter(":competitor_no",OdbcType.Int),
                            new OdbcParameter(":first_name", OdbcType.VarChar),
                            new OdbcParameter(":last_name", OdbcType.VarChar),
                            new OdbcParameter(":uspsa_prefix", OdbcType.VarChar),
                            new OdbcParameter(":uspsa_suffix", OdbcType.VarChar),
                            new OdbcParameter(":division", OdbcType.VarChar),
                            new OdbcParameter(":class", OdbcType.VarChar),
                            new OdbcParameter(":female", OdbcType.VarChar),
                            new OdbcParameter(":military", OdbcType.VarChar),
                            new OdbcParameter(":law", OdbcType.VarChar),
                            new OdbcParameter(":age", OdbcType.VarChar),
                            new OdbcParameter(":squad_no", OdbcType.Int),
                            new OdbcParameter(":power_factor", OdbcType.VarChar),
                            new OdbcParameter(":reentry", OdbcType.VarChar),
                            new OdbcParameter(":pays_fee", OdbcType.VarChar)
                        }
                );

                foreach (RegistrationVO reg in registrations)
                {
                    // Incomplete rows are skipped for the insert but still reach the progress
                    // callback below.
                    if (reg.complete)
                    {
                        insertOdbcCommand.Parameters[":competitor_no"].Value = reg.competitorNum;
                        insertOdbcCommand.Parameters[":first_name"].Value = reg.firstName;
                        insertOdbcCommand.Parameters[":last_name"].Value = reg.lastName;
                        insertOdbcCommand.Parameters[":uspsa_prefix"].Value = reg.uspsaPrefix;
                        insertOdbcCommand.Parameters[":uspsa_suffix"].Value = reg.uspsaSuffix;
                        insertOdbcCommand.Parameters[":division"].Value = reg.division;
                        insertOdbcCommand.Parameters[":class"].Value = reg.classification;
                        insertOdbcCommand.Parameters[":female"].Value = reg.female;
                        insertOdbcCommand.Parameters[":military"].Value = reg.military;
                        insertOdbcCommand.Parameters[":law"].Value = reg.law;
                        insertOdbcCommand.Parameters[":age"].Value = reg.age;
                        insertOdbcCommand.Parameters[":squad_no"].Value = reg.squadNum;
                        insertOdbcCommand.Parameters[":power_factor"].Value = reg.powerFactor;
                        insertOdbcCommand.Parameters[":reentry"].Value = reg.reEntry;
                        insertOdbcCommand.Parameters[":pays_fee"].Value = reg.paysFee;
                        insertOdbcCommand.ExecuteNonQuery();
                    }
                    progressCallback();
                }
                // Reached only if no ExecuteNonQuery threw; an exception leaves the loop before
                // this commit.
                trans.Commit();
            }
        }
    }
}
