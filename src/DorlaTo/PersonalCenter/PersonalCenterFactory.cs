/*
 * Hands out one cached host per kind. Each Create method builds its module on first call and
 * returns that same instance afterward, until the matching Remove clears it. Dispose only drops
 * both references and does not dispose the hosts themselves.
 */
using System;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.ICore;

namespace DorlaTo.PersonalCenter
{
	public class PersonalCenterFactory : IObjectFactory, IDisposable
	{
		private IHost _personalHost;
		private IHost _classSpaceHost;
		
		public PersonalCenterFactory()
		{
		}
		
		public IHost CreatePersonalHost()
		{
			if (_personalHost == null) {
				_personalHost = new DorlaTo.Personal.Module.PersonalModule();
			}
			return _personalHost;
		}
		
		public void RemovePersonalHost()
		{
			_personalHost = null;
		}
		
		public IHost CreateClassSpaceHost()
		{
			if (_classSpaceHost == null) {
				_classSpaceHost = new DorlaTo.PersonalCenter.Module.ClassSpaceModule();
			}
			return _classSpaceHost;
		}
		
		public void RemoveClassSpaceHost()
		{
			_classSpaceHost = null;
		}
		
		public void Dispose()
		{
			RemoveClassSpaceHost();
			RemovePersonalHost();
		}
	}
}
