/*
 * Four material categories for cutting-list reports; Gaskets holds value zero.
 */
namespace obdaDor.Reports.CuttingList
{
    public enum RptMaterialType
    {
        Gaskets,
        Equipments,
        Joints,
        ExtraComponents
    }
}
