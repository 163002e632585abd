/*
 * Holds one string key and its string value, both set through the constructor.
 */
namespace DorlaTo.Model
{
    public class ValueKeyPair
    {
        public ValueKeyPair(string _key,string _value)
        {
            ValueKey = _key;
            ValueData = _value;
        }
        public string ValueKey { get; set; }

        public string ValueData { get; set; }
    }

}
