/*
 * Starts the program twice under mono with the same scheme argument and watches its log file. The
 * first run must log StartApp; a second run must then exit within a minute, and the log must show
 * PublishNotify:startNew. The log is deleted first so only lines from this run count, and the
 * first process is killed at the end if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace DorlaTo.Tests.Start
{
    public class StartHandOverTests
    {
        static Process StartProgram(string args = "")
        {
            var info = new ProcessStartInfo("mono", "Teacher.DorlaTo.Start.exe " + args)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false
            };
            // MONO_IOMAP=all has mono match paths without regard to case and accept backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["TEMP"] = Path.GetTempPath();
            return Process.Start(info);
        }

        static bool LogShows(string log, string text, int seconds)
        {
            // Polls four times a second for the given number of seconds; FileShare.ReadWrite lets
            // the log be read while the program writes it, and an IOException, such as the file
            // not existing yet, just means another try.
            for (int i = 0; i < seconds * 4; i++)
            {
                try
                {
                    using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        if (reader.ReadToEnd().Contains(text)) return true;
                }
                catch (IOException) { }
                Thread.Sleep(250);
            }
            return false;
        }

        [Fact]
        public void SecondStartHandsOverToTheRunningInstance()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "dorlato.log");
            if (File.Exists(log)) File.Delete(log);
            Process first = StartProgram("dorlato://l$true");
            try
            {
                Assert.True(LogShows(log, "StartApp", 60));
                Process second = StartProgram("dorlato://l$true");
                Assert.True(second.WaitForExit(60000));
                Assert.True(LogShows(log, "PublishNotify:startNew", 30));
            }
            finally
            {
                if (!first.HasExited) first.Kill();
            }
        }
    }
}
