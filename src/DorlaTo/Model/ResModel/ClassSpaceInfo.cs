/*
 * Holds a class's id, name and two integer capacity counts as public fields.
 */
namespace DorlaTo.Model.ResModel
{
   public class ClassSpaceInfo
    {
       public int AVAILABLE_CAPACITY;

       public int CLASS_CAPACITY;

       public string CLASS_ID;

       public string CLASS_NAME;
    }
}
