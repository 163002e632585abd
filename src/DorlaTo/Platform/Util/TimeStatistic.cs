/*
 * Prints timing messages to the console and can also append them to a text file. DumpTime labels
 * the current local time with a keyword and always runs. Both DumpTimeSpan overloads run only
 * while the shared Enable flag is set. They measure elapsed milliseconds against a start value the
 * caller took from Environment.TickCount. The typed overload builds a format string and passes it
 * to the other overload.
 */
using System;
using System.IO;

namespace DorlaTo.Platform.Util
{
    public class TimeStatistic
    {
        /// <summary>
        /// Defaults to false, so the DumpTimeSpan overloads write nothing and return -1 until a
        /// caller sets it.
        /// </summary>
        public static bool Enable { get; set; }
        public static void DumpTime(string infoKeyword, string logFileName = null)
        {
            string strInfo = string.Empty;
            if (string.IsNullOrEmpty(infoKeyword))
                strInfo = "\t===== " + DateTime.Now.ToLocalTime();
            else
                strInfo = "\t===== " + infoKeyword + " " + DateTime.Now.ToLocalTime();

            Console.WriteLine(strInfo);
            if (!string.IsNullOrEmpty(logFileName))
            {
                // Opens the file in append mode, creating it if needed, writes one line and closes
                // it again.
                StreamWriter streamWriter = File.AppendText(logFileName);
                streamWriter.WriteLine(strInfo);
                streamWriter.Close();
            }
        }


        /// <summary>
        /// 输出统计耗时
        ///千万注意，tmStart应该是 Environment.TickCount 值
        /// </summary>
        /// <param name="typeIndex">统计类型序号</param>
        /// <param name="infoKeyword">耗时关键字</param>
        /// <param name="logFileName">日志文件名</param>
        public static int DumpTimeSpan(int tmStart, int typeIndex, string infoKeyword, string logFileName = null)
        {
            if (!Enable) return -1;
            if (string.IsNullOrEmpty(infoKeyword))
                infoKeyword = "耗时";
            // For example, typeIndex 3 and keyword "load" give "3\t ==== load \t{0}毫秒", and {0}
            // receives the span.
            string infoFormat = typeIndex.ToString() + "\t ==== " + infoKeyword + " \t{0}毫秒";
            return DumpTimeSpan(tmStart, infoFormat, logFileName);
        }

        public static int DumpTimeSpan(int tmStart, string infoFormat, string logFileName)
        {
            if (!Enable) return -1;
            int tmEnd = System.Environment.TickCount;
            // For example, a start of 1000 and a current count of 1250 give 250 milliseconds.
            int span = tmEnd - tmStart;
            if (string.IsNullOrEmpty(infoFormat))
                infoFormat = "100\t===== 耗时 \t{0}\t 毫秒";
            Console.WriteLine(infoFormat, span);
            if (!string.IsNullOrEmpty(logFileName))
            {
                StreamWriter streamWriter = File.AppendText(logFileName);
                streamWriter.WriteLine(infoFormat, span);
                streamWriter.Close();
            }
            return span;
        }
    }
}
