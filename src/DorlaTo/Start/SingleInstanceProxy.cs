using System;
using System.Reflection;

namespace DorlaTo.Start
{
	/// <summary>
	/// The Remoting object of the running instance: a second start calls Enforcer on it, and the
	/// running instance tells its runtime (AppRuntime.RunNew) to come to the front.
	/// </summary>
	public class SingleInstanceProxy : MarshalByRefObject
	{
		static Func<object, object> _running;
		readonly Func<object, object> _enforcer;

		public SingleInstanceProxy(Func<object, object> enforcer)
		{
			_running = _enforcer = enforcer;
		}

		/// <summary>
		/// Used where Remoting creates the registered well-known object itself: it answers with
		/// the running instance's handler.
		/// </summary>
		public SingleInstanceProxy() : this(_running)
		{
		}

		public object Enforcer(object param)
		{
			return _enforcer(param ?? this);
		}

		public void PublishNotify(string msg)
		{
			Program.PrintLog("PublishNotify:" + msg);
			Type runtimeType = Type.GetType(Program.GetRuntimeTypeName());
			if (runtimeType == null)
				return;
			Type myApp = runtimeType.Assembly.GetType("DorlaTo.Platform.Core.App.MyApp");
			object runtime = myApp == null ? null : myApp.GetProperty("Runtime").GetValue(null, null);
			if (runtime != null)
				runtimeType.GetMethod("RunNew").Invoke(runtime, new object[] { msg });
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
