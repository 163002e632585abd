// Stand-in: XPCOM of GeckoFx without xulrunner: files, preferences and cookies are kept in memory
// (preferences can be saved as a prefs file), components are only recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Gecko
{
    public interface nsISupports
    {
    }

    public interface nsIFile : nsISupports
    {
        void Append(nsAString node);

        nsIFile Clone();

        string Path { get; }
    }

    public interface nsILocalFile : nsIFile
    {
        void InitWithPath(nsAString filePath);
    }

    public interface nsICommandHandler
    {
        string Exec(string aCommand, string aParameters);

        string Query(string aCommand, string aParameters);
    }

    public interface nsIFactory
    {
        IntPtr CreateInstance(nsISupports aOuter, ref Guid iid);

        void LockFactory(bool @lock);
    }

    public sealed class nsAString
    {
        private readonly string _value;

        public nsAString(string value)
        {
            _value = value ?? "";
        }

        public override string ToString()
        {
            return _value;
        }
    }

    internal sealed class LocalFile : nsILocalFile
    {
        public string Path { get; private set; }

        public void InitWithPath(nsAString filePath)
        {
            Path = filePath.ToString();
        }

        public void Append(nsAString node)
        {
            Path = System.IO.Path.Combine(Path ?? "", node.ToString());
        }

        public nsIFile Clone()
        {
            return new LocalFile { Path = Path };
        }
    }

    public sealed class ComponentRegistrar
    {
        internal readonly List<string> Manifests = new List<string>();

        public void AutoRegister(nsIFile spec)
        {
            // Records the path only; unlike XPCOM, no component in that manifest is registered.
            Manifests.Add(spec.Path);
        }
    }

    public sealed class ComponentManager
    {
        internal readonly List<string> Locations = new List<string>();

        public void AddBootstrappedManifestLocation(nsIFile location)
        {
            Locations.Add(location.Path);
        }
    }

    public static class Xpcom
    {
        public static bool IsInitialized { get; private set; }

        public static string ProfileDirectory { get; set; }

        public static ComponentRegistrar ComponentRegistrar { get; private set; }

        public static ComponentManager ComponentManager { get; private set; }

        static Xpcom()
        {
            ComponentRegistrar = new ComponentRegistrar();
            ComponentManager = new ComponentManager();
        }

        public static void Initialize(string binDirectory)
        {
            // Only sets the flag; unlike GeckoFx, nothing is loaded from binDirectory.
            IsInitialized = true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }

        public static T CreateInstance<T>(string contractID) where T : class
        {
            if (typeof(T) == typeof(nsILocalFile) || typeof(T) == typeof(nsIFile))
                return (T)(object)new LocalFile();
            // Only the file interfaces can be made here; GeckoFx creates any registered component
            // by its contract id, but this stub throws for every other type.
            throw new NotSupportedException(contractID);
        }
    }

    public sealed class GeckoPreferences
    {
        private static readonly GeckoPreferences _user = new GeckoPreferences();
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static GeckoPreferences User
        {
            get { return _user; }
        }

        public object this[string name]
        {
            get { object v; return _values.TryGetValue(name, out v) ? v : null; }
            set { _values[name] = value; }
        }

        /// <summary>
        /// Writes the user preferences as a prefs.js file.
        /// </summary>
        public static void Save(string filename)
        {
            var sb = new StringBuilder();
            foreach (var pair in _user._values.OrderBy(p => p.Key))
            {
                string value = pair.Value is string ? "\"" + ((string)pair.Value).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""
                    : pair.Value is bool ? ((bool)pair.Value ? "true" : "false") : Convert.ToString(pair.Value, System.Globalization.CultureInfo.InvariantCulture);
                sb.AppendFormat("user_pref(\"{0}\", {1});", pair.Key, value).AppendLine();
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(filename));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(filename, sb.ToString());
        }
    }

    internal sealed class StoredCookie
    {
        public string Host { get; internal set; }
        public string Path { get; internal set; }
        public string Name { get; internal set; }
        public string Value { get; internal set; }
        public bool IsSecure { get; internal set; }
        public bool IsHttpOnly { get; internal set; }
        public bool IsSession { get; internal set; }
        public long Expiry { get; internal set; }
    }

    public static class CookieManager
    {
        private static readonly List<StoredCookie> _cookies = new List<StoredCookie>();

        public static void Add(string host, string path, string name, string value, bool isSecure, bool isHttpOnly, bool isSession, long expiry)
        {
            lock (_cookies)
            {
                _cookies.RemoveAll(c => c.Host == host && c.Path == path && c.Name == name);
                _cookies.Add(new StoredCookie { Host = host, Path = path, Name = name, Value = value, IsSecure = isSecure, IsHttpOnly = isHttpOnly, IsSession = isSession, Expiry = expiry });
            }
        }

        public static void RemoveAll()
        {
            lock (_cookies)
            {
                _cookies.Clear();
            }
        }

        internal static IList<StoredCookie> GetCookies()
        {
            lock (_cookies)
            {
                return _cookies.ToList();
            }
        }
    }

    public static class CertOverrideService
    {
        private static readonly List<Uri> _badCerts = new List<Uri>();

        public static void RememberRecentBadCert(Uri url)
        {
            // Only kept in a list; unlike GeckoFx, no certificate override is made, so nothing
            // else reads it.
            lock (_badCerts) _badCerts.Add(url);
        }
    }

    public enum GeckoLoadFlags
    {
        None = 0,
        BypassHistory = 64,
        BypassCache = 256,
    }
}
