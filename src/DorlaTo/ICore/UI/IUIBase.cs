namespace DorlaTo.ICore.UI
{
    /// <summary>
    /// Marks a screen that can be registered with the UI facade.
    /// </summary>
    public interface IUIBase
    {
    }
}
