using System.Data;

namespace obdaDor.DbLayer
{
    public class DbParameter
    {
        private string _name = "";
        private object _value = System.DBNull.Value;
        private DataRowVersion _rowVersion = DataRowVersion.Original;

        /// <summary>
        /// The only constructor sets all three fields, so the initial values above are always
        /// replaced. A null pValue is stored as null, not DBNull, and an omitted row version means
        /// Original.
        /// </summary>
        public DbParameter(string pName, object pValue, DataRowVersion pRowVersion = DataRowVersion.Original)
        {
            _name = pName;
            _value = pValue;
            _rowVersion = pRowVersion;
        }
        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Gets or sets the RowVersion
        /// </summary>
        public DataRowVersion RowVersion
        {
            get { return _rowVersion; }
            set { _rowVersion = value; }
        }
    }
}
