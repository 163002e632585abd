/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace DorlaTo.CommonCon.Annimal
{
    class Class1
    {
    }
}
