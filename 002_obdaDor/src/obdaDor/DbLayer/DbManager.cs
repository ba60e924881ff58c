using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace obdaDor.DbLayer
{
    public class DBManager
    {
        #region --- Variables & Objects declaration ---

        private DbConnection _connection;
        private int _connectionTimeout = -1;
        private IDbConnection _dbConnection;
        private IDbCommand _dbCommand;
        private IDataReader _dataReader;
        private IDataParameter[] _dbParameters;
        private IDbTransaction _idbTransaction;
        private IDbDataAdapter _dataAdapter;

        #endregion

        #region --- Constructors declarations ---

        private DBManager(DbConnection pConnection, int pConnectionTimeout = -1)
        {
            _connection = pConnection;
            _connectionTimeout = pConnectionTimeout;
        }

        #endregion

        #region --- Properties ---

        /// <summary>
        /// returns the internal data reader
        /// </summary>
        public IDataReader DataReader
        {
            get { return _dataReader; }
        }

        /// <summary>
        /// returns the internal command
        /// </summary>
        public IDbCommand Command
        {
            get { return _dbCommand; }
        }

        /// <summary>
        /// returns the internal data adapter
        /// </summary>
        public IDbDataAdapter DataAdapter
        {
            get { return _dataAdapter; }
        }

        /// <summary>
        /// returns the internal transaction
        /// </summary>
        public IDbTransaction Transaction
        {
            get { return _idbTransaction; }
        }


        /// <summary>
        /// Gets the db connection
        /// </summary>
        public DbConnection Connection
        {
            get { return _connection; }
        }

        #endregion

        #region Common

        public static DBManager GetInstance(DbConnection pConnection, int pConnectionTimeout = -1)
        {
            return new DBManager(pConnection, pConnectionTimeout);
        }

        /// <summary>
        /// opens a connection on the underlying db
        /// </summary>
        /// <param name="pBeginTransaction">specifies if it should open a transaction rellated to that connection</param>
        public void Open(bool pBeginTransaction = false)
        {
            try
            {
                if (_dbConnection != null)
                {
                    Close();
                }
                _dbConnection = DBManagerFactory.GetConnection(Connection.DataProvider);
                _dbConnection.ConnectionString = Connection.ConnectionString;
                if (_dbConnection.State != ConnectionState.Open)
                {
                    _dbConnection.Open();
                }
                _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
                if (pBeginTransaction)
                {
                    _idbTransaction = _dbConnection.BeginTransaction();
                }

                //Use Database
                if (Connection.DataProvider == DataProvider.SQLSERVER)
                {
                    ExecuteNonQuery(CommandType.Text, "USE [" + (Connection.Database ?? "").Replace("]", "]]") + "];");
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
        }

        /// <summary>
        /// closes a previously opened connection on the underlying db 
        /// </summary>
        public void Close()
        {
            try
            {
                if (_idbTransaction != null)
                {
                    if (_idbTransaction.Connection != null)
                    {
                        _idbTransaction.Commit();
                        _idbTransaction.Dispose();
                    }
                }

                if (_dbConnection != null && _dbConnection.State != ConnectionState.Closed)
                {
                    _dbConnection.Close();
                }

                if (_dataReader != null)
                {
                    _dataReader.Close();
                }

                //Re assign objects to null for Garbage collector
                _dbCommand = null;
                _dbConnection = null;
                _dbParameters = null;
                _idbTransaction = null;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
        }

        #endregion

        #region Parameters Management

        /// <summary>
        /// Creates the list of dbParameters to be used on queries execution. The parameters passed is fixed and cannot be modified later on execution.
        /// </summary>
        /// <param name="pNumParams">Specifies the number of parameters to use</param>
        public void CreateParameters(int pNumParams)
        {
            _dbParameters = new IDataParameter[pNumParams];
            //Sets the dbparameter list related to the data provider used on the dbConnection
            _dbParameters = DBManagerFactory.GetParameters(Connection.DataProvider, pNumParams);
        }

        /// <summary>
        /// Creates the list of dbParameters to be used on queries execution. The parameters passed is dinamic and can be modified on each execution by passing the parameters on the correct order.
        /// </summary>
        public void CreateParameters()
        {
            _dbParameters = new IDataParameter[0];
        }

        /// <summary>
        /// Adds a new Parameter declaration to the list of dbParameters. It is necessary to specify the index of the parameter to create.
        /// </summary>
        /// <param name="pIndex">The index positiong a pointer to the correct element of the dbParameter list.</param>
        /// <param name="pParamName">The name of the parameter.</param> 
        /// <param name="pObjectValue">The content of the parameter.</param> 
        /// <param name="pRowVersion">Specifies whether to use the original or de default value of the parameter. Default to Current.</param>
        /// <param name="pParamDirection">Specifies the type of parameter. Can be Input, InputOutput or output. Default to Input.</param>
        public void AddParameter(int pIndex, string pParamName, object pObjectValue, DataRowVersion pRowVersion = DataRowVersion.Current, ParameterDirection pParamDirection = ParameterDirection.Input)
        {
            if (pIndex - 1 < _dbParameters.Length)
            {
                _dbParameters[pIndex - 1].ParameterName = pParamName;
                _dbParameters[pIndex - 1].Value = pObjectValue;
                _dbParameters[pIndex - 1].SourceVersion = pRowVersion;
                _dbParameters[pIndex - 1].Direction = pParamDirection;
            }
        }

        /// <summary>
        /// Adds a new Parameter declaration to the list of dbParameters. The parameters are being added on the same order as declared.
        /// </summary>
        /// <param name="pParamName">The name of the parameter.</param> 
        /// <param name="pObjectValue">The content of the parameter.</param> 
        /// <param name="pRowVersion">Specifies whether to use the original or de default value of the parameter. Default to Current.</param>
        /// <param name="pParamDirection">Specifies the type of parameter. Can be Input, InputOutput or output. Default to Input.</param>
        public void AddParameter(string pParamName, object pObjectValue, DataRowVersion pRowVersion = DataRowVersion.Current, ParameterDirection pParamDirection = ParameterDirection.Input)
        {
            if (_dbParameters == null)
            {
                _dbParameters = new IDataParameter[0];
            }
            Array.Resize(ref _dbParameters, _dbParameters.Length + 1);
            _dbParameters[_dbParameters.Length - 1] = DBManagerFactory.GetParameter(Connection.DataProvider);
            _dbParameters[_dbParameters.Length - 1].ParameterName = pParamName;
            _dbParameters[_dbParameters.Length - 1].Value = pObjectValue;
            _dbParameters[_dbParameters.Length - 1].SourceVersion = pRowVersion;
            _dbParameters[_dbParameters.Length - 1].Direction = pParamDirection;
        }

        /// <summary>
        /// Overloaded with dictionary of parameters
        /// </summary>
        /// <param name="pParams">Dictionary of parameters</param>
        public void SetParameters(Dictionary<string, object> pParams)
        {
            _dbParameters = null;
            if (pParams == null || pParams.Count <= 0)
            {
                return;
            }
            int paramIndex = 1;
            CreateParameters(pParams.Count);
            foreach (KeyValuePair<string, object> parameter in pParams)
            {
                AddParameter(paramIndex++, parameter.Key, parameter.Value, DataRowVersion.Current);
            }
        }

        /// <summary>
        /// Overloaded with List of DbParameters
        /// </summary>
        /// <param name="pParams">List of DbParameters</param>
        public void SetParameters(List<DbParameter> pParams)
        {
            _dbParameters = null;
            if (pParams == null || pParams.Count <= 0)
            {
                return;
            }
            int paramIndex = 1;
            CreateParameters(pParams.Count);
            foreach (DbParameter parameter in pParams)
            {
                AddParameter(paramIndex++, parameter.Name, parameter.Value, parameter.RowVersion);
            }
        }

        /// <summary>
        /// Gets the parameter rellated to the passed name
        /// </summary>
        /// <param name="pParamName">Name of the parameter to be retrieved</param>
        public IDataParameter GetParameter(string pParamName)
        {
            if (_dbParameters == null || _dbParameters.Length == 0)
                return null;

            foreach (IDataParameter item in _dbParameters)
            {
                if (item.ParameterName.Equals(pParamName))
                {
                    return item;
                }
            }

            return null;
        }

        #endregion

        #region --- Queries Methods ---

        /// <summary>
        /// Prepares a command to be executed by assigning the commandType, the commandText and the parameters
        /// </summary>
        /// <param name="pCommandType">Specifies the type of the command</param>
        /// <param name="pCommandText">Specifies the command text</param>
        private void SetParameters(CommandType pCommandType, string pCommandText)
        {
            if (_dbConnection == null || _dbConnection.State != ConnectionState.Open)
            {
                Open(_idbTransaction != null);
            }
            _dbCommand.Connection = _dbConnection;
            _dbCommand.CommandText = pCommandText;
            _dbCommand.CommandType = pCommandType;

            if (_connectionTimeout != -1)
            {
                _dbCommand.CommandTimeout = _connectionTimeout;
            }

            if (this.Transaction != null)
            {
                _dbCommand.Transaction = this.Transaction;
            }
            if (_dbParameters != null)
            {
                IDataParameter[] lParameters = _dbParameters;
                if (Connection.DataProvider == DataProvider.ODBC)
                {
                    // ODBC knows only positional '?' markers: bind the @named parameters in the order the command text names them
                    List<IDataParameter> lBound = new List<IDataParameter>();
                    _dbCommand.CommandText = Regex.Replace(pCommandText, @"@\w+", m =>
                    {
                        IDataParameter lParam = GetParameter(m.Value);
                        if (lParam == null) return m.Value;
                        lBound.Add(lBound.Contains(lParam) ? (IDataParameter)((ICloneable)lParam).Clone() : lParam);
                        return "?";
                    });
                    lParameters = lBound.ToArray();
                }
                foreach (IDataParameter item in lParameters)
                {
                    if (item.Value == null)
                    {
                        item.Value = DBNull.Value;
                    }
                    _dbCommand.Parameters.Add(item);
                }
            }
        }


        private void AttachParameters(IDbCommand pCommand, IDataParameter[] pCommandParameters)
        {
            pCommand.Parameters.Clear();
            foreach (IDataParameter item in pCommandParameters)
            {
                if (item.Value == null)
                {
                    item.Value = DBNull.Value;
                }
                item.SourceColumn = item.ParameterName.TrimStart('@');
                item.SourceVersion = item.SourceVersion;
                pCommand.Parameters.Add(item);
            }
        }

        /// <summary>
        /// Changes the parameters types to the ones defined on the dbParameter list
        /// </summary>
        /// <param name="pCommand">The command to apply the parameters changes</param>
        /// <param name="pCommandText">The command text</param>
        /// <param name="pCommandType">The command type</param>
        private void PrepareCommand(IDbCommand pCommand, IDbConnection pConnection, IDbTransaction pTransaction, CommandType pCommandType, string pCommandText, IDataParameter[] pCommandParameters)
        {
            pCommand.Connection = pConnection;
            pCommand.CommandText = pCommandText;
            pCommand.CommandType = pCommandType;

            if (_connectionTimeout != -1)
            {
                pCommand.CommandTimeout = _connectionTimeout;
            }

            //Assigned Transaction if it exists
            if (pTransaction != null)
            {
                pCommand.Transaction = pTransaction;
            }
            //Changes the parameters to the ones specifyed
            if (pCommandParameters != null)
            {
                AttachParameters(pCommand, pCommandParameters);
            }

        }

        #endregion

        #region --- SELECT COMMANDS ---

        public IDataReader ExecuteReader(string pCommandText, CommandType pCommandType = CommandType.Text)
        {
            try
            {
                _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
                _dbCommand.CommandTimeout = 0;
                SetParameters(pCommandType, pCommandText);
                _dataReader = _dbCommand.ExecuteReader();
                //Gives the hability to clear parameters after the command execution for being able to reassign new ones.
                _dbCommand.Parameters.Clear();
                return _dataReader;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
        }

        public IDataReader ExecuteReader(string pCommandText, List<DbParameter> pParams, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return ExecuteReader(pCommandText, pCommandType);
        }

        /// <summary>
        /// Fills a data table with values passed in pQuery.
        /// </summary>
        public DataTable GetData(string pCommandText, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            DataTable dt = new DataTable();

            IDataReader reader = null;
            try
            {
                if (!pConnOpened)
                {
                    Open();
                }
                reader = ExecuteReader(pCommandText, pCommandType);
                if (reader != null)
                {
                    dt.Load(reader);
                }
                return dt;
            }
            finally
            {
                if (!pConnOpened)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>DataTable with the response</returns>
        public DataTable GetData(string pCommandText,List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetData(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>DataTable with the response</returns>
        public DataTable GetData(string pCommandText, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetData(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Fills a list of type T with values passed in pQuery.
        /// </summary>
        public List<T> GetData<T>(string pCommandText, string pColumnName,  bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            DataTable dt = GetData(pCommandText, pConnOpened, pCommandType);
            if (dt != null && dt.Rows.Count > 0)
            {
                return obdaDor.Utils.Utils.ToList<T>(dt, pColumnName);
            }
            else
            {
                return new List<T>();
            }
        }

        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>List of type T with the response</returns>
        public List<T> GetData<T>(string pCommandText, string pColumnName, List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetData<T>(pCommandText, pColumnName, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>List of type T with the response</returns>
        public List<T> GetData<T>(string pCommandText, string pColumnName, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetData<T>(pCommandText, pColumnName, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Fills a Dictionary with values passed in pCommand, by using the defined pKeyColumnName as the key value and the pValueColumnName as value.
        /// </summary>
        public Dictionary<T, V> GetData<T, V>(string pCommandText, string pKeyColumnName, string pValueColumnName, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            DataTable dt = GetData(pCommandText, pConnOpened, pCommandType);
            if (dt != null && dt.Rows.Count > 0)
            {
                return obdaDor.Utils.Utils.ToDictionary<T, V>(dt, pKeyColumnName, pValueColumnName);
            }
            else
            {
                return new Dictionary<T, V>();
            }
        }
        
        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pKeyColumnName">Name of the column that stores the key related to the dictionary</param>
        /// <param name="pValueColumnName">Name of the column that stores the value related to the dictionary</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Dictionary of type T, V with the response</returns>
        public Dictionary<T, V> GetData<T, V>(string pCommandText, string pKeyColumnName, string pValueColumnName, List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetData<T, V>(pCommandText, pKeyColumnName, pValueColumnName, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pKeyColumnName">Name of the column that stores the key related to the dictionary</param>
        /// <param name="pValueColumnName">Name of the column that stores the value related to the dictionary</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Dictionary of type T, V with the response</returns>
        public Dictionary<T, V> GetData<T, V>(string pCommandText, string pKeyColumnName, string pValueColumnName, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetData<T, V>(pCommandText, pKeyColumnName, pValueColumnName, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Fills a DataRow with values passed in pCommand.
        /// </summary>
        public DataRow GetRow(string pCommandText, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            try
            {
                DataTable dt = new DataTable();
                if (!pConnOpened)
                {
                    Open();
                }
                IDataReader reader = ExecuteReader(pCommandText, pCommandType);
                if (reader != null)
                {
                    dt.Load(reader);
                }

                return (dt != null && dt.Rows.Count > 0) ? dt.Rows[0] : null;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
            finally
            {
                if (!pConnOpened)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>DataRow with the response</returns>
        public DataRow GetRow(string pCommandText, List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetRow(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>DataRow with the response</returns>
        public DataRow GetRow(string pCommandText, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetRow(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Fills an object with values passed in pCommandText.
        /// </summary>
        public object GetScalar(string pCommandText, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            object result = null;
            try
            {
                if (!pConnOpened)
                {
                    Open();
                }
                result = ExecuteScalar(pCommandText, pCommandType);
                return result;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
            finally
            {
                if (!pConnOpened)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Response object</returns>
        public object GetScalar(string pCommandText, List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetScalar(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Response object</returns>
        public object GetScalar(string pCommandText, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetScalar(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Fills an object with values passed in pCommandText.
        /// </summary>
        public T GetScalar<T>(string pCommandText, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            object result = GetScalar(pCommandText, pConnOpened, pCommandType);
            if (result == null)
            {
                return default(T);
            }
            else
            {
                if (result is T)
                {
                    return (T)result;
                }
                else
                {
                    try
                    {
                        return (T)Convert.ChangeType(result, typeof(T));
                    }
                    catch (InvalidCastException)
                    {
                        return default(T);
                    }
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Stong type response object</returns>
        public T GetScalar<T>(string pCommandText, List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetScalar<T>(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Stong type response object</returns>
        public T GetScalar<T>(string pCommandText, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {            
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetScalar<T>(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Fills a DataSet with values passed in pCommandText.
        /// </summary>
        public DataSet GetDataSet(string pCommandText, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            try
            {
                if (!pConnOpened)
                {
                    Open();
                }
                return ExecuteDataSet(pCommandText, pCommandType);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
            finally
            {
                if (!pConnOpened)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>DataSet object with the response</returns>
        public DataSet GetDataSet(string pCommandText, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return GetDataSet(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Executes a sql query of the type select that returns a single value
        /// </summary>
        private object ExecuteScalar(string pCommandText, CommandType pCommandType)
        {
            _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
            SetParameters(pCommandType, pCommandText);
            object result = _dbCommand.ExecuteScalar();
            _dbCommand.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Executes a sql query of type select to fill a dataset with the result of the query or procedures.
        /// </summary>
        private DataSet ExecuteDataSet(string pCommandText, CommandType pCommandType)
        {
            _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
            PrepareCommand(_dbCommand, _dbConnection, this.Transaction, pCommandType, pCommandText, _dbParameters);
            _dataAdapter = DBManagerFactory.GetDataAdapter(Connection.DataProvider);
            _dataAdapter.SelectCommand = _dbCommand;
            DataSet rst = new DataSet();
            _dataAdapter.Fill(rst);
            _dbCommand.Parameters.Clear();
            return rst;
        }

        /// <summary>
        /// Allows the system to execute actions over a db
        /// </summary>
        public int ChangeData(string pCommandText, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            int result = -1;
            try
            {
                if (!pConnOpened)
                {
                    Open();
                }
                result = ExecuteNonQuery(pCommandType, pCommandText);
                return result;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
            finally
            {
                if (!pConnOpened)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a list of DbParameters instances
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">List of DbParameters instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Int value with the number of records afected</returns>
        public int ChangeData(string pCommandText, List<DbParameter> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return ChangeData(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pCommandText">command string</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        /// <returns>Int value with the number of records afected</returns>
        public int ChangeData(string pCommandText, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            return ChangeData(pCommandText, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Allows the system to change the contents of a dataset
        /// </summary>
        /// <param name="pData">The DataSet to be updated</param>
        /// <param name="pInsertCommand">Command to updated records wit no id</param>
        /// <param name="pUpdateCommand">Command to update records with id</param>
        /// <param name="pDeleteCommand">Command to delete records</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        public void ChangeDataSet(DataSet pData, string pInsertCommand, string pUpdateCommand, string pDeleteCommand, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            try
            {
                if (!pConnOpened)
                {
                    Open(true);
                }
                ExecuteDataSetNonQuery(pData, pInsertCommand, pUpdateCommand, pDeleteCommand, pCommandType);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (_idbTransaction != null)
                {
                    _idbTransaction.Rollback();
                    _idbTransaction.Dispose();
                    _idbTransaction = null;
                }
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
            catch (Exception)
            {
                if (_idbTransaction != null)
                {
                    _idbTransaction.Rollback();
                    _idbTransaction.Dispose();
                    _idbTransaction = null;
                }
                throw;
            }
            finally
            {
                if (!pConnOpened)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Overload of the method that receives a Dictionary of string and objects
        /// </summary>
        /// <param name="pData">The DataSet to be updated</param>
        /// <param name="pInsertCommand">Command to updated records wit no id</param>
        /// <param name="pUpdateCommand">Command to update records with id</param>
        /// <param name="pDeleteCommand">Command to delete records</param>
        /// <param name="pParams">Dictionary of string and objects instances</param>
        /// <param name="pConnOpened">Indicates that the connection was previously opened</param>
        /// <param name="pCommandType">Indicates the command type to be passed into the reader</param>
        public void ChangeDataSet(DataSet pData, string pInsertCommand, string pUpdateCommand, string pDeleteCommand, Dictionary<string, object> pParams, bool pConnOpened = false, CommandType pCommandType = CommandType.Text)
        {
            if (pParams != null)
            {
                SetParameters(pParams);
            }
            ChangeDataSet(pData, pInsertCommand, pUpdateCommand, pDeleteCommand, pConnOpened, pCommandType);
        }

        /// <summary>
        /// Executes a sql query that changes a db where pCommandText will be take as a sql instruction, pCommandType the type of the query and pCommandParameters the paremeters needed for the query
        /// </summary>
        /// <returns>Number of rows afected</returns>
        private int ExecuteNonQuery(CommandType pCommandType, string pCommandText)
        {
            _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
            this.SetParameters(pCommandType, pCommandText);
            int result = _dbCommand.ExecuteNonQuery();
            _dbCommand.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Executes the sql instructions saved into the data adapter and attempts to locate records by the given commands, calling the needed command and executing the contents of the dataset.
        /// </summary>
        private void ExecuteDataSetNonQuery(DataSet pData, string pInsertCommand, string pUpdateCommand, string pDeleteCommand, CommandType pCommandType)
        {
            _dataAdapter = DBManagerFactory.GetDataAdapter(Connection.DataProvider);
            IDataParameter[] oldParams = _dbParameters;

            _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
            _dbCommand.Parameters.Clear();
            PrepareCommand(_dbCommand, _dbConnection, this.Transaction, pCommandType, pInsertCommand, this._dbParameters);
            _dataAdapter.InsertCommand = _dbCommand;
            CreateParameters(oldParams.Length); //clean old parameters
            for (int i = 0; i < oldParams.Length; i++)
            {
                AddParameter(i + 1, oldParams[i].ParameterName, oldParams[i].Value, oldParams[i].SourceVersion, ParameterDirection.Input);
            }

            _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
            PrepareCommand(_dbCommand, _dbConnection, this.Transaction, pCommandType, pUpdateCommand, _dbParameters);
            _dataAdapter.UpdateCommand = _dbCommand;
            CreateParameters(oldParams.Length);//clean old parameters
            for (int i = 0; i < oldParams.Length; i++)
            {
                AddParameter(i + 1, oldParams[i].ParameterName, oldParams[i].Value, oldParams[i].SourceVersion, ParameterDirection.Input);
            }

            _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
            PrepareCommand(_dbCommand, _dbConnection, this.Transaction, pCommandType, pDeleteCommand, _dbParameters);
            _dataAdapter.DeleteCommand = _dbCommand;
            _dataAdapter.Update(pData);
            _dbCommand.Parameters.Clear();
        }

        /// <summary>
        /// Returns a new instance of DbCommand based on the current command
        /// </summary>
        private DbCommand GetCurrentCommand()
        {
            if (_dbCommand == null)
            {
                return null;
            }
            List<DbParameter> parameters = new List<DbParameter>();
            if (_dbCommand.Parameters != null)
            {
                if (_dbCommand.Parameters.Count > 0)
                {


                    foreach (IDataParameter item in _dbCommand.Parameters)
                    {
                        parameters.Add(new DbParameter(item.ParameterName, item.Value, item.SourceVersion));
                    }
                }
            }
            return new DbCommand(_dbCommand.CommandType, _dbCommand.CommandText, _dbCommand.CommandTimeout, parameters);
        }

        #endregion

        #region SET Methods

        public void SetDataAdapter(IDbDataAdapter pDataAdapter, string pSelectCommand, string pInsertCommand, string pUpdateCommand, string pDeleteCommand, Dictionary<string, object> pSelectParams, Dictionary<string, object> pInsertParams, Dictionary<string, object> pUpdateParams, Dictionary<string, object> pDeleteParams)
        {
            try
            {
                Open(true);

                _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
                //Select Command
                SetParameters(pSelectParams);
                PrepareCommand(_dbCommand, _dbConnection, this.Transaction, CommandType.Text, pSelectCommand, this._dbParameters);
                pDataAdapter.SelectCommand = _dbCommand;

                _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
                //Insert Command
                SetParameters(pInsertParams);
                PrepareCommand(_dbCommand, _dbConnection, this.Transaction, CommandType.Text, pInsertCommand, this._dbParameters);
                pDataAdapter.InsertCommand = _dbCommand;

                _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
                //Update Command
                SetParameters(pUpdateParams);
                PrepareCommand(_dbCommand, _dbConnection, this.Transaction, CommandType.Text, pUpdateCommand, this._dbParameters);
                pDataAdapter.UpdateCommand = _dbCommand;

                _dbCommand = DBManagerFactory.GetCommand(Connection.DataProvider);
                //Delete Command
                SetParameters(pDeleteParams);
                PrepareCommand(_dbCommand, _dbConnection, this.Transaction, CommandType.Text, pDeleteCommand, this._dbParameters);
                pDataAdapter.DeleteCommand = _dbCommand;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (_idbTransaction != null)
                {
                    _idbTransaction.Rollback();
                    _idbTransaction.Dispose();
                    _idbTransaction = null;
                }
                throw new CustomSqlException(e, Connection, GetCurrentCommand());
            }
            catch (System.Exception)
            {
                if (_idbTransaction != null)
                {
                    _idbTransaction.Rollback();
                    _idbTransaction.Dispose();
                    _idbTransaction = null;
                }
                throw;
            }
            finally
            {
                this.Close();
            }
        }

        #endregion

        /// <summary>
        /// Commits a rollback event during function execution, allowing programmer to handle rollback 
        /// during execution procedures
        /// </summary>
        public void TransactionRollback()
        {
            if (this.Transaction != null)
            {
                this.Transaction.Rollback();
            }
        }
    }

    public static class DBManagerFactory
    {
        public static IDbConnection GetConnection(DataProvider pDataProviderType)
        {
            IDbConnection result = null;
            switch (pDataProviderType)
            {
                case DataProvider.SQLSERVER:
                    result = new System.Data.SqlClient.SqlConnection();
                    break;
                case DataProvider.OLEDB:
                    result = new System.Data.OleDb.OleDbConnection();
                    break;
                case DataProvider.ODBC:
                    result = new System.Data.Odbc.OdbcConnection();
                    break;
            }
            return result;
        }

        public static IDbCommand GetCommand(DataProvider pDataProviderType)
        {
            IDbCommand result = null;
            switch (pDataProviderType)
            {
                case DataProvider.SQLSERVER:
                    result = new System.Data.SqlClient.SqlCommand();
                    break;
                case DataProvider.OLEDB:
                    result = new System.Data.OleDb.OleDbCommand();
                    break;
                case DataProvider.ODBC:
                    result = new System.Data.Odbc.OdbcCommand();
                    break;
            }
            return result;
        }

        public static IDataParameter GetParameter(DataProvider pDataProviderType)
        {
            IDataParameter result = null;
            switch (pDataProviderType)
            {
                case DataProvider.SQLSERVER:
                    result = new System.Data.SqlClient.SqlParameter();
                    break;
                case DataProvider.OLEDB:
                    result = new System.Data.OleDb.OleDbParameter();
                    break;
                case DataProvider.ODBC:
                    result = new System.Data.Odbc.OdbcParameter();
                    break;
            }
            return result;
        }

        public static IDataParameter[] GetParameters(DataProvider pDataProviderType, int pNumParams)
        {
            IDataParameter[] result = new IDataParameter[pNumParams];
            switch (pDataProviderType)
            {
                case DataProvider.SQLSERVER:
                    for (int i = 0; i < pNumParams; i++)
                    {
                        result[i] = new System.Data.SqlClient.SqlParameter();
                    }
                    break;
                case DataProvider.OLEDB:
                    for (int i = 0; i < pNumParams; i++)
                    {
                        result[i] = new System.Data.OleDb.OleDbParameter();
                    }
                    break;
                case DataProvider.ODBC:
                    for (int i = 0; i < pNumParams; i++)
                    {
                        result[i] = new System.Data.Odbc.OdbcParameter();
                    }
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        public static IDbDataAdapter GetDataAdapter(DataProvider pDataProviderType)
        {
            switch (pDataProviderType)
            {
                case DataProvider.SQLSERVER:
                    return new System.Data.SqlClient.SqlDataAdapter();
                case DataProvider.OLEDB:
                    return new System.Data.OleDb.OleDbDataAdapter();
                case DataProvider.ODBC:
                    return new System.Data.Odbc.OdbcDataAdapter();
                default:
                    return null;
            }
        }
    }

    public enum DataProvider
    {
        SQLSERVER, SQLCE, OLEDB, ODBC
    }
}
