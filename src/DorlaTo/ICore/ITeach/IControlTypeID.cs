/*
 * Exposes a read-only ControlTypeID string for types that report their control type.
 */
namespace DorlaTo.ICore.ITeach
{
    public interface IControlTypeID
    {
          string  ControlTypeID{get;}
    }
}
