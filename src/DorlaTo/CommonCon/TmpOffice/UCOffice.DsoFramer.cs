/*
 * A WinForms user control fills itself with the framer ActiveX control and loads a document into
 * it through OpenFile. OpenFile first needs the file to exist and to pass the extension check. For
 * an elevated process, when the control file is missing from system32, it then copies the file
 * there from a regsvr subfolder and registers it silently with regsvr32 before calling Open.
 * Exceptions inside that try block are logged at debug level, not passed to the caller. IsRegister
 * offers a separate lookup of a key under HKEY_CLASSES_ROOT.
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
    using System.Collections.Generic;
    using System.IO;
    using System.Drawing;
    using AxDSOFramer;
    using System.Security.Principal;

    /// <summary>
    /// Viewer that opens documents in the hosted framer ActiveX control instead of a browser.
    /// </summary>
    public class UcOfficeDsoFramer : UserControl
    {
        private IContainer components;
        private AxFramerControl axFramerControl1;
        /// <summary>
        /// The logger is fetched by a fixed name, so where its output goes depends on how log4net
        /// is configured for that name.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        private List<Process> pro = new List<Process>();

        public UcOfficeDsoFramer()
        {
            this.InitializeComponent();
        }

        public void OpenFile(string fileName)
        {
            // A missing file ends the call after a debug log, and the void return gives the caller
            // no sign that nothing opened.
            if (!File.Exists(fileName))
            {
                this._logger.Debug("文件不存在");
                return;
            }
            if (!CheckTypeByCompoent(fileName))
            {
                this._logger.Debug("没有合适的组件可打开文件");
                return;
            }

            try
            {
                // Copying and registration happen only for an administrator and only when the
                // control is not yet in system32. Otherwise Open runs directly, and any failure,
                // such as an unregistered control, is logged.
                var isAdmin = IsRunAsAdmin();
                string systemFile = @"c:\windows\system32\";
                string newPath = Path.Combine(systemFile, "dsoframer.ocx");
                if (isAdmin && !File.Exists(newPath))
                {
                    // The source path is resolved against the current working directory, which can
                    // differ from the executable's folder.
                    File.Copy(Path.Combine(Environment.CurrentDirectory, "regsvr\\dsoframer.ocx"), newPath);
                    // Register starts regsvr32 without waiting for it, so Open on the next line
                    // can run before registration has finished.
                    Register(systemFile, "dsoframer.ocx");
                }
                this.axFramerControl1.Open(fileName);
            }
            catch (Exception ex)
            {
                this._logger.Debug("预览OFFICE文档错误：",ex);
                
            }
        }

        protected bool CheckTypeByCompoent(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLower().Replace(".", "");
            switch (extension)
            {
                case "pptx":
                case "docx":
                case "xlsx":
                case "ppt":
                case "doc":
                case "xls":
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Under UAC this is true only when the process runs elevated.
        /// </summary>
        public bool IsRunAsAdmin()
        {
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            WindowsPrincipal p = new WindowsPrincipal(id);
            return p.IsInRole(WindowsBuiltInRole.Administrator);
        }


        public static void Register(string fileFullName, string dllName)
        {
            try
            {
                // The target is built from the Windows folder, independent of fileFullName, which
                // is used only as a copy source when that target is absent.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "system32", dllName);
                if (!File.Exists(path))
                {
                    File.Copy(fileFullName, path);
                }
                Process p = new Process();
                p.StartInfo.FileName = "regsvr32.exe";
                // /s suppresses regsvr32's message boxes.
                p.StartInfo.Arguments = "/s \"" + path + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                // Close releases the handle without waiting for regsvr32 to exit.
                p.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// True when a key named classId exists under HKEY_CLASSES_ROOT.
        /// </summary>
        public static bool IsRegister(string classId)
        {
            bool isExitSub = false;

            // OpenSubKey returns null when the key is missing, and the key it opens is only
            // tested, not kept.
            if (Registry.ClassesRoot.OpenSubKey(classId) != null)
            {
                isExitSub = true;
            }

            return isExitSub;
        }


        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, while the hosted control, as a child
            // in Controls, is disposed by the base UserControl.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The framer's saved OcxState is read from the resource file, and BeginInit/EndInit
        /// bracket the property settings so the ActiveX state is applied together, docked to fill
        /// the 497x396 control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcOfficeDsoFramer));
            this.axFramerControl1 = new AxFramerControl();
            ((ISupportInitialize)this.axFramerControl1).BeginInit();
            base.SuspendLayout();
            this.axFramerControl1.Dock = DockStyle.Fill;
            this.axFramerControl1.Enabled = true;
            this.axFramerControl1.Location = new Point(0, 0);
            this.axFramerControl1.Name = "axFramerControl1";
            this.axFramerControl1.OcxState = (AxHost.State)resources.GetObject("axFramerControl1.OcxState");
            this.axFramerControl1.Size = new Size(497, 396);
            this.axFramerControl1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.axFramerControl1);
            base.Name = "UcOfficeDsoFramer";
            base.Size = new Size(497, 396);
            ((ISupportInitialize)this.axFramerControl1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
