namespace DorlaTo.Model.ResModel.Vo
{
    /// <summary>
    /// A value object that stands for one row of the named table.
    /// </summary>
    public interface IVo
    {
        string GetTableName();
    }
}
