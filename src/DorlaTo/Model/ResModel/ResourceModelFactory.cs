/*
 * Builds the model class that matches a resource record's format.
 */
using DorlaTo.Model.Database;

namespace DorlaTo.Model.ResModel
{
    public class ResourceModelFactory
    {
        public static ResourceBase CreateResourceModel(resource res, string comiditySignString)
        {
            // The match on res_format is exact and case-sensitive; any other format returns null,
            // so callers must check the result, and a null res throws here.
            switch (res.res_format)
            {
                case "resource":
                    return new ResourceModel(res, comiditySignString);
                case "note":
                    return new NoteModel(res, comiditySignString);
                case "paint":
                    return new PaintModel(res, comiditySignString);
                case "icongroup":
                    return new IcongroupModel(res, comiditySignString);
                default:
                    return null;
            }
        }
    }
}
