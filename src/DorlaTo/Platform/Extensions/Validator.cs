/*
 * Pairs a value with its parameter name so guard checks can report which argument failed.
 */
namespace DorlaTo.Platform.Extensions
{
    public class Validator<T>
    {
        public Validator(T value, string name)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }

        public T Value { get; set; }
    }
}
