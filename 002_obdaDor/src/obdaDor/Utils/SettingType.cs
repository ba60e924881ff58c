/*
 * Setting categories from Variable to Permission, numbered in declaration order after None.
 */
namespace obdaDor.Utils
{
    public enum SettingType
    {
        None, //(0)
        Variable,
        Parameter,
        Field,
        DataSource,
        Translation,
        Permission
    }
}
