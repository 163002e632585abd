/*
 * Wraps an array of ResourceStatus entries under a single result field.
 */
namespace DorlaTo.Model.ResModel
    {
   public class CheckResStatusResult
    {
        public ResourceStatus[] result;
    }
}
