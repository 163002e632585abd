namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// The application's facade (MyApp.Facade): its data, business and UI layers are reached
    /// through the DaoLayer, BusLayer and UILayer extensions of the ICore assembly.
    /// </summary>
    public class Facade
    {
    }
}
