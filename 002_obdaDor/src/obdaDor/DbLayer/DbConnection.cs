namespace obdaDor.DbLayer
{
    /// <summary>
    /// Podaci za spajanje na bazu: provider i gotov connection string.
    /// </summary>
    public class DbConnection
    {
        private DataProvider _dataProvider;
        private string _connectionString = "";
        /// <summary>
        /// Only the server/database constructor sets this; Open uses it for the USE statement.
        /// </summary>
        private string _database;

        /// <summary>
        /// SQL Server: connection string se slaže od servera, baze i korisnika (bez korisnika Windows autentikacija).
        /// </summary>
        public DbConnection(DataProvider pDataProvider, string pServer, string pDatabase, string pUser, string pPassword)
        {
            _dataProvider = pDataProvider;
            _database = pDatabase;
            // Without a user, Windows authentication is used and pPassword is ignored.
            _connectionString = "Data Source=" + pServer + ";Initial Catalog=" + pDatabase + ";"
                + (string.IsNullOrEmpty(pUser) ? "Integrated Security=SSPI;" : "User ID=" + pUser + ";Password=" + pPassword + ";");
        }

        /// <summary>
        /// Connection string kakav je zadan (OLEDB, ODBC).
        /// </summary>
        public DbConnection(DataProvider pDataProvider, string pConnectionString)
        {
            // _database stays null, since only the SQL Server constructor sets it.
            _dataProvider = pDataProvider;
            _connectionString = pConnectionString;
        }

        public DataProvider DataProvider { get { return _dataProvider; } }
        public string ConnectionString { get { return _connectionString; } }
        public string Database { get { return _database; } }
    }
}
