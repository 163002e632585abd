/*
 * A logical directory in a drive, linked to its parent and ordered by orderId.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveLogicdir
    {
        public string logicdirId;
        public string parentId;
        public string netdrvId;
        public string displayName;
        public int orderId;

    }
}
