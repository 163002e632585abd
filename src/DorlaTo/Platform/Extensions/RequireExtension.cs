/*
 * Starts a validation chain by pairing any value with its parameter name.
 */
namespace DorlaTo.Platform.Extensions
{
    public static class RequireExtension
    {
        public static Validator<T> Require<T>(this T target, string name) 
        {
            return new Validator<T>(target, name);
        }
    }
}
