/*
 * Maps a numeric goods-type code to a new CommidityAction subclass instance, taking the code
 * either as a long or as its decimal text. The known codes are 1, 2, 3, 24, 101, 102 and 1000, and
 * any other code yields null.
 */
using DorlaTo.Model;

namespace DorlaTo.ModelService.BaseAction
{
	/// <summary>
	/// 子类工厂
	/// </summary>
   public class ActionFactory
    {
		
		 public static CommidityAction CreateCommidityAction(string type)
         {
             // long.Parse throws FormatException for text such as "abc" or "", and
             // OverflowException past the long range, so only numeric text reaches the switch.
             return CreateCommidityAction(long.Parse(type));
         }

		 public static CommidityAction CreateCommidityAction(long type)
		   {
               switch (type)
               {
                   case 1:
                       {
                           return new TeachmatlAction();
                       }
                   case 2:
                       {
                           return new MbookAction();
                       }
                   case 3:
                       {
                           return new ExcresourceAction();
                       }
                   case 24:
                       {
                           return new TeachassAction();
                       }
                   case 1000:
                       {
                           return new ProjectModelAction();
                       }

                   case 101:
                 
                       {
                           return new MultimediaBookPreparationAction();
                       }
                   case 102:

                       {
                           return new TeachMatlPreparationAction();
                       }

               }
			   // Any unlisted code, such as 4 or 100, returns null, so callers must check the
			   // result before using it.
			   return null;
		   }
    }
}
