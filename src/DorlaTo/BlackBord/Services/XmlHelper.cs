/*
 * Declares an empty helper class with only a parameterless constructor.
 */
namespace DorlaTo.BlackBord.Services
{
    class XmlHelper
    {
        public XmlHelper()
        {

        }
    }
}
