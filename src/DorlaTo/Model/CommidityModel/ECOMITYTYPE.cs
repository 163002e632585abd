namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// com_type codes of the book kinds that lesson preparation makes (see CommidityModelFactory).
    /// </summary>
    public enum ECOMITYTYPE : long
    {
        MULTIMEDIA = 2,
        PREPARATION_MULTIMEDIA = 101,
        PREPARATION_TEXTBOOK = 102
    }
}
