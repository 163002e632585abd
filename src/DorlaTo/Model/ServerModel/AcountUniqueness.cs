/*
 * Two result wrappers: one holds a bare boolean, the other a boolean with an info string.
 */
namespace DorlaTo.Model.ServerModel
{
    public class AcountUniqueness
    {
        public bool result { get; set; }
    }

    public class ActiveUser
    {
        public bool result { get; set; }
        public string info { get; set; }
    }
}
