namespace DorlaTo.CommonCon.TmpOffice
{
    /// <summary>
    /// Office programs that UCOffice checks for before showing a document.
    /// </summary>
    public enum OfficeCompoent
    {
        WORD,
        EXCEL,
        POWERPOINT
    }

    /// <summary>
    /// Office versions by release year (application versions 11.0, 12.0 and 14.0).
    /// </summary>
    public enum Version
    {
        OFFICE2003,
        OFFICE2007,
        OFFICE2010
    }
}
