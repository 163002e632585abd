/*
 * Implements ICreateMovieInstance for factory code "1"; CreateInstance and Save both have empty
 * bodies here.
 */
using DorlaTo.Platform.Bus;

namespace DorlaTo.CommonCon.Annimal
{
    public class AnnimalSInstance : ICreateMovieInstance 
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
