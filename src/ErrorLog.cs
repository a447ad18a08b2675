using System;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace SMSClient
{
    /// <summary>
    /// Appends each error that the program catches to ErrorLog.txt in the program's folder, one line
    /// each: time, code and message.
    /// </summary>
    public class ErrorLog
    {
        public static void Add(int code, string message)
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ErrorLog.txt");
            File.AppendAllText(path, String.Format("{0}\t{1}\t{2}{3}", DateTime.Now, code, message, Environment.NewLine));
        }

        public static void Add(int code, OleDbException e)
        {
            Add(code, e.Message);
        }
    }
}
