namespace DorlaTo.Model.Entity
{
    /// <summary>
    /// One row of the user's book download history, as a page of DownListBin holds it.
    /// </summary>
    public class mybook_download_records
    {
    }
}
