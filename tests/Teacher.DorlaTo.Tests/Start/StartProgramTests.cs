using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DorlaTo.Common.CharHelper;
using Xunit;

namespace DorlaTo.Tests.Start
{
    public class StartProgramTests
    {
        static object Call(string method, params object[] args)
        {
            var info = typeof(DorlaTo.Start.Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
            try { return info.Invoke(null, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        [Fact]
        public void SchemeArgumentCarriesAccountPasswordAndRestart()
        {
            // Pairs are written key$value and separated by spaces; the bool returned here follows
            // l$true.
            bool logger = (bool)Call("ResolveArgument", (object)new[] { "dorlato://a$tom pw$secret r$1 l$true" });

            Assert.True(logger);
            Assert.Equal("tom", DomainHelper.GetDomainValue<string>("account"));
            Assert.Equal("secret", DomainHelper.GetDomainValue<string>("password"));
            Assert.True(DomainHelper.GetDomainValue<bool>("IsRestart"));
            // An empty argument list sets IsRestart back to false, so values from the previous
            // call don't carry over.
            Call("ResolveArgument", (object)new string[0]);
            Assert.False(DomainHelper.GetDomainValue<bool>("IsRestart"));
        }

        [Fact]
        public void BadLoggerValueIsRefused()
        {
            // "maybe" is no bool, so parsing l throws FormatException.
            Assert.Throws<FormatException>(() => Call("ResolveArgument", (object)new[] { "dorlato://l$maybe" }));
        }

        [Fact]
        public void LibIniSkipsCommonButLoadsCommonCon()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "lib.ini");
            // The real lib.ini is saved here and written back in finally, since the test replaces
            // its contents.
            string saved = File.ReadAllText(ini);
            var asked = new List<string>();
            // The probe names belong to no loadable assembly, so each load attempt raises
            // AssemblyResolve; the handler records the simple name requested and returns null,
            // letting that load fail.
            ResolveEventHandler handler = (s, e) => { lock (asked) asked.Add(new AssemblyName(e.Name).Name); return null; };
            AppDomain.CurrentDomain.AssemblyResolve += handler;
            try
            {
                File.WriteAllText(ini, "Probe.DorlaTo.Common\nProbe.DorlaTo.CommonCon\n");
                Call("DllInitialSync");
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= handler;
                File.WriteAllText(ini, saved);
            }
            // The CommonCon line is loaded while the Common line is skipped, so a name that only
            // begins with the skipped one is still loaded.
            Assert.Contains("Probe.DorlaTo.CommonCon", asked);
            Assert.DoesNotContain("Probe.DorlaTo.Common", asked);
        }
    }
}
