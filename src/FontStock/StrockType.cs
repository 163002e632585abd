namespace FontStock
{
    /// <summary>
    /// What a popup of the character window shows: the stroke modes or the readings.
    /// </summary>
    public enum StrockType
    {
        Strock,
        Pronunciation
    }
}
