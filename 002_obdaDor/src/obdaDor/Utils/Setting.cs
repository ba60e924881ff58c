namespace obdaDor.Utils
{
    /// <summary>
    /// Klasa postavke.
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// Ključ.
        /// </summary>
        public string Variable { get; set; } = "";

        /// <summary>
        /// Vrijednost.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Tip postavke.
        /// </summary>
        public SettingType Type { get; set; }

        /// <summary>
        /// Tip dozvole.
        /// </summary>
        public PermissionType PermissionType { get; set; }

        /// <summary>
        /// Klasa postavke.
        /// </summary>
        public Setting()
        {
        }

        /// <summary>
        /// Klasa postavke.
        /// </summary>
        /// <param name="pType">Tip postavke.</param>
        /// <param name="pVariable">Ključ.</param>
        /// <param name="pValue">Vrijednost.</param>
        public Setting(SettingType pType, string pVariable, object pValue, PermissionType pPermissionType)
        {
            Type = pType;
            Variable = pVariable;
            Value = pValue;
            PermissionType = pPermissionType;
        }
    }
}
