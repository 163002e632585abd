/*
 * Implements ICreateMovieInstance for factory code "0"; both CreateInstance and Save have empty
 * bodies.
 */
using DorlaTo.Platform.Bus;

namespace DorlaTo.CommonCon.Annimal
{
    public class AnnimalInstance : ICreateMovieInstance
    {
        #region ICreateMovieInstance 成员

        public void CreateInstance()
        {
        }
        public void Save()
        {
        }
        #endregion
    }
}
