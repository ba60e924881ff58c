/*
 * Carries a SqlException's message and inner exception together with the DbConnection and
 * DbCommand in use, and describes a command as a mutable set of type, query text, timeout and
 * parameter list; neither type runs anything itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace obdaDor.DbLayer
{
    public class CustomSqlException : Exception
    {
        DbConnection _connection;
        DbCommand _command;

        /// <summary>
        /// These two constructors leave Connection and Command null until set through the
        /// properties.
        /// </summary>
        public CustomSqlException() { }
        public CustomSqlException(string pMessage) : base(pMessage) { }
        /// <summary>
        /// pEx is dereferenced for its message, so it must not be null.
        /// </summary>
        public CustomSqlException(SqlException pEx, DbConnection pConnection, DbCommand pCommand) : base(pEx.Message, pEx)
        {
            _connection = pConnection;
            _command = pCommand;
        }
        public DbConnection Connection { get { return _connection; } set { _connection = value;} }
        public DbCommand Command { get { return _command; } set { _command = value; } }
    }

    public class DbCommand
    {
        CommandType _type = CommandType.Text;
        string _query = "";
        int _timeout;
        List<DbParameter> _params;

        /// <summary>
        /// Keeps the field defaults: Text, an empty query, a timeout of 0 and null Params.
        /// </summary>
        public DbCommand() { }

        public DbCommand(CommandType pType, string pQuery, int pTimeout, List<DbParameter> pParams)
        {
            Type = pType;
            Query = pQuery;
            Timeout = pTimeout;
            Params = pParams;
        }
        

        public CommandType Type { get { return _type; } set { _type = value; } }
        public string Query { get { return _query; } set { _query = value; } }
        public int Timeout { get { return _timeout; } set { _timeout = value; } }
        public List<DbParameter> Params { get { return _params; } set { _params = value; } }

    }
}
