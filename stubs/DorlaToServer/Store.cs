// Stand-in: the record store of the DorlaTo stand-in server: named collections of JSON records, one file
// each in the data folder, written whenever a collection changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public class Store
    {
        private readonly string _dir;
        private readonly Dictionary<string, List<JObject>> _collections = new Dictionary<string, List<JObject>>();
        private readonly object _lock = new object();

        public Store(string dir)
        {
            _dir = dir;
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(FilesDir);
        }

        /// <summary>The folder holding uploaded file contents, one file per stored id.</summary>
        public string FilesDir { get { return Path.Combine(_dir, "files"); } }

        private List<JObject> Collection(string name)
        {
            List<JObject> list;
            if (!_collections.TryGetValue(name, out list))
            {
                string file = Path.Combine(_dir, name + ".json");
                list = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)).OfType<JObject>().ToList() : new List<JObject>();
                _collections[name] = list;
            }
            return list;
        }

        private void Save(string name)
        {
            string file = Path.Combine(_dir, name + ".json");
            File.WriteAllText(file + ".tmp", new JArray(Collection(name)).ToString(Formatting.Indented));
            if (File.Exists(file)) File.Delete(file);
            File.Move(file + ".tmp", file);
        }

        /// <summary>Copies of the records of a collection that match (all when match is null).</summary>
        public List<JObject> Find(string name, Func<JObject, bool> match = null)
        {
            lock (_lock)
                return Collection(name).Where(r => match == null || match(r)).Select(r => (JObject)r.DeepClone()).ToList();
        }

        public JObject Get(string name, string key, string value)
        {
            return Find(name, r => (string)r[key] == value).FirstOrDefault();
        }

        /// <summary>Adds a record; a missing key field gets a new id. Returns the stored copy.</summary>
        public JObject Add(string name, JObject record, string key = "id")
        {
            lock (_lock)
            {
                record = (JObject)record.DeepClone();
                if (string.IsNullOrEmpty((string)record[key])) record[key] = NewId();
                Collection(name).Add(record);
                Save(name);
                return (JObject)record.DeepClone();
            }
        }

        /// <summary>Merges the given fields into the records that match; returns how many changed.</summary>
        public int Update(string name, Func<JObject, bool> match, JObject fields)
        {
            lock (_lock)
            {
                int n = 0;
                foreach (var r in Collection(name).Where(match))
                {
                    foreach (var p in fields.Properties()) r[p.Name] = p.Value.DeepClone();
                    n++;
                }
                if (n > 0) Save(name);
                return n;
            }
        }

        /// <summary>Updates the record whose key field equals the record's, or adds it.</summary>
        public JObject Upsert(string name, JObject record, string key)
        {
            string value = (string)record[key];
            if (!string.IsNullOrEmpty(value) && Update(name, r => (string)r[key] == value, record) > 0)
                return Get(name, key, value);
            return Add(name, record, key);
        }

        public int Remove(string name, Func<JObject, bool> match)
        {
            lock (_lock)
            {
                int n = Collection(name).RemoveAll(r => match(r));
                if (n > 0) Save(name);
                return n;
            }
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
