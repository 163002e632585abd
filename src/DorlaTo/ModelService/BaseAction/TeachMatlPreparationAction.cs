/*
 * Imports a chapter preparation textbook by only saving it to the database.
 */
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.ModelService.BaseAction
{
    public class TeachMatlPreparationAction : TeachmatlAction
    {
        public override void ImportFromPath(BookPack.Do.PubRVariant rVariant)
        {
            AddDB(rVariant.BookModel);
        }
    }
}
