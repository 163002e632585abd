/*
 * Relays zip progress events. SaveProgress sorts DotNetZip save events by type and forwards them
 * to the BuildProgress singleton. The static zipFileName labels the start and per-entry calls.
 * ExtractProgress prints extract progress to the console and, when streamr is set, to a log. The
 * DisplaySaveProgress_ methods print the same kinds of save events to the console and, when
 * streamw is set, to a log. All state is static and shared by every caller. justHadByteUpdate
 * records whether the last output was a byte-count line, so the next entry line can start on a new
 * line.
 */
using Ionic.Zip;
using System;
using System.Windows.Forms;

namespace DorlaTo.BookPack.UI
{
    /// <summary>
    /// 显示压缩包的进度
    /// </summary>
    public class ZipProgress
    {
        /// <summary>
        /// 当前操作的zip包文件名
        /// </summary>
        public static string zipFileName;

        /// <summary>
        /// Event types other than these four are ignored.
        /// </summary>
        public static void SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Saving_Started)
            {
                UI_Saving_Started(sender, e);

            }
            else if (e.EventType == ZipProgressEventType.Saving_Completed)
            {
                // Cleared on completion so a later run does not start with a pending line break.
                justHadByteUpdate = false;
                UI_Saving_Completed(sender, e);
            }
            else if (e.EventType == ZipProgressEventType.Saving_BeforeWriteEntry)
            {
                UI_Saving_BeforeWriteEntry(sender, e);
                justHadByteUpdate = false;
            }
            else if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead)
            {
                justHadByteUpdate = true;
                UI_Saving_EntryBytesRead(sender, e);
            }
        }


        private static void UI_Saving_Started(object sender, SaveProgressEventArgs e)
        {
            BuildProgress.Instance.UI_Saving_Started(zipFileName);
        }

        private static void UI_Saving_Completed(object sender, SaveProgressEventArgs e)
        {
            BuildProgress.Instance.UI_Saving_Completed();
        }

        private static void UI_Saving_BeforeWriteEntry(object sender, SaveProgressEventArgs e)
        {
            // Passes total entries before entries saved so far, in that order.
            BuildProgress.Instance.UI_Saving_BeforeWriteEntry(zipFileName, e.EntriesTotal, e.EntriesSaved);
        }

        private static void UI_Saving_EntryBytesRead(object sender, SaveProgressEventArgs e)
        {
            // Reports the full entry name, including any folder, with total bytes before bytes
            // done.
            BuildProgress.Instance.UI_Saving_EntryBytesRead(e.CurrentEntry.FileName, e.TotalBytesToTransfer, e.BytesTransferred);
        }


        // 在控制台显示进度条
        static void DisplaySaveProgress_Saving_Started(object sender, SaveProgressEventArgs e)
        {
            // When streamw is set, each console line here is also written to that log.
            Console.WriteLine("Saving: {0}", e.ArchiveName);
            if (streamw != null)
            {
                string strflow = string.Format("Saving: {0}", e.ArchiveName);
                streamw.WriteLine(strflow);
            }
        }

        static void DisplaySaveProgress_Saving_Completed(object sender, SaveProgressEventArgs e)
        {
            Console.WriteLine();
            Console.WriteLine("Done: {0}", e.ArchiveName);

            if (streamw != null)
            {
                string strflow = System.Environment.NewLine;
                strflow += string.Format("Done: {0}", e.ArchiveName);
                streamw.WriteLine(strflow);


                // Closing ends the log, but the field keeps its reference.
                streamw.Close();
            }
        }

        static void DisplaySaveProgress_Saving_BeforeWriteEntry(object sender, SaveProgressEventArgs e)
        {
            // A blank line first ends the run of byte-count lines from the previous entry.
            if (justHadByteUpdate)
                Console.WriteLine();

            // Only the file name is shown; the entry's folder path is dropped.
            string strFileName = System.IO.Path.GetFileName(e.CurrentEntry.FileName);
            Console.WriteLine("  Writing: {0} ({1}/{2})",
                         strFileName,
                         e.EntriesSaved,
                         e.EntriesTotal);
            if (streamw != null)
            {
                string strflow = "";
                if (justHadByteUpdate)
                    strflow = System.Environment.NewLine;
                strflow += string.Format("  Writing: {0} ({1}/{2})",
                                          strFileName,
                                          e.EntriesSaved,
                                          e.EntriesTotal);

                streamw.WriteLine(strflow);
            }
        }

        static void DisplaySaveProgress_Saving_EntryBytesRead(object sender, SaveProgressEventArgs e)
        {
            // The percentage is bytes done divided by one hundredth of the total. For example, 512
            // of 2048 gives 512 / 20.48 = 25, and N0 prints "25".
            Console.WriteLine("     {0}/{1} ({2:N0}%)",
                                       e.BytesTransferred,
                                      e.TotalBytesToTransfer,
                                  e.BytesTransferred / (0.01 * e.TotalBytesToTransfer));

            if (streamw != null)
            {
                string strflow = string.Format("     {0}/{1} ({2:N0}%)",
                                       e.BytesTransferred,
                                      e.TotalBytesToTransfer,
                                  e.BytesTransferred / (0.01 * e.TotalBytesToTransfer));
                streamw.WriteLine(strflow);
            }
        }

        /// <summary>
        /// streamw logs save output and streamr logs extract output; while they are null, output
        /// goes only to the console.
        /// </summary>
        static System.IO.StreamWriter streamw = null;
        static System.IO.StreamWriter streamr = null;


        /// <summary>
        /// Set after a byte-count line and cleared after an entry header; both save and extract
        /// handlers read and write it.
        /// </summary>
        static bool justHadByteUpdate = false;


        public static void ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Extracting_EntryBytesWritten)
            {
                Console.Write("   {0}/{1} ({2:N0}%)",
                                   e.BytesTransferred,
                                  e.TotalBytesToTransfer,
                                  (e.BytesTransferred / (0.01 * e.TotalBytesToTransfer)));

                // Ends the line so each byte update appears on its own line.
                Console.Write(Environment.NewLine);
                if (streamr != null)
                {
                    string strflow = string.Format("   {0}/{1} ({2:N0}%)",
                                      e.BytesTransferred,
                                     e.TotalBytesToTransfer,
                                     (e.BytesTransferred / (0.01 * e.TotalBytesToTransfer)));

                    streamr.WriteLine(strflow);
                }
                justHadByteUpdate = true;
            }
            else if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                if (streamr != null)
                {
                    string strflow = "";
                    if (justHadByteUpdate)
                        strflow = Environment.NewLine;
                    strflow += string.Format("Extracting: {0}", e.CurrentEntry.FileName);
                    streamr.WriteLine(strflow);
                }

                // The log line and the console line both get the extra break when the previous
                // output was a byte count.
                if (justHadByteUpdate)
                    Console.WriteLine();
                Console.WriteLine("Extracting: {0}", e.CurrentEntry.FileName);
                justHadByteUpdate = false;
            }
            else if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractAll)
            {
                if (streamr != null)
                {
                    string strFlow = string.Format("Saving: {0}", e.ArchiveName);
                    streamr.WriteLine("ExtractAll() begins");
                    streamr.WriteLine(strFlow);
                }
            }
            else if (e.EventType == ZipProgressEventType.Extracting_AfterExtractAll)
            {
                if (streamr != null)
                {
                    streamr.WriteLine("ExtractAll() has completed");
                    string strflow = System.Environment.NewLine;
                    strflow += string.Format("Done: {0}", e.ArchiveName);
                    streamr.WriteLine(strflow);
                    // Closes the extract log after the final line; the field still holds the
                    // closed writer.
                    streamr.Close();
                }
            }
        }
    }
}
