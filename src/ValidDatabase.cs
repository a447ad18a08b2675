using System;
using System.Data.OleDb;

namespace SMSClient
{
    /// <summary>
    /// Checks that a database holds every table that the program reads.
    /// </summary>
    public class ValidDatabase
    {
        private static readonly string[] tables = { "GroupSMSList", "GroupSMSStates", "SimpleSMSList",
            "SimpleSMSStates", "ReceivedSMSList", "Recipients", "Events", "EventUsers", "Users" };

        /// <summary>
        /// True when the connection opens and each table can be read. The connection is left closed.
        /// </summary>
        public static bool Validate(OleDbConnection connection)
        {
            bool valid = false;
            try
            {
                connection.Open();
                foreach (string table in tables)
                    new OleDbCommand("SELECT * FROM " + table, connection).ExecuteReader().Read();
                valid = true;
            }
            catch (OleDbException o_e)
            {
                ErrorLog.Add(57, o_e);
            }
            catch (Exception e)
            {
                ErrorLog.Add(17, e.Message);
            }
            connection.Close();
            return valid;
        }
    }
}
