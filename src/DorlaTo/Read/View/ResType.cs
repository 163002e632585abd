namespace DorlaTo.Read.View
{
    /// <summary>
    /// The resource tabs of the reader's resource bar.
    /// </summary>
    public enum ResType
    {
        None = -1,
        sysResource = 0,
        myResource,
        shareResource
    }

    public delegate void ResourceTabSelectionChangedHandler(object sender, DorlaTo.Read.Controls.ResourceTabSelectionChangedEventArgs e);
}
