/*
 * Lock-screen message whose type always reads "LockScreen". Only the getter is overridden, so
 * assigning type changes nothing that is read back; on switches locking.
 */
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 锁屏
    /// </summary>
    public class LockScreen : Message
    {
        public override string type
        {
            get { return "LockScreen"; }
        }

        /// <summary>
        /// 开始锁屏
        /// </summary>
        public bool on { get; set; }
    }
}
