/*
 * Shows Word, Excel and PowerPoint files inside an embedded WebBrowser, so a document opens within
 * the control. On construction it writes BrowserFlags values for the Office ProgIDs under HKLM and
 * empty binary values under an HKCU AttachmentExecute key. OpenFile kills the Office processes
 * left from the previous file, checks the extension against an installed Office version, snapshots
 * the running processes of the matching application and navigates the browser to the file. When
 * navigation ends, Inital narrows that snapshot to the processes that started since then, and the
 * next OpenFile kills them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using SHDocVw;
using DorlaTo.CommonCon.TableEx;

namespace DorlaTo.CommonCon.TmpOffice
{
    /// <summary>
    /// Holds one document at a time: opening another replaces the page in wb and ends the Office
    /// processes that the previous document started.
    /// </summary>
    public class UCOffice : UserControl
    {
        /// <summary>
        /// Lowercase file extension without the dot, such as "docx". CheckTypeByCompoent sets it,
        /// and setToolbarStatus, wb_DocumentCompleted and GetCurrentApp read it to choose their
        /// behaviour.
        /// </summary>
        private string tmpfiletype = "";
        /// <summary>
        /// Between Navigate and Navigated this holds the matching processes that ran before
        /// navigation. After Inital it holds only the processes started since then, which OpenFile
        /// kills.
        /// </summary>
        List<Process> pro = new List<Process>();
        /// <summary>
        /// Receives the hosted document object that setToolbarStatus reads from the browser's
        /// ActiveX instance.
        /// </summary>
        object _document = new object();
        RichTextBoxEx richTextBoxActive;
        /// <summary>
        /// The browser that hosts the opened file. InitializeComponent adds it before
        /// richTextBoxActive, so it sits in front of it with the same Fill docking.
        /// </summary>
        System.Windows.Forms.WebBrowser wb;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The registry values are written on every construction, before any file is opened.
        /// Navigated is wired in InitializeComponent and DocumentCompleted here, so both handlers
        /// exist before the first OpenFile.
        /// </summary>
        public UCOffice()
        {
            this.InitializeComponent();
            this.RegistorFileOpenMode();
            wb.DocumentCompleted +=new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);
        }

        /// <summary>
        /// Runs when the hosted document has loaded. Only Excel files get further work, and any
        /// exception from the COM calls is swallowed so a load never fails here.
        /// </summary>
        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                switch (tmpfiletype)
                {
                    case "xls":
                    case "xlsx":
                        setToolbarStatus();
                        break;
                    case "pptx":
                    case "ppt":
                    case "pps":
                        break;
                    case "ppsx":
                        break;
                }
            }
            catch (Exception)
            { 
            }           
        }

        /// <summary>
        /// Returns early for presentation types. For the rest it fetches the browser's ActiveX
        /// object, stores its Document property and asks it through ExecWB to hide toolbars without
        /// prompting the user. Late binding through InvokeMember avoids a compile-time reference to
        /// the browser's COM type.
        /// </summary>
        private void setToolbarStatus()
        {
            switch (tmpfiletype)
            {
                case "pptx":
                case "ppt":
                case "pps":
                    return;
                case "ppsx":
                    return;
                default:
                    break;
            }
            object app = wb.ActiveXInstance;
            this._document = app.GetType().InvokeMember("Document", System.Reflection.BindingFlags.GetProperty, null, app, null);
            object missing = System.Reflection.Missing.Value;
            app.GetType().InvokeMember("ExecWB", System.Reflection.BindingFlags.InvokeMethod, null, app, new object[] { OLECMDID.OLECMDID_HIDETOOLBARS, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, missing, missing });
        }

        /// <summary>
        /// Every process recorded for the previous document is killed first. A kill that fails, for
        /// example on a process that has already exited, is ignored.
        /// </summary>
        public void OpenFile(string fileName)
        {
            foreach (Process pr  in pro)
            {
                try
                {
                    pr.Kill();
                }
                catch 
                {
                 
                }
            }

            // Reset so that if this file is rejected, the next call has nothing left to kill.
            this.pro = new List<Process>();
            // For a missing file nothing further happens, but the previous document's processes
            // have already been ended.
            if (!File.Exists(fileName))
            {
            }
            else
            {
                if(!ChecFileType(fileName))
                    return;

                if (!CheckTypeByCompoent(fileName))
                    return;

                // tmpfiletype now holds this file's extension. This snapshot must be taken before
                // Navigate so Inital can tell which processes are new.
                this.pro = GetCurrentApp();

                try
                {
                    // Navigation errors are swallowed. The process snapshot stays in pro either
                    // way.
                    wb.Navigate(fileName);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Delegates to CheckTypeByCompoent, so it also sets tmpfiletype.
        /// </summary>
        protected bool ChecFileType(string fileName)
        {            
            return CheckTypeByCompoent(fileName);
        }

        /// <summary>
        /// Normalises the extension, so "Report.DOCX" gives "docx". It stores the result in
        /// tmpfiletype even when the check fails. The result is true only if a suitable Office
        /// version is installed. Binary formats also accept Office 2003, while Open XML and
        /// slide-show formats need 2007 or 2010. Any unlisted extension returns false.
        /// </summary>
        protected bool CheckTypeByCompoent(string fileName)
        {
            string extName = Path.GetExtension(fileName).ToLower().Replace(".","");
            this.tmpfiletype = extName;
            bool bReturn = false;
            switch (extName)
            {
                case "pps":
                    if (IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010))
                        bReturn = true;
                    break;
              case "ppsx":
                     if (IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010))
                        bReturn = true;
                    break;
                case "pptx":
                    if (IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010))
                        bReturn = true;
                    break;
                case "docx":
                    if (IsInstalled(OfficeCompoent.WORD, Version.OFFICE2007) || IsInstalled(OfficeCompoent.WORD, Version.OFFICE2010))
                        bReturn = true;
                    break;
                case "xlsx":
                    if (IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2007) || IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2010))
                        bReturn = true;
                    break;
                case "ppt":
                    if (IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2007) || IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2010) || IsInstalled(OfficeCompoent.POWERPOINT, Version.OFFICE2003))
                        bReturn = true;
                    break;
                case "doc":
                    if (IsInstalled(OfficeCompoent.WORD, Version.OFFICE2007) || IsInstalled(OfficeCompoent.WORD, Version.OFFICE2010) || IsInstalled(OfficeCompoent.WORD, Version.OFFICE2003))
                        bReturn = true;
                    break;
                case "xls":
                    if (IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2007) || IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2010) || IsInstalled(OfficeCompoent.EXCEL, Version.OFFICE2003))
                        bReturn = true;
                    break;
            }

            return bReturn;
        }

        /// <summary>
        /// Finds out the installed version by starting the application through COM from its CLSID,
        /// reading Version and quitting it. Each call therefore launches and closes an Office
        /// program.
        /// </summary>
        public bool IsInstalled( OfficeCompoent com, Version ver)

        {
            string officeversion = "";
            try
            {
                switch (com)
                {
                    case OfficeCompoent.EXCEL:
                        Microsoft.Office.Interop.Excel.Application ExcelApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                        officeversion = ExcelApp.Version;
                        ExcelApp.Quit();
                        break;
                    case OfficeCompoent.WORD:
                        Microsoft.Office.Interop.Word.Application word = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                        officeversion = word.Version;
                        object missing = Type.Missing;
                        ((Microsoft.Office.Interop.Word._Application)word).Quit(ref missing, ref missing, ref missing);
                        break;
                    case OfficeCompoent.POWERPOINT:
                        Microsoft.Office.Interop.PowerPoint.Application pptApp = (Microsoft.Office.Interop.PowerPoint.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("91493441-5A91-11CF-8700-00AA0060263B")));
                        officeversion = pptApp.Version;
                        pptApp.Quit();
                        break;
                }

                // Maps "11.0" to OFFICE2003, "12.0" to OFFICE2007 and "14.0" to OFFICE2010. A
                // match is needed for the ver asked. For example, "14.0" with OFFICE2007 returns
                // false, as does any other version string.
                if (officeversion == "11.0" && ver == Version.OFFICE2003)
                    return true;
                if (officeversion == "12.0" && ver == Version.OFFICE2007)
                    return true;
                if (officeversion == "14.0" && ver == Version.OFFICE2010)
                    return true; 
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Wraps the code and message in an OfficeExption and throws it, so this call never returns
        /// normally.
        /// </summary>
        protected void ThrowExption(string code,string msg)
        {
            OfficeExption exp = new OfficeExption(code, msg);
            throw exp;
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
        /// Every write goes through WriteRegistryKey, which ignores failures, so the control still
        /// builds without write access to these keys. The Word ProgIDs get one BrowserFlags value,
        /// and the Excel and PowerPoint ProgIDs share another.
        /// </summary>
        protected void RegistorFileOpenMode()
        {
            // The unchecked cast is needed because the constant exceeds int.MaxValue. It becomes a
            // negative int with the same 32 bits, which is stored as the DWORD.
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.8", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord); 
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.RTF.8", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.12", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.DocumentMacroEnabled.12", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.11", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.DocumentMacroEnabled.11", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord);      
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.Document.14", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Word.DocumentMacroEnabled.14", "BrowserFlags", unchecked((int)0x80000024), RegistryValueKind.DWord); 

            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.8","BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetMacroEnabled.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord); 
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetMacroEnabled.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord); 
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.Sheet.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetMacroEnabled.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);


            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.8", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.Show.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.ShowMacroEnabled.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord); 

            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.8", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.12", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.11", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShow.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord);
            this.WriteRegistryKey(Registry.LocalMachine, @"SOFTWARE\Classes\PowerPoint.SlideShowMacroEnabled.14", "BrowserFlags", unchecked((int)0x800000A0), RegistryValueKind.DWord); 


           // Each value under the AttachmentExecute key below is written as a zero-length binary
           // value named after an Office ProgID.
           byte[] bytes = new byte[0];

           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.11", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.11", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.11", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.8", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.8", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.8", bytes, RegistryValueKind.Binary);

           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.12", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.12", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.12", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "PowerPoint.Show.14", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Excel.Sheet.14", bytes, RegistryValueKind.Binary);
           this.WriteRegistryKey(Registry.CurrentUser, @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}", "Word.Document.14", bytes, RegistryValueKind.Binary);
           
        }


        // root: 根,keypath:子路径,key:键名,value:键值,valuekind键值的类型
        protected void WriteRegistryKey(RegistryKey root, string keypath, string key, object value, RegistryValueKind valuekind)
        { 
            // Opens the subkey with write access first. If it does not exist, OpenSubKey yields
            // null and the SetValue call throws, which moves control to the CreateSubKey path.
            RegistryKey r = root;
            try
            {
                RegistryKey sk1 = r.OpenSubKey(keypath, true);
                sk1.SetValue(key, value, valuekind);
                r.Close();

            }
            catch
            {
                // Any exception thrown here is ignored, so the control is still created without
                // rights to change the key.
                try
                {
                    // CreateSubKey opens the key if it exists or creates it, so this path can also
                    // succeed where the first one failed.
                    RegistryKey sk2 = r.CreateSubKey(keypath);
                    sk2.SetValue(key, value, valuekind);
                }
                catch
                {
                }

            }

          
        }


        /// <summary>
        /// Maps tmpfiletype to the process name of the Office application that hosts it: WINWORD,
        /// EXCEL or POWERPNT. For pps and ppsx no case matches, so the name stays empty.
        /// </summary>
        private List<Process> GetCurrentApp()
        {
            string extType = this.tmpfiletype;
            string procString = "";
            switch (extType)
            {
                case "docx":
                    procString = "WINWORD";
                    break;
                case "doc":
                    procString = "WINWORD";
                    break;
                case "xlsx":
                    procString = "EXCEL";
                    break;
                case "xls":
                    procString = "EXCEL";
                    break;
                case "ppt":
                    procString = "POWERPNT";
                    break;
                case "pptx":
                    procString = "POWERPNT";
                    break;
                
            }

            Process[] procArray = Process.GetProcessesByName(procString);
            List<Process> procList = new List<Process>();
            // Returns the Process objects themselves, which Inital compares by Id and removes by
            // reference.
            procList = procArray.ToList();

            return procList;
        }


        /// <summary>
        /// Fires after the browser has navigated to the file, by which point any Office process
        /// started to host it exists.
        /// </summary>
        private void wb_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            Inital();
        }

        /// <summary>
        /// Keeps only processes absent from the pre-navigation snapshot. For example, if the
        /// snapshot held WINWORD ids 100 and 200 and the current list holds 100, 200 and 300, then
        /// pro becomes [300].
        /// </summary>
        protected void Inital()
        {
            List<Process> procNowList = GetCurrentApp();
            Process[] procNewArray = new Process[procNowList.Count];
            procNowList.CopyTo(procNewArray);
            // The copy holds the same Process objects as procNowList, so removing by reference
            // works while procNowList is being enumerated.
            List<Process> procCopyList = procNewArray.ToList();

            // Compares by Id rather than by object, because the snapshot and the current list come
            // from separate GetProcessesByName calls.
            foreach (Process p in pro)
            {
                foreach (Process pp in procNowList)
                {
                    if (pp.Id == p.Id)
                        procCopyList.Remove(pp);

                }
            }
            this.pro = procCopyList;

        }

        /// <summary>
        /// Releases designer components, then the base control. The Office processes in pro are not
        /// ended here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Both child controls fill the whole area. Adding wb first puts it in front, so the
        /// browser is what the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBoxActive = new DorlaTo.CommonCon.TableEx.RichTextBoxEx();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // richTextBoxActive
            // 
            this.richTextBoxActive.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxActive.BulletStyle = DorlaTo.CommonCon.TableEx.RichTextBoxEx.AdvRichTextBulletStyle.DoubleParenthesis;
            this.richTextBoxActive.BulletType = DorlaTo.CommonCon.TableEx.RichTextBoxEx.AdvRichTextBulletType.Default;
            this.richTextBoxActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxActive.Font = new System.Drawing.Font("宋体", 20F);
            this.richTextBoxActive.ForeColor = System.Drawing.Color.Black;
            this.richTextBoxActive.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxActive.Name = "richTextBoxActive";
            this.richTextBoxActive.Size = new System.Drawing.Size(380, 270);
            this.richTextBoxActive.TabIndex = 0;
            this.richTextBoxActive.Text = "";
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(380, 270);
            this.wb.TabIndex = 1;
            this.wb.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wb_Navigated);
            // 
            // UCOffice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wb);
            this.Controls.Add(this.richTextBoxActive);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCOffice";
            this.Size = new System.Drawing.Size(380, 270);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
