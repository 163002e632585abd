/*
 * Shows Word, Excel and PowerPoint files inside a WinForms control by navigating an embedded
 * WebBrowser to the file path, but only after the extension is matched to an Office version that
 * can be started through COM. Construction first writes registry values for the Office document
 * classes. OpenFile then kills the Office processes recorded for the previous document, checks the
 * new file, records the running processes of the matching application and navigates. The Navigated
 * handler narrows that record to the processes that appeared since, so the next OpenFile ends
 * those. tmpfiletype, set during the check, decides which process name is tracked and whether
 * toolbars are hidden once a spreadsheet has loaded.
 */
namespace DorlaTo.CommonCon.TmpOffice
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using DorlaTo.CommonCon.TableEx;
    using log4net;
    using Microsoft.Win32;
    using SHDocVw;
    using WebBrowser = System.Windows.Forms.WebBrowser;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Reflection;
    using System.Drawing;
    using Application = Microsoft.Office.Interop.PowerPoint.Application;
    using _Application = Microsoft.Office.Interop.Word._Application;

    /// <summary>
    /// Per document the order is OpenFile, then Navigated, then DocumentCompleted from the browser.
    /// Both handlers depend on tmpfiletype and pro as OpenFile left them.
    /// </summary>
    public class UCOffice : UserControl
    {
        private IContainer components;
        private RichTextBoxEx richTextBoxActive;
        private WebBrowser wb;
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// Holds the lowercased extension without its dot, from the last file checked, and is empty
        /// before any check. It is overwritten even when the check fails.
        /// </summary>
        private string tmpfiletype = "";
        /// <summary>
        /// Between OpenFile and Navigated this holds the processes that were already running. After
        /// Inital it holds only those that appeared since. The next OpenFile kills whatever it
        /// holds.
        /// </summary>
        private List<Process> pro = new List<Process>();
        /// <summary>
        /// Starts as a placeholder object and is replaced by the browser's Document each time
        /// setToolbarStatus runs for a spreadsheet.
        /// </summary>
        private object _document = new object();

        public UCOffice()
        {
            // The browser must exist before the DocumentCompleted handler is attached below, and
            // the registry values are written before any OpenFile call can navigate.
            this.InitializeComponent();
            this.RegistorFileOpenMode();
            wb.DocumentCompleted+=new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);
        }
        /// <summary>
        /// Fires after each load. It acts only for spreadsheets, and any exception from the
        /// late-bound calls is logged so the load itself is not disturbed.
        /// </summary>
        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                string text = this.tmpfiletype;
                if (text != null)
                {
                    // Word and PowerPoint types return here, as does the empty value before any
                    // file has been checked. Their toolbars are left alone.
                    if ((text != "xls") && (text != "xlsx"))
                    {
                        return;
                    }
                    // This runs on every completed load, so each new spreadsheet gets its toolbars
                    // hidden again.
                    this.setToolbarStatus();
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("error finished", ex);
            }
        }


        /// <summary>
        /// Reaches the underlying COM browser through reflection, stores its Document and asks it
        /// to hide toolbars without prompting the user.
        /// </summary>
        private void setToolbarStatus()
        {
            string filetype = this.tmpfiletype;
            if(filetype == "pptx" || filetype == "ppt" || filetype == "pps" || filetype == "ppsx")
            {
                return;
            }
            // ActiveXInstance is typed as object, which is why the property read and ExecWB call
            // below go through InvokeMember.
            object browser = this.wb.ActiveXInstance;
            _document = browser.GetType().InvokeMember("Document", BindingFlags.GetProperty, null, browser, null);
            object missingObj = Type.Missing;
            // ExecWB takes a command, an option and an in and out argument. Type.Missing fills the
            // two arguments this command does not use.
            object[] Params = new object[] { OLECMDID.OLECMDID_HIDETOOLBARS, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, missingObj, missingObj };
            browser.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, browser, Params);

        }

        /// <summary>
        /// Ends Office processes left from the previous document, then, only if the file exists
        /// and a suitable Office version is installed, takes a new baseline and navigates. Each
        /// refusal is logged at debug level and nothing is thrown.
        /// </summary>
        public void OpenFile(string fileName)
        {
            // Each kill is tried on its own, and any exception is ignored so one process that has
            // already gone does not stop the rest. The list is not cleared here. If the checks
            // below fail, the same processes are tried again on the next call.
            foreach (Process process in this.pro)
            {
                try
                {
                    process.Kill();
                    continue;
                }
                catch
                {
                    continue;
                }
            }
            if (!File.Exists(fileName))
            {
                this._logger.Debug("文件不存在");
            }
            else if (!this.ChecFileType(fileName))
            {
                this._logger.Debug("文件类型非组件可打开的类型");
            }
            else if (!this.CheckTypeByCompoent(fileName))
            {
                this._logger.Debug("没有合适的组件可打开文件");
            }
            else
            {
                // Taken once CheckTypeByCompoent has set tmpfiletype to this file's type, so the
                // baseline lists the processes of the application that is about to open it.
                this.pro = this.GetCurrentApp();
                try
                {
                    // Navigate returns before loading finishes. The Navigated handler later turns
                    // the baseline taken above into the list of new processes.
                    this.wb.Navigate(fileName);
                }
                catch (Exception exception)
                {
                    // On failure pro keeps the baseline, so the next OpenFile kills processes that
                    // were running before this file was opened.
                    this._logger.Debug("error", exception);
                }
            }
        }

        /// <summary>
        /// Returns exactly what CheckTypeByCompoent returns and has the same side effect on
        /// tmpfiletype.
        /// </summary>
        protected bool ChecFileType(string fileName)
        {
            return this.CheckTypeByCompoent(fileName);
        }

        /// <summary>
        /// Maps the extension to an Office application and the versions it accepts. It returns true
        /// as soon as one accepted version answers, and false for any other extension.
        /// </summary>
        protected bool CheckTypeByCompoent(string fileName)
        {
            // For example "C:\a\Report.DOCX" gives ".DOCX", then ".docx", then "docx". A name with
            // no extension gives an empty string, which falls through the switch and returns
            // false.
            string extension = Path.GetExtension(fileName).ToLower().Replace(".", "");
            // Stored before the switch, so GetCurrentApp and DocumentCompleted see this type even
            // when the method returns false.
            this.tmpfiletype = extension;
            bool installed = false;
            switch (extension)
            {
                case "pps":
                    // The || stops at the first true, but every false probe still starts and quits
                    // an Office instance.
                    if (this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010))
                    {
                        installed = true;
                    }
                    break;
                    
                case "ppsx":
                    if (this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010))
                    {
                        installed = true;
                    }
                    break;

                case "pptx":
                    if (this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010))
                    {
                        installed = true;
                    }
                    break;

                case "docx":
                    if (this.IsInstalled(OfficeCompoent.WORD, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.WORD, Version.OFFICE2010))
                    {
                        installed = true;
                    }
                    break;

                case "xlsx":
                    if (this.IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2010))
                    {
                        installed = true;
                    }
                    break;

                // The older binary formats also accept the 2003 version. With only 2003 installed,
                // a "doc" file runs three Word probes, and only the third returns true.
                case "ppt":
                    if ((this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010)) || this.IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2003))
                    {
                        installed = true;
                    }
                    break;

                case "doc":
                    if ((this.IsInstalled(OfficeCompoent.WORD, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.WORD, Version.OFFICE2010)) || this.IsInstalled(OfficeCompoent.WORD, Version.OFFICE2003))
                    {
                        installed = true;
                    }
                    break;

                case "xls":
                    if ((this.IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2007) || this.IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2010)) || this.IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2003))
                    {
                        installed = true;
                    }
                    break;
            }
            return installed;
        }

        /// <summary>
        /// Starts the application through its COM class, reads its Version string, quits it, and
        /// compares that string with the one version asked for. Any failure, such as an
        /// unregistered class, is logged and gives false.
        /// </summary>
        public bool IsInstalled(OfficeCompoent com, Version ver)
        {
            string version = "";
            try
            {
                switch (com)
                {
                    case OfficeCompoent.EXCEL:
                        // Each probe creates and quits a full application instance, so a call
                        // costs one Office start.
                        Microsoft.Office.Interop.Excel.Application application = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                        version = application.Version;
                        application.Quit();
                        break;

                    case OfficeCompoent.WORD:
                        {
                            _Application wordApp = (_Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                            version = wordApp.Version;
                            object saveChanges = Type.Missing;
                            object originalFormat = Type.Missing;
                            object routeDocument = Type.Missing;
                            wordApp.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
                            break;
                        }
                    case OfficeCompoent.POWERPOINT:
                        {
                            Application pptApp = (Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("91493441-5A91-11CF-8700-00AA0060263B")));
                            version = pptApp.Version;
                            pptApp.Quit();
                            break;
                        }
                }
                // Only "11.0", "12.0" and "14.0" are recognised, paired with 2003, 2007 and 2010.
                // Any other version string, or a match for a version other than ver, falls through
                // to false.
                if (((version == "11.0") && (ver == Version.OFFICE2003)) || ((version == "12.0") && (ver == Version.OFFICE2007)))
                {
                    return true;
                }
                if ((version == "14.0") && (ver == Version.OFFICE2010))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Also reached if the COM class cannot be created, in which case no instance was
                // started.
                _logger.Debug("not found  office compent",ex);
            }
            
            return false;
        }

        /// <summary>
        /// Always throws, so a caller can use it as a final statement in a branch.
        /// </summary>
        protected void ThrowExption(string code, string msg)
        {
            throw new OfficeExption(code, msg);
        }

        public void SetFontFamily(FontFamily family)
        {
        }

        public void SetFontSize(float size)
        {
        }

        public void SetFontFamily(FontFamily family, float size)
        {
        }

        public void SetSelectionColor(Color color)
        {
        }

        public void SetSelectionBackColor(Color color)
        {
        }

        public void SetBold()
        {
        }

        public void SetItalic()
        {
        }

        public void SetLineHight(double value)
        {
        }

        public void SetBulletStyleAndType(RichTextBoxEx.AdvRichTextBulletStyle BulletStyle, RichTextBoxEx.AdvRichTextBulletType bulletType)
        {
        }

        public void SetStyle(FontStyle style)
        {
        }

        public void SetSelectionAlignment(HorizontalAlignment value)
        {
        }
        public void Delete()
        {
            
        }

        public void Cut()
        {
        }

        public void Paste()
        {
        }

        public void Copy()
        {
        }

        public void Undo()
        {
        }

        public void Redo()
        {
        }

        /// <summary>
        /// Called on every construction, so the values are rewritten each time a control is
        /// created. Each write goes through WriteRegistryKey and fails silently when it cannot be
        /// made.
        /// </summary>
        protected void RegistorFileOpenMode()
        {
            // The eight Word document classes, for versions 8, 11, 12 and 14, all receive this one
            // BrowserFlags value.
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.8", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.RTF.8", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.12", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.DocumentMacroEnabled.12", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.11", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.DocumentMacroEnabled.11", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.14", "BrowserFlags", -2147483612, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.DocumentMacroEnabled.14", "BrowserFlags", -2147483612, RegistryValueKind.DWord);

            // The Excel and PowerPoint classes receive a different BrowserFlags value, the same
            // for every one of them.
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.8", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetMacroEnabled.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetMacroEnabled.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);

            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetMacroEnabled.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.8", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);

            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.8", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.12", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.11", "BrowserFlags", -2147483488, RegistryValueKind.DWord);

            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.14", "BrowserFlags", -2147483488, RegistryValueKind.DWord);
            // This single empty array is written as the binary data of every value below.
            byte[] value = new byte[0];
            // Under this current-user key, one value is named after each Word, Excel and
            // PowerPoint class for versions 8, 11, 12 and 14.
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.11", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.11", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.11", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.8", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.8", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.8", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.12", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.12", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.12", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.14", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.14", value, RegistryValueKind.Binary);
            this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.14", value, RegistryValueKind.Binary);
        }

        /// <summary>
        /// OpenSubKey returns null when the key is absent, so SetValue throws and the catch creates
        /// the key instead. If CreateSubKey also fails, as it does for a user without write access
        /// to the hive, the value is left as it is and the control is still created.
        /// </summary>
        protected void WriteRegistryKey(RegistryKey root, string keypath, string key, object value, RegistryValueKind valuekind)
        {
            try
            {
                root.OpenSubKey(keypath, true).SetValue(key, value, valuekind);
                root.Close();
            }
            catch
            {
                try
                {
                    // CreateSubKey opens the key if it already exists. So this fallback also
                    // covers a key that exists but whose first open for writing threw.
                    root.CreateSubKey(keypath).SetValue(key, value, valuekind);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Maps tmpfiletype to an Office process name and returns every running process with that
        /// name. Only the six doc, xls and ppt extensions map to a name, and any other type leaves
        /// it empty.
        /// </summary>
        private List<Process> GetCurrentApp()
        {
            string filetype = this.tmpfiletype;
            string processname = "";
            switch (filetype)
            {
                case "docx":
                    processname = "WINWORD";
                    break;

                case "doc":
                    processname = "WINWORD";
                    break;

                case "xlsx":
                    processname = "EXCEL";
                    break;

                case "xls":
                    processname = "EXCEL";
                    break;

                case "ppt":
                    processname = "POWERPNT";
                    break;

                case "pptx":
                    processname = "POWERPNT";
                    break;
            }
            // Each call returns fresh Process objects, so matching against earlier results has to
            // compare Id, not references.
            return Process.GetProcessesByName(processname).ToList<Process>();
        }

        /// <summary>
        /// Runs once the browser has navigated to the file, after OpenFile has taken its baseline.
        /// </summary>
        private void wb_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            this.Inital();
        }

        /// <summary>
        /// Sets pro to the processes of the current type that are running now but were not in the
        /// baseline. For example, a baseline of ids {10} and current ids {10, 42} leaves {42}.
        /// </summary>
        protected void Inital()
        {
            List<Process> currentProcess = this.GetCurrentApp();
            Process[] arrayBefore = new Process[currentProcess.Count];
            currentProcess.CopyTo(arrayBefore);
            // Both lists hold the same Process objects. That is why List.Remove, which compares
            // references, finds process2 in newProcess.
            List<Process> newProcess = arrayBefore.ToList<Process>();
            foreach (Process process in this.pro)
            {
                foreach (Process process2 in currentProcess)
                {
                    if (process2.Id == process.Id)
                    {
                        newProcess.Remove(process2);
                    }
                }
            }
            // From here until the next OpenFile, pro names the processes that OpenFile will kill.
            this.pro = newProcess;
        }

        /// <summary>
        /// The child controls are disposed by base.Dispose through the Controls collection.
        /// components is disposed only when it has been set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is added before the rich text box, so it comes first in Controls and sits in
        /// front while both fill the control. Navigated is attached here, and DocumentCompleted is
        /// attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBoxActive = new RichTextBoxEx();
            this.wb = new WebBrowser();
            base.SuspendLayout();
            this.richTextBoxActive.BorderStyle = BorderStyle.None;
            this.richTextBoxActive.BulletStyle = RichTextBoxEx.AdvRichTextBulletStyle.DoubleParenthesis;
            this.richTextBoxActive.BulletType = RichTextBoxEx.AdvRichTextBulletType.Default;
            this.richTextBoxActive.Dock = DockStyle.Fill;
            this.richTextBoxActive.Font = new Font("宋体", 20f);
            this.richTextBoxActive.ForeColor = Color.Black;
            this.richTextBoxActive.Location = new Point(0, 0);
            this.richTextBoxActive.Name = "richTextBoxActive";
            this.richTextBoxActive.Size = new Size(380, 270);
            this.richTextBoxActive.TabIndex = 0;
            this.richTextBoxActive.Text = "";
            this.wb.Dock = DockStyle.Fill;
            this.wb.Location = new Point(0, 0);
            this.wb.MinimumSize = new Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new Size(380, 270);
            this.wb.TabIndex = 1;
            this.wb.Navigated += new WebBrowserNavigatedEventHandler(this.wb_Navigated);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.wb);
            base.Controls.Add(this.richTextBoxActive);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.Name = "UCOffice";
            base.Size = new Size(380, 270);
            base.ResumeLayout(false);
        }


    }
}
