/*
 * Pairs a resource id with a single boolean info flag.
 */
namespace DorlaTo.Model.ResModel
{
    public class ResourceStatus
    {
        public bool info;

        public string resId;
    }

}
