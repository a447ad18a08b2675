// Stand-in for System.Data.OleDb on Mono, whose OleDb classes throw NotImplementedException.
// The Jet connection string's Data Source is opened as a SQLite file through Mono.Data.Sqlite.
// It holds only the members that SMSClient calls; every database error is an OleDbException.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : DbException
    {
        public OleDbException(Exception inner)
            : base(inner.Message, inner)
        {
        }
    }

    /// <summary>
    /// Unlike the real class, this is neither a DbConnection nor IDisposable, so it cannot be used
    /// in a using block.
    /// </summary>
    public class OleDbConnection
    {
        internal SqliteConnection sqliteConnection = new SqliteConnection();
        // Readers left open by their callers are closed with the connection, as OLE DB does.
        private ArrayList openReaders = new ArrayList();

        public string ConnectionString { get; set; }

        public void Open()
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = ConnectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = (string)jet["Data Source"];
            // Jet does not create a missing database file, it fails.
            sqlite.FailIfMissing = true;
            try
            {
                sqliteConnection.ConnectionString = sqlite.ToString();
                sqliteConnection.Open();
            }
            catch (DbException e)
            {
                throw new OleDbException(e);
            }
        }

        public void Close()
        {
            foreach (OleDbDataReader reader in openReaders)
                reader.sqliteReader.Close();
            openReaders.Clear();
            sqliteConnection.Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(sqliteConnection.BeginTransaction());
        }

        internal OleDbDataReader AddReader(SqliteDataReader sqliteReader)
        {
            OleDbDataReader reader = new OleDbDataReader(sqliteReader);
            openReaders.Add(reader);
            return reader;
        }
    }

    public class OleDbTransaction
    {
        internal SqliteTransaction sqliteTransaction;

        internal OleDbTransaction(SqliteTransaction sqliteTransaction)
        {
            this.sqliteTransaction = sqliteTransaction;
        }

        public void Commit()
        {
            sqliteTransaction.Commit();
        }

        public void Rollback()
        {
            sqliteTransaction.Rollback();
        }
    }

    public class OleDbParameterCollection
    {
        // OLE DB binds parameters by position to the '?' marks, whatever their names.
        internal ArrayList values = new ArrayList();

        /// <summary>
        /// Returns nothing here, while the real AddWithValue returns the added OleDbParameter. The
        /// name is dropped, which matches OLE DB's binding by position.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }
    }

    public class OleDbCommand
    {
        private OleDbConnection connection;
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            try
            {
                return connection.AddReader(createSqliteCommand().ExecuteReader());
            }
            catch (DbException e)
            {
                throw new OleDbException(e);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return createSqliteCommand().ExecuteNonQuery();
            }
            catch (DbException e)
            {
                throw new OleDbException(e);
            }
        }

        // Made when it runs, so that a command created before Open runs on the open connection.
        private SqliteCommand createSqliteCommand()
        {
            SqliteCommand command = connection.sqliteConnection.CreateCommand();
            command.CommandText = CommandText;
            // The real OleDbCommand throws when its connection has a pending transaction and
            // Transaction is unset. This stub has no such check, so the command simply runs on the
            // SQLite connection.
            if (Transaction != null)
                command.Transaction = Transaction.sqliteTransaction;
            foreach (object value in parameters.values)
                command.Parameters.Add(new SqliteParameter(null, value));
            return command;
        }
    }

    /// <summary>
    /// Unlike the real OleDbDataReader, this has no Close or Dispose. A reader ends only when its
    /// connection is closed.
    /// </summary>
    public class OleDbDataReader
    {
        internal SqliteDataReader sqliteReader;

        internal OleDbDataReader(SqliteDataReader sqliteReader)
        {
            this.sqliteReader = sqliteReader;
        }

        public bool Read()
        {
            try
            {
                return sqliteReader.Read();
            }
            catch (DbException e)
            {
                throw new OleDbException(e);
            }
        }

        public int GetOrdinal(string name)
        {
            return sqliteReader.GetOrdinal(name);
        }

        public int GetInt32(int ordinal)
        {
            return sqliteReader.GetInt32(ordinal);
        }

        public string GetString(int ordinal)
        {
            return sqliteReader.GetString(ordinal);
        }

        public object GetValue(int ordinal)
        {
            return sqliteReader.GetValue(ordinal);
        }
    }
}
