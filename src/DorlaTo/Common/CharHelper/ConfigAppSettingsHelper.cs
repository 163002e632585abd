/*
 * Keeps the program's settings as a key-to-text dictionary read from an XML config file, and
 * writes them back. GetInstance builds one shared instance for the file below the program folder
 * on first use, and the constructor loads the file at once. The int, bool and IsOpenMode readers
 * all go through GetStringValue and fall back to the caller's default. SetStringValue changes only
 * memory until Save merges the held values into the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// The program's settings: the &lt;add key=".." value=".."/&gt; entries under
    /// configuration/appSettings of config\dorlato.app.config beside the program. A key that is
    /// missing, or a value that does not parse, gives the default the caller passes.
    /// </summary>
    public class ConfigAppSettingsHelper
    {
        private static readonly object _lock = new object();
        private static ConfigAppSettingsHelper _instance;

        /// <summary>
        /// Ordinal comparison makes keys case-sensitive, so "IsOpenMode" and "isopenmode" are two
        /// different settings.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// The settings file, config\dorlato.app.config below the program's folder.
        /// </summary>
        public string ConfigFile { get; private set; }

        public ConfigAppSettingsHelper(string configFile)
        {
            ConfigFile = configFile;
            // Values are read at construction, so a new instance can answer at once; one made with
            // another path is separate from the shared instance.
            Load();
        }

        public static ConfigAppSettingsHelper GetInstance()
        {
            if (_instance == null)
            {
                lock (_lock)
                {
                    // Checked again inside the lock so that two threads racing on the first call
                    // do not both build an instance.
                    if (_instance == null)
                        _instance = new ConfigAppSettingsHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "dorlato.app.config"));
                }
            }
            return _instance;
        }

        /// <summary>
        /// Reads the file again; a missing or broken file leaves no values.
        /// </summary>
        public void Load()
        {
            lock (_values)
            {
                // Cleared first so that a reload never mixes old values with new ones.
                _values.Clear();
                try
                {
                    if (!File.Exists(ConfigFile)) return;
                    XElement root = XElement.Load(ConfigFile);
                    // Accepts a file whose root is appSettings itself, or one such as
                    // <configuration> that holds appSettings as a direct child.
                    XElement appSettings = root.Name.LocalName == "appSettings" ? root : root.Element("appSettings");
                    if (appSettings == null) return;
                    foreach (XElement add in appSettings.Elements("add"))
                    {
                        // An add without a key is skipped, one without a value gives an empty
                        // string, and a repeated key keeps its last value.
                        string key = (string)add.Attribute("key");
                        if (key != null)
                            _values[key] = (string)add.Attribute("value") ?? string.Empty;
                    }
                }
                catch (Exception)
                {
                    // Any read or XML error drops what was read so far, so every getter returns
                    // its default.
                    _values.Clear();
                }
            }
        }

        public string GetStringValue(string key, string defaultValue)
        {
            lock (_values)
            {
                string value;
                return _values.TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public int GetIntValue(string key, int defaultValue)
        {
            int value;
            // A missing key passes null, which fails to parse, so the default is used; " 42 "
            // gives 42, while "4.2" or "abc" gives the default.
            return int.TryParse(GetStringValue(key, null), out value) ? value : defaultValue;
        }

        public bool GetBooleanValue(string key, bool defaultValue)
        {
            string text = GetStringValue(key, null);
            if (text == null) return defaultValue;
            bool value;
            // bool.TryParse accepts "true" or "False" in any case; "1" and "0" are tried after it,
            // and anything else, such as "yes", falls back to the default.
            if (bool.TryParse(text.Trim(), out value)) return value;
            if (text.Trim() == "1") return true;
            if (text.Trim() == "0") return false;
            return defaultValue;
        }

        /// <summary>
        /// Sets a value in memory; Save writes it to the file.
        /// </summary>
        public void SetStringValue(string key, string value)
        {
            lock (_values)
            {
                _values[key] = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Whether a video opens with the "Open with" dialog (setting IsOpenMode; "0" is off).
        /// </summary>
        public bool IsOpenMode
        {
            // Only "0" turns it off: a missing key reads as "" and so counts as on, and "false"
            // also counts as on.
            get { return GetStringValue("IsOpenMode", "") != "0"; }
            set { SetStringValue("IsOpenMode", value ? "1" : "0"); }
        }

        /// <summary>
        /// Writes the values into the file's appSettings, keeping the rest of the file.
        /// </summary>
        public bool Save()
        {
            try
            {
                lock (_values)
                {
                    // Loading the existing document keeps its other sections; without a file, a
                    // new configuration root is started.
                    XDocument doc = File.Exists(ConfigFile) ? XDocument.Load(ConfigFile) : new XDocument(new XElement("configuration"));
                    XElement root = doc.Root;
                    XElement appSettings = root.Name.LocalName == "appSettings" ? root : root.Element("appSettings");
                    if (appSettings == null)
                    {
                        appSettings = new XElement("appSettings");
                        root.Add(appSettings);
                    }
                    // Keys that exist only in the file are left untouched, because only held
                    // values are written.
                    foreach (var pair in _values)
                    {
                        XElement add = null;
                        // Finds the first add with the same key and overwrites its value; if there
                        // is none, a new add is appended.
                        foreach (XElement e in appSettings.Elements("add"))
                        {
                            if ((string)e.Attribute("key") == pair.Key) { add = e; break; }
                        }
                        if (add == null)
                        {
                            add = new XElement("add", new XAttribute("key", pair.Key));
                            appSettings.Add(add);
                        }
                        add.SetAttributeValue("value", pair.Value);
                    }
                    string dir = Path.GetDirectoryName(ConfigFile);
                    // Creates the config folder first, so saving also works when it does not exist
                    // yet.
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    doc.Save(ConfigFile);
                }
                return true;
            }
            catch (Exception)
            {
                // A failure such as a locked or read-only file is reported as false instead of
                // thrown, and memory keeps the new values.
                return false;
            }
        }
    }
}
