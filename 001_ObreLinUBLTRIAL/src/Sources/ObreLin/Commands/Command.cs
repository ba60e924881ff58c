/*
 * Base class for console commands that keep a tree of string parameters and convert values to
 * typed results on request. A subclass declares its parameters in its constructor with
 * AddParameter. Values are then stored with SetParamValue, and ExecuteCommand runs the overridden
 * Execute. Each parameter holds a scalar Value and an ArrayValues dictionary keyed by index, and a
 * top-level parameter can hold children in its ParameterList. All name lookups use string.Equals,
 * so they are case-sensitive.
 */
using System.Collections.Generic;
using System.Linq;
using Milenex.Invoices.Utilities;

namespace ObreLin.Commands
{
    public abstract class Command
    {
        /// <summary>
        /// Each derived command sets this in its constructor to its own Name constant.
        /// </summary>
        public string CmdName { get; set; } = "";

        public List<CommandParameter> Parameters { get; set; } = new System.Collections.Generic.List<CommandParameter>();

        public string Result { get; set; } = "";

        public bool WaitForExit { get; set; } = false;
        #region PUBLIC METHODS

        /// <summary>
        /// Calls the virtual Execute; a subclass that does not override Execute does nothing and
        /// returns false.
        /// </summary>
        public bool ExecuteCommand()
        {
            return Execute();
        }

        public virtual bool Execute()
        {
            return false;
        }

        /// <summary>
        /// Empty hook that subclasses may override.
        /// </summary>
        public virtual void Stop()
        {

        }

        #endregion

        #region PROTECTED METHODS

        /// <summary>
        /// Declares a parameter once. With no parent it goes into Parameters; with a parent it goes
        /// into that parent's ParameterList. An empty name, a repeated name in the same list, or a
        /// parent that does not exist is ignored silently.
        /// </summary>
        protected void AddParameter(string pName, string pDefValue = "", bool pIsArray = false, string pParentName = "")
        {
            if (pName.IsEmpty())
            {
                return;
            }

            // SingleOrDefault throws if two parameters share a name, so the duplicate checks below
            // keep names unique within each list.
            CommandParameter temp = Parameters.Where(p => p.Name.Equals(pName)).SingleOrDefault();

            // A repeated top-level name keeps the first declaration and its default value.
            if (temp != null && pParentName.IsEmpty())
            {
                return;
            }

            if (pParentName.IsEmpty())
            {
                Parameters.Add(new CommandParameter(pName, pDefValue, pIsArray));
            }
            else
            {
                // Only top-level parameters are searched for the parent, so nesting stops at one
                // level.
                temp = Parameters.Where(p => p.Name.Equals(pParentName)).SingleOrDefault();

                if (temp == null)
                {
                    return;
                }

                if (temp.ParameterList.Where(p => p.Name.Equals(pName)).SingleOrDefault() != null)
                {
                    return;
                }

                temp.ParameterList.Add(new CommandParameter(pName, pDefValue, pIsArray));
            }
        }

        public void SetParamValue(string pParamName, string pParamValue, int pIndex = -1)
        {
            if (Parameters.IsEmpty())
            {
                return;
            }

            // An unknown name becomes null here, and the overload ignores it.
            SetParamValue(Parameters.Where(p => p.Name.Equals(pParamName)).SingleOrDefault(), pParamValue, pIndex);
        }

        public void SetParamValue(string pParentParamName, string pParamName, string pParamValue, int pIndex = -1)
        {
            if (Parameters.IsEmpty())
            {
                return;
            }

            // Names are unique per list, so at most one child gets the value.
            foreach (CommandParameter cmdParam in this.Parameters)
            {
                if (cmdParam.Name.Equals(pParentParamName))
                {
                    foreach (CommandParameter item in cmdParam.ParameterList)
                    {
                        if (item.Name.Equals(pParamName))
                        {
                            SetParamValue(item, pParamValue, pIndex);
                        }
                    }
                }
            }
        }

        public void SetParamValue(CommandParameter pCmdParam, string pParamValue, int pIndex = -1)
        {
            if (pCmdParam == null)
            {
                return;
            }
            // An index of -1 marks a scalar value, so -1 cannot be used as an array key.
            if (pIndex == -1)
            {
                pCmdParam.Value = pParamValue;
            }
            else
            {
                // Dictionary.Add throws ArgumentException if this index already has a value, so
                // each index can be set only once.
                pCmdParam.ArrayValues.Add(pIndex, pParamValue);
            }
        }

        public T GetParamValue<T>(string pParentParamName, string pParamName, T pDefaultValue, int pIndex = -1)
        {
            if (this.Parameters.IsEmpty())
            {
                return pDefaultValue;
            }

            foreach (CommandParameter cmdParam in this.Parameters)
            {
                if (cmdParam.Name.Equals(pParentParamName))
                {
                    // Only the first parent with a matching name is searched; a missing parent or
                    // child yields pDefaultValue.
                    return GetParamValue<T>(pParamName, pDefaultValue, pIndex, cmdParam);
                }
            }

            return pDefaultValue;
        }

        public T GetParamValue<T>(string pParamName, T pDefaultValue, int pIndex = -1, CommandParameter pCmdParam = null)
        {
            // With no parent, the lookup covers the top-level list; otherwise it covers that
            // parent's children.
            List<CommandParameter> cmdParameterList = pCmdParam == null ? this.Parameters : pCmdParam.ParameterList;

            if (cmdParameterList.IsEmpty())
            {
                return pDefaultValue;
            }

            string paramValue = null;

            if (pIndex == -1)
            {
                // A missing name gives null and returns the default. A parameter declared through
                // AddParameter without a default holds "", not null, so it returns "" rather than
                // pDefaultValue.
                paramValue = cmdParameterList.Where(p => p.Name.Equals(pParamName)).Select(p => p.Value).SingleOrDefault();
            }
            else
            {
                Dictionary<int, string> arrayValues = cmdParameterList.Where(p => p.Name.Equals(pParamName)).Select(p => p.ArrayValues).SingleOrDefault();

                // An index with no stored value returns the default and does not throw.
                if (arrayValues.IsEmpty() || !arrayValues.ContainsKey(pIndex))
                {
                    return pDefaultValue;
                }
                paramValue = arrayValues[pIndex];
            }

            if (paramValue == null)
            {
                return pDefaultValue;
            }

            // Maps "0" and "1" to boolean strings so that Convert.ChangeType accepts them; for
            // example, "1" becomes "True" and then true.
            if (typeof(T).Equals(typeof(bool)))
            {
                if (paramValue.Equals("0"))
                {
                    paramValue = System.Boolean.FalseString;
                }
                else if (paramValue.Equals("1"))
                {
                    paramValue = System.Boolean.TrueString;
                }
            }
            // Convert.ChangeType throws FormatException when the text cannot be parsed as T, for
            // example "" when T is int.
            return (T)System.Convert.ChangeType(paramValue, typeof(T));
        }

        public int GetParamValuesCount(string pParamName)
        {
            if (Parameters.IsEmpty())
            {
                return 0;
            }

            // For an unknown name, SingleOrDefault returns 0, the default for int.
            return Parameters.Where(p => p.Name.Equals(pParamName)).Select(p => p.ArrayValues.Count()).SingleOrDefault();
        }

        public bool IsParamArray(string pParamName)
        {
            if (Parameters.IsEmpty())
            {
                return false;
            }

            foreach (CommandParameter cmdParam in this.Parameters)
            {
                if (cmdParam.Name.Equals(pParamName))
                {
                    return cmdParam.IsArray;
                }
            }

            return false;
        }

        public bool IsParamArray(string pParentParamName, string pParamName)
        {
            if (Parameters.IsEmpty())
            {
                return false;
            }

            foreach (CommandParameter cmdParam in this.Parameters)
            {
                if (cmdParam.Name.Equals(pParentParamName))
                {
                    // A missing child gives false, the default for bool.
                    return cmdParam.ParameterList.Where(p => p.Name.Equals(pParamName)).Select(p => p.IsArray).SingleOrDefault();
                }
            }

            return false;
        }

        #endregion
    }
}
