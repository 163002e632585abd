/*
 * Declares a callback signature whose payload is an untyped object.
 */
namespace DorlaTo.ModelService.TeachAction
{
    public delegate void TransferInvoke(object sender, object e);
}
