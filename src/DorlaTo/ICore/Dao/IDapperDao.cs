/*
 * Declares creating an IStartDapper and a parameterless ReleaseStartDapper call.
 */
namespace DorlaTo.ICore.Dao
{
    public interface IDapperDao
    {
        IStartDapper CreateStartDapper();
        void ReleaseStartDapper();
    }
}
