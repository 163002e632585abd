using System;

namespace DorlaTo.Start
{
	/// <summary>
	/// Creates the loader and runtime types that the start program finds by name.
	/// </summary>
	public static class FastActivator
	{
		public static object NewInstance(Type type, params object[] args)
		{
			return Activator.CreateInstance(type, args);
		}
	}
}
