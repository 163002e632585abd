/*
 * Holds a class id and a class name as two public string fields.
 */
namespace DorlaTo.Model.ResModel
{
   public class ClassInfo
    {
       public string class_id;

       public string class_name;

    }
}
