/*
 * Mirrors the WMI Win32_SystemEnclosure.ChassisTypes codes: Other is set to 1 and each later
 * member counts up by one, up to SealedCasePC = 24, so a reported code casts directly to this
 * enum.
 */
namespace DrawTool.BaseClass
{
    /// <summary>
    /// Win32_SystemEnclosure.ChassisTypes 的取值(1-24)
    /// </summary>
    public enum ChassisTypes
    {
        Other = 1,
        Unknown,
        Desktop,
        LowProfileDesktop,
        PizzaBox,
        MiniTower,
        Tower,
        Portable,
        Laptop,
        Notebook,
        Handheld,
        DockingStation,
        AllInOne,
        SubNotebook,
        SpaceSaving,
        LunchBox,
        MainSystemChassis,
        ExpansionChassis,
        SubChassis,
        BusExpansionChassis,
        PeripheralChassis,
        StorageChassis,
        RackMountChassis,
        SealedCasePC
    }
}
