/*
 * Collects a one-line description of the machine and its installed software, logs it through
 * log4net, and records capability flags that other code reads from the shared instance. StartTask
 * runs a fixed sequence of Set* steps that each append text to one StringBuilder. The Office step
 * reads IsAdministrator, so the admin step must run before it. Native kernel32 calls fill the CPU
 * and memory structs, registry App Paths entries locate the Office and PDF executables, and a
 * speech synthesizer check sets TTsEnable. GetCPUInfo, GetMEMORYInfo, GetOSType and CPUSpeed can
 * also be called on their own.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Management;
using log4net;
using Microsoft.Win32;
using System.Security.Principal;
using System.Speech.Synthesis;
using System.Globalization;


namespace DorlaTo.Define
{
    public class GlobalEnvironment
    {
        private const string RegOfficeKey = @"Software\Microsoft\Windows\Shell\AttachmentExecute\{0002DF01-0000-0000-C000-000000000046}";
        /// <summary>
        /// Each executable has a subkey under this path, and that subkey's default value holds the
        /// executable's full path. RegisterValue looks here in HKCU first, then in HKLM.
        /// </summary>
        private const string RegKey = @"Software\Microsoft\Windows\CurrentVersion\App Paths";

        /// <summary>
        /// Created eagerly the first time the type is used. The private constructor makes this the
        /// only instance, so the flags StartTask sets are seen by every caller of Instance.
        /// </summary>
        private static GlobalEnvironment _instance = new GlobalEnvironment();

        /// <summary>
        /// Writes the Windows directory path into the buffer; the caller passes the buffer's
        /// capacity in characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern void GetWindowsDirectory(StringBuilder WinDir, int count);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern void GetSystemDirectory(StringBuilder SysDir, int count);

        /// <summary>
        /// Fills a CPU_INFO. Its field order must match the native SYSTEM_INFO layout, or the
        /// values land in the wrong fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern void GetSystemInfo(ref CPU_INFO cpuinfo);
        /// <summary>
        /// Fills a MEMORY_INFO laid out like the native MEMORYSTATUS structure, including dwLength.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern void GlobalMemoryStatus(ref MEMORY_INFO meminfo);
        /// <summary>
        /// Fills a SYSTEMTIME_INFO with the current time in UTC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern void GetSystemTime(ref SYSTEMTIME_INFO stinfo);

        private GlobalEnvironment()
        {
        }

        public static GlobalEnvironment Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Runs every probe in order and writes the combined text as one entry at Fatal level,
        /// which passes any log4net threshold set below Fatal. SetAdminInfo must come before
        /// SetOfficeInfo, because SetOfficeInfo reads IsAdministrator. If a step throws, the
        /// remaining steps are skipped and only the exception message is logged. Flags set by
        /// earlier steps keep their values.
        /// </summary>
        public void StartTask()
        {
            ILog log = LogManager.GetLogger("GlobalEnvironment");
            try
            {
                StringBuilder sb = new StringBuilder();
                SetAdminInfo(sb);
                SetOfficeInfo(sb);
                SetPDFInfo(sb);
                SetFlashInfo(sb);
                SetSystemInfo(sb);
                SetDriverInfo(sb);
                SetAssemblyVersionInfo(sb);
                SetTTsInfo(sb);
                log.FatalFormat(@" 系统环境-{0}", sb.ToString());
            }
            catch (Exception ex)
            {
                log.ErrorFormat(@" 读取系统环境错误-{0}", ex.Message);

            }
        }

        /// <summary>
        /// Takes the product, branch and version from the XML helper singleton. Enum.GetName
        /// returns null for a value with no named member, and that null formats as empty text.
        /// </summary>
        private void SetAssemblyVersionInfo(StringBuilder sb)
        {
            sb.AppendFormat(@" >>程序集信息- ");
            PrintStringFormat(sb, " 产品名称{0},项目名称:{1},版本号:{2}", System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.ProductType), DorlaTo.Common.XmlHelper.XMlHelperForVType.Instance.ProductType), System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.BranchType), DorlaTo.Common.XmlHelper.XMlHelperForVType.Instance.BranchType), DorlaTo.Common.XmlHelper.XMlHelperForVType.Instance.Version);

        }

        private void SetDriverInfo(StringBuilder sb)
        {
            sb.AppendFormat(@" >>硬盘信息- ");
            string exePath = AppDomain.CurrentDomain.BaseDirectory;
            // Picks the first drive whose root name is a prefix of the base directory; for
            // example, D:\App\ matches D:\. A network path matches no drive, so only the path is
            // logged.
            DriveInfo driverInfo = DriveInfo.GetDrives().FirstOrDefault(d => exePath.StartsWith(d.Name));
            StringBuilder driverInfoSb = new StringBuilder();
            if (driverInfo != null)
            {
              
                driverInfoSb.AppendFormat("Drive {0}; ", driverInfo.Name);
                driverInfoSb.AppendFormat("  File type: {0}; ", driverInfo.DriveType);

                // Reading the volume label, format or sizes throws on a drive that is not ready,
                // so they are read only when IsReady is true.
                if (driverInfo.IsReady)
                {
                    driverInfoSb.AppendFormat("  驱动器的卷标: {0}; ", driverInfo.VolumeLabel);
                    driverInfoSb.AppendFormat("  文件系统的名称: {0}; ", driverInfo.DriveFormat);
                    driverInfoSb.AppendFormat("  可用空闲空间总量:{0:N} bytes; ", driverInfo.TotalFreeSpace);
                    driverInfoSb.AppendFormat("  存储空间的总大小:{0:N} bytes;  ", driverInfo.TotalSize);
                }
            }
            PrintStringFormat(sb, " >>应用程序执行路径{0},{1} ",exePath, driverInfoSb.ToString());

        }

        private void SetSystemInfo(StringBuilder sb)
        {
            sb.AppendFormat(@" >>系统信息- ");

            // After the memory lines are appended, every $ anywhere in the builder is replaced by
            // the struct size the API reports in dwLength. This includes text written by earlier
            // steps.
            string flag = "$";

            // The 128-character buffer is reused for both directory calls; each call overwrites
            // the text left by the one before.
            StringBuilder temp = new StringBuilder(128);
            GetWindowsDirectory(temp, 128);
            sb.AppendFormat(@" Windows路径：{0}; ", temp.ToString());
            GetSystemDirectory(temp, 128);
            sb.AppendFormat(@" 系统路径：{0}; ", temp.ToString());

            // 操作系统
            sb.AppendFormat(@" 系统版本：{0}; ", GlobalEnvironment.GetOSType());
            sb.AppendFormat(@" 计算机的名称：{0}; ", Environment.MachineName);
            sb.AppendFormat(@" 当前系统是否为 64 位系统：{0}; ", Environment.Is64BitOperatingSystem);
            sb.AppendFormat(@" 当前进程是否为 64 位进程：{0}; ", Environment.Is64BitProcess);

            sb.AppendFormat(@" >>cpu信息- ");

            // CPU信息
            GlobalEnvironment.CPU_INFO CpuInfo = new CPU_INFO();
            // dwProcessorType holds the numeric code the API reports and is logged as it is.
            GetSystemInfo(ref CpuInfo);
            sb.AppendFormat(@" 逻辑处理器{0}个; ", CpuInfo.dwNumberOfProcessors.ToString());
            sb.AppendFormat(@" CPU的类型为{0}; ", CpuInfo.dwProcessorType.ToString());

            sb.AppendFormat(@" >>内存信息- ");

            // 内存信息
            GlobalEnvironment.MEMORY_INFO MemInfo = new MEMORY_INFO();
            GlobalMemoryStatus(ref MemInfo);
            // dwMemoryLoad is a percentage from 0 to 100. The other fields are pointer-sized byte
            // counts, so in a 32-bit process amounts above 4 GB cannot be represented.
            sb.AppendFormat(@" 已经使用内存大小{0:N}%; ", MemInfo.dwMemoryLoad);
            sb.AppendFormat(@" 可用交换文件大小有{0:N}字节; ", MemInfo.dwAvailPageFile);
            sb.AppendFormat(@" 可使用的物理内存有{0:N}字节; ", MemInfo.dwAvailPhys);
            sb.AppendFormat(@" 可使用的虚拟内存有{0:N}字节; ", MemInfo.dwAvailVirtual);
            sb.AppendFormat(@" 交换文件总大小为{0:N}字节; ", MemInfo.dwTotalPageFile);
            sb.AppendFormat(@" 物理内存共有{0:N}字节; ", MemInfo.dwTotalPhys);
            sb.AppendFormat(@" 虚拟内存共有{0:N}字节; ", MemInfo.dwTotalVirtual);
            sb.Replace(flag, MemInfo.dwLength.ToString());
        }

        /// <summary>
        /// Static counterpart of the CPU part of SetSystemInfo, usable without calling StartTask.
        /// </summary>
        public static void GetCPUInfo(StringBuilder sb)
        {
            sb.AppendFormat(@" cpu信息- ");

            // CPU信息
            GlobalEnvironment.CPU_INFO CpuInfo = new CPU_INFO();
            try
            {
                GetSystemInfo(ref CpuInfo);
            }
            catch (DllNotFoundException)
            {
                // No kernel32 (not Windows): the processor count comes from the runtime, the type stays 0.
                CpuInfo.dwNumberOfProcessors = (uint)Environment.ProcessorCount;
            }
            sb.AppendFormat(@" 逻辑处理器{0}个; ", CpuInfo.dwNumberOfProcessors.ToString());
            sb.AppendFormat(@" CPU的类型为{0}; ", CpuInfo.dwProcessorType.ToString());
        }

        /// <summary>
        /// Static memory summary. Every occurrence of flag in the whole builder is replaced by
        /// dwLength, so a caller whose text already contains $ should pass a different flag.
        /// </summary>
        public static void GetMEMORYInfo(StringBuilder sb,string flag="$")
        {
            sb.AppendFormat(@" 内存信息- ");
            // 内存信息
            GlobalEnvironment.MEMORY_INFO MemInfo = new MEMORY_INFO();
            GlobalMemoryStatus(ref MemInfo);
            sb.AppendFormat(@" 已经使用内存大小{0:N}%; ", MemInfo.dwMemoryLoad);
            sb.AppendFormat(@" 可用交换文件大小有{0:N}字节; ", MemInfo.dwAvailPageFile);
            sb.AppendFormat(@" 可使用的物理内存有{0:N}字节; ", MemInfo.dwAvailPhys);
            sb.AppendFormat(@" 可使用的虚拟内存有{0:N}字节; ", MemInfo.dwAvailVirtual);
            sb.AppendFormat(@" 交换文件总大小为{0:N}字节; ", MemInfo.dwTotalPageFile);
            sb.AppendFormat(@" 物理内存共有{0:N}字节; ", MemInfo.dwTotalPhys);
            sb.AppendFormat(@" 虚拟内存共有{0:N}字节; ", MemInfo.dwTotalVirtual);
            sb.Replace(flag, MemInfo.dwLength.ToString());
        }
        
        
        /// <summary>
        /// Reads CurrentClockSpeed in MHz from WMI for the processor with DeviceID CPU0 and divides
        /// it by 1000, so 2400 becomes 2.4. WMI errors propagate to the caller.
        /// </summary>
        public float CPUSpeed()
        {
            //获取CPU的主频
            ManagementObject mo = new ManagementObject("Win32_Processor.DeviceID='CPU0'");
            uint sp = (uint)(mo["CurrentClockSpeed"]);
            mo.Dispose();

            return Convert.ToSingle(sp) / 1000;
        }
        /// <summary>
        /// Maps the major and minor version from Environment.OSVersion to a label. Any other pair
        /// falls through to the last branch: version 10.0 gives 未知:major:10,minor0, since the
        /// format has no colon after minor.
        /// </summary>
        public static string GetOSType()
        {
            Version ver = Environment.OSVersion.Version;

            string systemVersionType = "";
            if (ver.Major == 5 && ver.Minor == 0)
            {
                systemVersionType = " Windows 2000 ";
            }
            else if (ver.Major == 5 && ver.Minor == 1)
            {
                systemVersionType = " Windows XP ";
            }
            else if (ver.Major == 5 && ver.Minor == 2)
            {
                systemVersionType = " Windows 2003/Windows XP 64-Bit Edition/Windows Server 2003 R2 ";
            }
            else if (ver.Major == 6 && ver.Minor == 0)
            {
                systemVersionType = " Windows Vista/Windows Server 2008 ";
            }
            else if (ver.Major == 6 && ver.Minor == 1)
            {
                systemVersionType = " Windows7/Windows Server 2008 R2 ";
            }
            else if (ver.Major == 6 && ver.Minor == 2)
            {
                systemVersionType = " Windows8/Windows Server 2012 ";
            }
            else if (ver.Major == 6 && ver.Minor == 3)
            {
                systemVersionType = " Windows8.1/Windows Server 2012 R2 ";
            }
            else
            {
                systemVersionType = string.Format("未知:major:{0},minor{1}", ver.Major, ver.Minor);
            }

            return systemVersionType;
        }

        /// <summary>
        /// Sets IsAdministrator from the Windows role of the identity running the process. This is
        /// the only place it is assigned, so it reads false until this method runs.
        /// </summary>
        public void SetAdminInfo(StringBuilder sb)
        {
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            WindowsPrincipal p = new WindowsPrincipal(id);

            IsAdministrator = p.IsInRole(WindowsBuiltInRole.Administrator);
            PrintStringFormat(sb,
                "admin: {0}", IsAdministrator ? "管理员" : "非管理员");
        }
        public bool IsAdministrator { get; private set; }

        /// <summary>
        /// Office versions are looked up only for administrators. For any other user all three
        /// strings stay empty and every Office flag becomes false. Each flag is true exactly when a
        /// major version was found.
        /// </summary>
        private void SetOfficeInfo(StringBuilder sb)
        {
            string word = "";
            string excel = "";
            string ppt = "";
            if (IsAdministrator)
            {
                word = GetMajorVersion(RegisterValue("winword.exe"));
                excel = GetMajorVersion(RegisterValue("excel.exe"));
                ppt = GetMajorVersion(RegisterValue("powerpnt.exe"));
            }

            WordEable = word == "" ? false : true;
            ExcelEable = excel == "" ? false : true;
            PPTEable = ppt == "" ? false : true;

            PrintStringFormat(sb,
                "word: {0}", word);
            PrintStringFormat(sb,
                "excel: {0}", excel);
            PrintStringFormat(sb,
                "ppt: {0}", ppt);
        }

        /// <summary>
        /// Returns the file's major version as text, for example 16 for a 16.0.x file. Returns an
        /// empty string when the path does not exist or its version cannot be read.
        /// </summary>
        private string GetMajorVersion(string _path)
        {
            string version = "";
            if (File.Exists(_path))
            {
                try
                {
                    System.Diagnostics.FileVersionInfo fileInfo =
                        System.Diagnostics.FileVersionInfo.GetVersionInfo(_path);
                    version = fileInfo.FileMajorPart.ToString();
                }
                catch
                {
                }
            }

            return version;
        }

        /// <summary>
        /// Tries the first executable name and uses the second only when the first yields nothing.
        /// RegisterValue returns an empty string rather than null, so PdfEable is false only when
        /// both lookups fail.
        /// </summary>
        private void SetPDFInfo(StringBuilder sb)
        {
            string pdf = RegisterValue("AcroRd32.exe");
            if (string.IsNullOrEmpty(pdf))
                pdf = RegisterValue("AcroDist.exe");

            PrintStringFormat(sb, "pdf: {0}", pdf);
            PdfEable = pdf == "" ? false : true;
        }

        /// <summary>
        /// Parses the leading number of the CurrentVersion value. For example, WIN 32,0,0,171 loses
        /// WIN, is trimmed to 32,0,0,171, and yields 32; that is above 9, so SwfEnable is set. A
        /// missing key or an unparsable number leaves SwfEnable unchanged, and it starts false.
        /// </summary>
        private void SetFlashInfo(StringBuilder sb)
        {
            string flash = "";
            RegistryKey key = Registry.LocalMachine
                .OpenSubKey(@"SOFTWARE\Macromedia\FlashPlayer");
            if (key != null)
            {
                flash = Convert.ToString(key.GetValue("CurrentVersion"));
            }

            PrintStringFormat(sb, "flash player: {0}", flash);
            if (flash != "")
            {
                flash = flash.Replace("WIN", "").Trim();
                string[] s = flash.Split(',');
                int flash_version = 0;
                if (s.Length > 0)
                {
                    int.TryParse(s[0], out flash_version);
                }

                if (flash_version > 9)
                    SwfEnable = true;
            }
        }

        /// <summary>
        /// Returns the default value of the App Paths subkey named by _key, searching HKCU before
        /// HKLM. Any failure is swallowed and leaves the result empty, including a subkey with no
        /// default value. Callers therefore get an empty string, never null.
        /// </summary>
        private string RegisterValue(string _key)
        {
            string uri = "";
            RegistryKey key = Registry.CurrentUser;
            try
            {
                key = key.OpenSubKey(RegKey + @"\" + _key, false);

                if (key != null)
                {
                    uri = key.GetValue(string.Empty).ToString();
                }
            }
            catch
            {
            }

            key = Registry.LocalMachine;
            if (string.IsNullOrEmpty(uri))
            {
                try
                {
                    key = key.OpenSubKey(RegKey + @"\" + _key, false);
                    if (key != null)
                    {
                        uri = key.GetValue(string.Empty).ToString();
                    }
                }
                catch
                {
                }
            }

            if (key != null)
                key.Close();

            return uri;
        }

        /// <summary>
        /// Appends the formatted text, then a semicolon with spaces on both sides to separate it
        /// from the next entry.
        /// </summary>
        private void PrintStringFormat(StringBuilder sb, string v, params string[] p)
        {
            sb.AppendFormat(v, p);
            sb.Append(" ; ");
        }

        /// <summary>
        /// Field order and sizes follow the native SYSTEM_INFO. The pointer-sized fields change
        /// width between 32-bit and 64-bit processes, and the IntPtr and UIntPtr types follow that
        /// change.
        /// </summary>
        public struct CPU_INFO
        {
            public uint dwOemId;
            public uint dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public uint dwProcessorLevel;
            public uint dwProcessorRevision;
        }

        /// <summary>
        /// Follows the field order of the native MEMORYSTATUS, which GlobalMemoryStatus fills in
        /// place.
        /// </summary>
        public struct MEMORY_INFO
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public UIntPtr dwTotalPhys;
            public UIntPtr dwAvailPhys;
            public UIntPtr dwTotalPageFile;
            public UIntPtr dwAvailPageFile;
            public UIntPtr dwTotalVirtual;
            public UIntPtr dwAvailVirtual;
        }

        /// <summary>
        /// Follows the native SYSTEMTIME: eight 16-bit fields in this order.
        /// </summary>
        public struct SYSTEMTIME_INFO
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// These capability flags are filled by the Set* steps during StartTask. Each starts false
        /// until its step assigns it.
        /// </summary>
        public bool WordEable { get; private set; }
        public bool ExcelEable { get; private set; }
        public bool PPTEable { get; private set; }
        public bool PdfEable { get; set; }
        public bool SwfEnable { get; private set; }
        public bool TTsEnable { get; private set; }
        /// <summary>
        /// Skipped entirely when the isDevEnvoirnment setting reads true, which leaves TTsEnable
        /// unchanged. Otherwise TTsEnable is true only if at least one voice for the zh-CN culture
        /// is installed. Any exception sets it false and appends a note.
        /// </summary>
        private void SetTTsInfo(StringBuilder sb)
        {
            try
            {
                
                if (DorlaTo.Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetBooleanValue("isDevEnvoirnment", true)) return;
                //中文语音引擎
                SpeechSynthesizer se = new SpeechSynthesizer();
                CultureInfo info = CultureInfo.GetCultureInfo("zh-CN");
                var v = se.GetInstalledVoices(info);
                if (v == null||v.Count==0)
                {
                    sb.Append("当前环境无中文语音TTS语音引擎");
                    TTsEnable = false;
                    return ;
                }

                TTsEnable = true;
            }
            catch 
            {
                TTsEnable = false;
                sb.Append("当前环境无语音TTS语音引擎");
            }
        }
    }
}
