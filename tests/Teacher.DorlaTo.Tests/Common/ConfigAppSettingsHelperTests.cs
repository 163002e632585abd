/*
 * Each test writes a small config file with a random name in the temp folder, reads or changes it
 * through ConfigAppSettingsHelper, and deletes it in a finally block, so no test depends on
 * another's file.
 */
using System.IO;
using DorlaTo.Common.CharHelper;
using Xunit;

namespace DorlaTo.Tests.CommonHelpers
{
    /// <summary>
    /// Settings come from the appSettings of config\dorlato.app.config, with the caller's default
    /// for what is missing or does not parse.
    /// </summary>
    public class ConfigAppSettingsHelperTests
    {
        [Fact]
        public void ReadsValuesAndFallsBackToDefaults()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            // The keys cover each fallback case: timeout parses, so 25 is returned instead of the
            // default 5000; interval holds "x", so the default 300 comes back; browserCore is
            // absent, so "webkit" comes back.
            File.WriteAllText(file, "<configuration><appSettings>"
                + "<add key=\"host\" value=\"http://127.0.0.1:9000/\"/><add key=\"timeout\" value=\"25\"/>"
                + "<add key=\"splashEnable\" value=\"True\"/><add key=\"interval\" value=\"x\"/>"
                + "</appSettings></configuration>");
            try
            {
                var settings = new ConfigAppSettingsHelper(file);
                Assert.Equal("http://127.0.0.1:9000/", settings.GetStringValue("host", ""));
                Assert.Equal(25, settings.GetIntValue("timeout", 5000));
                Assert.True(settings.GetBooleanValue("splashEnable", false));
                Assert.Equal(300, settings.GetIntValue("interval", 300));
                Assert.Equal("webkit", settings.GetStringValue("browserCore", "webkit"));
                // A path with no file behind it still gives a helper, and it answers with the
                // caller's defaults rather than throwing.
                Assert.False(new ConfigAppSettingsHelper(file + ".missing").GetBooleanValue("splashEnable", false));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SaveWritesChangedValuesBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            File.WriteAllText(file, "<configuration><appSettings><add key=\"branchType\" value=\"common\"/></appSettings></configuration>");
            try
            {
                var settings = new ConfigAppSettingsHelper(file);
                settings.SetStringValue("branchType", "selbevex");
                // IsOpenMode is also written to appSettings on Save: false is stored as the text
                // "0" and is read back as false.
                settings.IsOpenMode = false;
                Assert.True(settings.Save());

                // A second helper on the same path shows that Save wrote the file, not just the
                // first helper's memory.
                var reread = new ConfigAppSettingsHelper(file);
                Assert.Equal("selbevex", reread.GetStringValue("branchType", "common"));
                Assert.Equal("0", reread.GetStringValue("IsOpenMode", ""));
                Assert.False(reread.IsOpenMode);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
