namespace DorlaTo.ICore
{
    /// <summary>
    /// Makes new record keys for the local database.
    /// </summary>
    public interface IDataBaseTools
    {
        /// <summary>
        /// Returns the next key of the given table.
        /// </summary>
        string GetPid(string tableName);

        /// <summary>
        /// Returns count new keys of the given table.
        /// </summary>
        string[] GetPids(string tableName, int count);

        string GenerateEncKey();

        string NewKeyByGuid();
    }
}
