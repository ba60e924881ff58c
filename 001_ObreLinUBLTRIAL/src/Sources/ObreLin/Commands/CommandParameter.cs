/*
 * Holds one command parameter: its name, a scalar Value, indexed ArrayValues, an IsArray flag and
 * child parameters. The parameterless constructor leaves ParameterList and Value null. The full
 * constructor always supplies a list.
 */
using System.Collections.Generic;

namespace ObreLin.Commands
{
    public class CommandParameter
    {
        public string Name { get; set; } = "";

        public string Value { get; set; }

        public Dictionary<int, string> ArrayValues { get; set; } = new System.Collections.Generic.Dictionary<int, string>();

        public List<CommandParameter> ParameterList { get; set; }

        public bool IsArray { get; set; } = false;

        public CommandParameter()
        {

        }

        public CommandParameter(string pName, string pDefValue = "", bool pIsArray = false, List<CommandParameter> pParameterList = null)
        {
            Name = pName;
            Value = pDefValue;
            IsArray = pIsArray;

            // This guarantees a non-null child list, which Command.AddParameter and the lookups
            // iterate over without checking.
            if (pParameterList == null)
            {
                ParameterList = new System.Collections.Generic.List<CommandParameter>();
            }
            else
            {
                ParameterList = pParameterList;
            }
        }
    }
}
