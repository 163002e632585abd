#region

using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

#endregion

namespace DorlaTo.TransferTask {
	/// <summary>
	/// 多任务激发
	/// </summary>
	public delegate void TransferInvoke(object sender, object e);
}
