
/*
 * Gives access to the service container through a CommonServiceLocator locator.
 */
namespace DorlaTo.Platform.ICore
{
    public interface IContainer
    {
        CommonServiceLocator.IServiceLocator ServiceLocator { get; }
    }
}
