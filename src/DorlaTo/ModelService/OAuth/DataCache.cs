/*
 * Holds an empty DataCache class and two result shapes: a boolean flag, or an integer with text.
 */
namespace DorlaTo.ModelService.OAuth
{
    class DataCache
    {
    }
    public class ResutlCheckUser
    {
        public bool result { get; set; }
    }

    public class ResutlAnsyUser
    {
        public int result { get; set; }
        public string info { get; set; }
    }
}
