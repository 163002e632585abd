namespace DorlaTo.Model.Database
{
    /// <summary>
    /// Marks a class as a database row of the local store (commidity, resource, teach_page, ...).
    /// </summary>
    public interface IEntity
    {
    }
}
