/*
 * Maps a commidity type code, given as text or as a number, to a new model of the matching
 * BookModel subclass; unmatched codes and text that does not parse as a long yield null.
 */
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.Model.CommidityModel
{
    public class CommidityModelFactory
    {

        public static BookModel CreateCommidityModel(string type)
        {
            long value;
            // Non-numeric text fails TryParse and returns null, while "3" parses and yields an
            // ExcResourceModel.
            if (!long.TryParse(type, out value))
                return null;
            return CreateCommidityModel(value);
        }
        public static BookModel CreateCommidityModel(long type)
        {
            // ExcResourceModel sets com_type to 3 and MultimediaBookModel sets it to
            // ECOMITYTYPE.MULTIMEDIA in their constructors, matching their cases here.
            switch (type)
            {
                case 1:
                    return new TeachMatlModel();
                case (long)ECOMITYTYPE.MULTIMEDIA:
                    return new MultimediaBookModel();
                case 3:
                    return new ExcResourceModel();
                case 24:
                    return new TeachAssModel();//辅助材料
                case 1000:
                    return new ProjectModel();
                case (long)ECOMITYTYPE.PREPARATION_MULTIMEDIA:
                    return new MultimediaBookPreparationModel();
                case (long)ECOMITYTYPE.PREPARATION_TEXTBOOK:
                    return new TeachMatlPreparationModel();
                default:
                    return null;
            }
        }
    }
}
