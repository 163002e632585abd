namespace DorlaTo.DataAccess
{
    /// <summary>
    /// The store a DaoFactory repository works on. The client keeps all its data in its local SQLite database, reached
    /// through the ADO repositories; the other local-store names that callers use stand for that same store.
    /// </summary>
    public enum RepositoryType
    {
        EF,
        ADO,
        Sqlite = ADO,
        SQLite = ADO,
        SQLLite = ADO,
        SQLITE_REPOSITORY = ADO,
        DB_Core = ADO,
        CommidityClient = ADO,
        CAPABILITYPLATFORM = ADO,
        Remote = ADO,
        Ubook = ADO,
        Access = ADO
    }
}
