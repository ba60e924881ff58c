/*
 * Represents one formatting permission: a Name, a PermissionType selecting which layout, colour,
 * alignment or font property it governs, and an untyped Value. TypeToString turns the Type into a
 * key by appending the member's name to "Permission_", so FontBold gives "Permission_FontBold".
 */
using System;

namespace obdaDor.Utils
{
    public class Permission
    {
        public string Name { get; set; }
        public PermissionType Type { get; set; }
        /// <summary>
        /// Held as object, so readers must cast it to whatever the Type implies; nothing here
        /// checks that the two agree.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Stores the arguments as given, with no null or range checks.
        /// </summary>
        public Permission(string pName,PermissionType pType, object pValue)
        {
            Name = pName;
            Type = pType;
            Value = pValue;
        }

        public string TypeToString()
        {
            string st = "Permission_";
            // An enum variable can hold any integer, so a Type outside the eleven listed members
            // matches no case and the result stays just "Permission_".
            switch(this.Type)
            {
                case PermissionType.Width:
                    st += "Width";
                    break;
                case PermissionType.Height:
                    st += "Height";
                    break;
                case PermissionType.Top:
                    st += "Top";
                    break;
                case PermissionType.Left:
                    st += "Left";
                    break;
                case PermissionType.BackColor:
                    st += "BackColor";
                    break;
                case PermissionType.ForeColor:
                    st += "ForeColor";
                    break;
                case PermissionType.RAlign:
                    st += "RAlign";
                    break;
                case PermissionType.FontName:
                    st += "FontName";
                    break;
                case PermissionType.FontSize:
                    st += "FontSize";
                    break;
                case PermissionType.FontBold:
                    st += "FontBold";
                    break;
                case PermissionType.FontItalic:
                    st += "FontItalic";
                    break;
            }

            return st;
        }
    }
}
