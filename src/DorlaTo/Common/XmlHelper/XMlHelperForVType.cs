namespace DorlaTo.Common.XmlHelper
{
    using System;
    using DorlaTo.Common.CharHelper;
    using System.Xml;
    using System.IO;
    using System.Reflection;

    public class XMlHelperForVType
    {
        private static XMlHelperForVType _Instance = null;

        private static object _lockobj = new object();

        private XMlHelperForVType()
        {
            Version = GetVersion().Trim();
            string value = ConfigAppSettingsHelper.GetInstance().GetStringValue("productType","teacher");
            // The name is matched without regard to case ("Teacher" gives ProductType.teacher).
            // Enum.Parse throws if the stored productType is not a ProductType member, and the
            // exception escapes the constructor and the Instance getter.
            ProductType = (ProductType)Enum.Parse(typeof(ProductType), value, true);
            // The setting is skipped only when the file was read and the settings were saved; a
            // failed Save falls through to reading the setting. Enum.Parse here matches case
            // exactly and throws on an unknown name.
            if (!UpdateVersionTypeFile())
            {
                string branchType = ConfigAppSettingsHelper.GetInstance().GetStringValue("branchType","common");
                BranchType = (BranchType)Enum.Parse(typeof(BranchType), branchType);
            }
        }

        public static XMlHelperForVType Instance
        {
            get
            {
                // The lock makes concurrent first calls build one instance.
                lock (_lockobj)
                {
                    if (_Instance == null)
                        _Instance = new XMlHelperForVType();
                    return _Instance;
                }
            }
        }

        private string GetVersion()
        {
            try
            {
                string result = "";
                string updateXmlPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\updateconfig\update.xml";
                if (File.Exists(updateXmlPath))
                {
                    XmlReader reader = XmlReader.Create(updateXmlPath);
                    // Every version element is read, so the last one in the file wins; a missing
                    // file or any read error gives an empty string.
                    while (reader.Read())
                    {
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "version"))
                        {
                            result = reader.ReadElementString();
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string Version { get; private set; }

        public BranchType BranchType { get; private set; }

        public ProductType ProductType { get; private set; }

        public bool UpdateVersionTypeFile()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            baseDirectory = baseDirectory + "config\\versiontype.config";
            if (File.Exists(baseDirectory))
            {
                try
                {
                    System.Xml.XmlDocument document = new XmlDocument();
                    // With no resolver, the document loads without fetching external DTDs or
                    // entities.
                    document.XmlResolver = null;
                    document.Load(baseDirectory);
                    foreach (XmlNode node in document.DocumentElement.ChildNodes)
                    {
                        // Only the first versionType child counts; if there is none, BranchType
                        // keeps its prior value, which in the constructor is the enum's default.
                        if (node.Name == "versionType")
                        {
                            BranchType = (BranchType)Enum.Parse(typeof(BranchType), node.InnerXml.Trim());
                            break;
                        }
                    }
                }
                catch
                {
                    // Any load or parse failure, including a name that does not match a member in
                    // exact case, falls back to common.
                    BranchType = (BranchType)Enum.Parse(typeof(BranchType), "common");
                }
                    // The file is deleted only after a successful Save, so a failed save leaves it
                    // in place to be read by a later call.
                    ConfigAppSettingsHelper.GetInstance().SetStringValue("branchType", this.BranchType.ToString());
                    if (ConfigAppSettingsHelper.GetInstance().Save())
                    {
                        File.Delete(baseDirectory);
                        return true;
                    }
                
            }
            return false;
        }
    }

    
}
