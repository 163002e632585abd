/*
 * Stores and reads values by string key in the current AppDomain's data; an unset key reads as
 * default(T).
 */
using System;

namespace DorlaTo.Common.CharHelper
{
	public class DomainHelper
	{
		public static void SetDomainValue(string key, object value)
		{
			AppDomain.CurrentDomain.SetData(key, value);
		}

		public static T GetDomainValue<T>(string key)
		{
			object value = AppDomain.CurrentDomain.GetData(key);
			if (value == null) return default(T);
			return (T)value;
		}
	}
}
