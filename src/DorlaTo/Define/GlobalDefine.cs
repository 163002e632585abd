namespace DorlaTo.Define
{
    /// <summary>
    /// Names of the modules (hosts) in the service locator; the same names as Platform's
    /// StudentStringDefinition.MODULEBROWSER / MODULESHELF / MODULECLASSSPACE.
    /// </summary>
    public static class GlobalDefine
    {
        public const string Module_Browser = "moduleBrowser";
        public const string Module_Shelf = "moduleShelf";
        public const string Module_ClassSpace = "moduleClassSpace";
    }
}
