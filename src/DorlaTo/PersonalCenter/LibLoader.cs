/*
 * Registers the personal-center hosts with the application's object builder. One factory is
 * created and exposed under three names: the factory itself and its two hosts. The host lambdas
 * call into the factory each time they run, and it hands back its cached instance.
 */
using Unity;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.PersonalCenter
{
	public class LibLoader
	{
		private PersonalCenterFactory _factory;
		
		public LibLoader()
		{
			// Runs before the registrations so that _factory is set before any lambda can read it.
			CreateFactory();   
		    IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
		    
		    builder.AddBuilder<IObjectFactory>(() => { return _factory; }, "PersonalCenterFactory");

		    builder.AddBuilder<IHost>(() => { return _factory.CreatePersonalHost(); }, "modulePersonal");

		    builder.AddBuilder<IHost>(() => { return _factory.CreateClassSpaceHost(); }, "moduleClassSpace");
		}
		
		private void CreateFactory()
		{
			if (_factory == null) {
				_factory = new PersonalCenterFactory();
			}
		}
	}
}
