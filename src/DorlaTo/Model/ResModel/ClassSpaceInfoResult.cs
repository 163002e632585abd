/*
 * Wraps an array of ClassSpaceInfo entries under a single result field.
 */
namespace DorlaTo.Model.ResModel
{
   public class ClassSpaceInfoResult
    {
       public ClassSpaceInfo[] result;
    }
}
