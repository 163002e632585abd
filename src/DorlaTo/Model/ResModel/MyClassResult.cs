/*
 * Wraps an array of ClassInfo entries under a single result field.
 */
namespace DorlaTo.Model.ResModel
{
   public class MyClassResult
    {
       public ClassInfo[] result;
    }
}
