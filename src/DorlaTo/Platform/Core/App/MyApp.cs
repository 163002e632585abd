/*
 * Holds process-wide services as static properties. Only ServiceLocator gets a value here, from
 * the static constructor, before any member is first used. The others stay null until code in this
 * assembly assigns them through their internal setters.
 */
using System;
using DorlaTo.Platform.Core.Event;
using DorlaTo.Common.CharHelper;
using CommonServiceLocator;
using DorlaTo.Platform.Core.Skin;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Platform.Core.App
{
    public static class MyApp
    {
        static MyApp() {
            ServiceLocator = ObjectBuilderFactory.Instance;
        }
        public static IServiceLocator ServiceLocator { get; internal set; }

        static EventAggregator _messages ;

        public static Skin.ThemeManager ThemeContext { get; internal set; }
        public static AppNetwork NetworkContext { get; internal set; }

        public static ICore.ICommandService CommandService { get; internal set; }
        
        /// <summary>
        /// 浏览器管理器
        /// </summary>
        public static ICore.IBrowserManager BrowserManager { get; internal set; }
    

        /// <summary>
        /// Unlike the other members, this one has a public setter, so any assembly can replace the
        /// aggregator.
        /// </summary>
        public static EventAggregator MessageCollection
        {
            get { return _messages; }
            set { _messages  = value; }
        }

        public static Uri HostUri { get; internal set; }

        public static Uri ResPlatformHostUri { get; internal set; }

        public static ICore.IApp Instance { get; internal set; }
        public static AppRuntime Runtime { get; internal set; }
        public static Facade Facade { get; internal set; }
    }

}
