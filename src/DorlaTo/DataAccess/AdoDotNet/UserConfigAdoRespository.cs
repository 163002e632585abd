/*
 * Keeps several kinds of settings in the one app_user_config table, told apart by the group column
 * and scoped by a user_id taken from CurrentUserId at call time. Tools and book references are
 * converted to and from rows, with their extra fields packed into tag1..tag3 as text.
 * Configuration objects are flattened by reflection into one name/value row per simple property.
 * SaveProperties sends one delete followed by the inserts as a single command list. The loaders
 * match rows back by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Repository for app_user_config rows. Besides plain rows it keeps, each under its own group:
    /// the toolbox tools ("tool"), the book references ("bookref") and the user configuration ("userconfig": one row per
    /// property of AppUserConfig, for the signed-in user, or for "default" before anyone has signed in).
    /// The system configuration is kept the way StartDapper reads it: one row per property, empty group and user.
    /// </summary>
    public class UserConfigAdoRespository : AdoRepository<app_user_config>, IUserConfigDao
    {
        public const string ToolGroup = "tool";
        public const string BookRefGroup = "bookref";
        public const string UserConfigGroup = "userconfig";
        public const string DefaultUserId = "default";

        /// <summary>
        /// Read again on every call, so a user who signs in later gets their own rows. A missing
        /// user or an empty id maps to "default".
        /// </summary>
        static string CurrentUserId
        {
            get
            {
                var user = GlobalVariant.Instance.User;
                return user == null || string.IsNullOrEmpty(user.id) ? DefaultUserId : user.id;
            }
        }

        #region config rows

        public void AddConfig(app_user_config tool)
        {
            this.Add(tool);
        }

        public void DeleteConfig(app_user_config tool)
        {
            // Only tool.id decides the row; group and user_id are not checked.
            this.Delete(c => c.id == tool.id);
        }

        public void UpdateConfig(app_user_config tool)
        {
            this.Update(tool);
        }

        public IEnumerable<app_user_config> GetConfigsByCriteria(Expression<Func<app_user_config, bool>> predicate)
        {
            if (predicate == null)
                return this.Fetch();
            return this.Find(predicate);
        }

        public bool TryGetConfig(Expression<Func<app_user_config, bool>> predicate, out app_user_config tool)
        {
            tool = GetConfigsByCriteria(predicate).FirstOrDefault();
            return tool != null;
        }

        #endregion

        #region tools

        static app_user_config ToRow(AppUserTool tool)
        {
            // IsRelativePath, SortNo and IsSystem are stored as text through ToString, such as
            // "True" or "3". ToTool parses them back.
            return new app_user_config
            {
                id = tool.ID,
                group = ToolGroup,
                user_id = CurrentUserId,
                name = tool.Comment,
                value = tool.Path,
                tag1 = tool.IsRelativePath.ToString(),
                tag2 = tool.SortNo.ToString(),
                tag3 = tool.IsSystem.ToString()
            };
        }

        static AppUserTool ToTool(app_user_config row)
        {
            int sortNo;
            bool isRelative, isSystem;
            // A failed parse leaves the default value, 0 or false. For example, a null tag2 gives
            // SortNo 0.
            int.TryParse(row.tag2, out sortNo);
            bool.TryParse(row.tag1, out isRelative);
            bool.TryParse(row.tag3, out isSystem);
            return new AppUserTool { ID = row.id, Comment = row.name, Path = row.value, IsRelativePath = isRelative, SortNo = sortNo, IsSystem = isSystem };
        }

        public void AddTool(AppUserTool tool)
        {
            this.Add(ToRow(tool));
        }

        public void UpdateTool(AppUserTool tool)
        {
            // The row passed to Update is rebuilt from the tool, so its group is "tool" and its
            // user_id is the current user's.
            this.Update(ToRow(tool));
        }

        public void DeleteTool(AppUserTool tool)
        {
            // Matches on id alone, whatever the row's group or user.
            this.Delete(c => c.id == tool.ID);
        }

        public IEnumerable<AppUserTool> GetAllTools()
        {
            string userId = CurrentUserId;
            // The user id is read once into a local, so the predicate compares against a fixed
            // value. ToList completes the read before the method returns.
            return GetConfigsByCriteria(c => c.group == ToolGroup && c.user_id == userId).Select(ToTool).ToList();
        }

        /// <summary>
        /// Stores each tool's place in the list as its sort number; returns the number of rows written.
        /// </summary>
        public int UpdateToolSort(List<AppUserTool> tools)
        {
            var commands = new List<KeyValuePair<string, IDictionary<string, object>>>();
            for (int i = 0; i < tools.Count; i++)
            {
                // SortNo is also set on the passed objects, so the caller's list matches what is
                // stored. For example, three tools get 0, 1 and 2 in list order.
                tools[i].SortNo = i;
                commands.Add(new KeyValuePair<string, IDictionary<string, object>>(
                    "update app_user_config set tag2=@sort where id=@id",
                    new Dictionary<string, object> { { "@sort", i.ToString() }, { "@id", tools[i].ID } }));
            }
            // Only tag2 is written. A tool whose id has no row changes nothing.
            return DbHelper.ExecuteNonQuery(commands);
        }

        #endregion

        #region user and system configuration

        /// <summary>
        /// Writes every property of the configuration, replacing the user's stored values.
        /// </summary>
        public void SaveUserConfig(AppUserConfig userConfig)
        {
            SaveProperties(userConfig, UserConfigGroup, CurrentUserId);
        }

        /// <summary>
        /// The signed-in user's configuration, else the default one; null where neither is stored.
        /// </summary>
        public AppUserConfig GetDefaultUserConfig()
        {
            string userId = CurrentUserId;
            var rows = GetConfigsByCriteria(c => c.group == UserConfigGroup && c.user_id == userId).ToList();
            // The "default" rows are used only when the signed-in user has no rows at all. A user
            // with even one stored row gets only their own rows.
            if (rows.Count == 0 && userId != DefaultUserId)
                rows = GetConfigsByCriteria(c => c.group == UserConfigGroup && c.user_id == DefaultUserId).ToList();
            if (rows.Count == 0)
                return null;
            // Properties that have no row keep the initial values of a new AppUserConfig.
            return LoadProperties(new AppUserConfig(), rows);
        }

        public void SaveSystemConfig(AppSystemConfig sysConfig)
        {
            // Group and user are empty strings here. The delete in SaveProperties compares through
            // ifnull, so rows stored with a null group or user_id are replaced as well.
            SaveProperties(sysConfig, "", "");
        }

        public AppSystemConfig GetDefaultSystemConfig()
        {
            // Accepts both empty and null for group and user_id, mirroring the ifnull test used
            // when saving.
            var rows = GetConfigsByCriteria(c => (c.group == "" || c.group == null) && (c.user_id == "" || c.user_id == null)).ToList();
            if (rows.Count == 0)
                return null;
            return LoadProperties(new AppSystemConfig(), rows);
        }

        static IEnumerable<PropertyInfo> ConfigProperties(Type type)
        {
            // Only primitives, enums (plain or Nullable), strings, decimal and DateTime pass.
            // Nested objects and collections are never stored.
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                && ((Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType).IsPrimitive || (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType).IsEnum
                    || p.PropertyType == typeof(string) || p.PropertyType == typeof(decimal) || p.PropertyType == typeof(DateTime)));
        }

        void SaveProperties(object config, string group, string userId)
        {
            var commands = new List<KeyValuePair<string, IDictionary<string, object>>>();
            // The delete is the first command, so the old rows of that group and user go before
            // each property gets a fresh row with a new key. For example, a configuration with
            // five simple properties becomes one delete and five inserts.
            commands.Add(new KeyValuePair<string, IDictionary<string, object>>(
                "delete from app_user_config where ifnull([group],'')=@group and ifnull(user_id,'')=@user_id",
                new Dictionary<string, object> { { "@group", group }, { "@user_id", userId } }));
            foreach (var pi in ConfigProperties(config.GetType()))
            {
                commands.Add(new KeyValuePair<string, IDictionary<string, object>>(
                    "insert into app_user_config(id,[group],name,user_id,value) values(@id,@group,@name,@user_id,@value)",
                    new Dictionary<string, object>
                    {
                        { "@id", DBTools.NewKey() }, { "@group", group }, { "@name", pi.Name }, { "@user_id", userId },
                        { "@value", (object)pi.GetValueToString(config) ?? DBNull.Value }
                    }));
            }
            DbHelper.ExecuteNonQuery(commands);
        }

        static T LoadProperties<T>(T config, List<app_user_config> rows)
        {
            foreach (var pi in ConfigProperties(typeof(T)))
            {
                // The first row whose name equals the property's name wins. A property with no
                // such row keeps its current value.
                var row = rows.FirstOrDefault(r => r.name == pi.Name);
                // A row holding NULL is skipped rather than parsed.
                if (row != null && row.value != null)
                    pi.SetValueFromString(config, row.value);
            }
            return config;
        }

        #endregion

        #region book references

        static app_user_config ToRow(AppUserBookRef book, int sortNo)
        {
            // tag1 holds the subject that GetAllBooks and DeleteAppBook filter on, and tag2 holds
            // the sort number as text.
            return new app_user_config
            {
                id = book.ID,
                group = BookRefGroup,
                user_id = CurrentUserId,
                name = book.BookID,
                value = book.BookTitle,
                tag1 = book.Subject,
                tag2 = sortNo.ToString(),
                tag3 = book.Type
            };
        }

        public void AddBookRef(AppUserBookRef bookref)
        {
            string userId = CurrentUserId;
            // The new book's sort number is the count of the user's book rows across all subjects,
            // which places it after them. For example, with four stored rows it gets 4.
            int count = GetConfigsByCriteria(c => c.group == BookRefGroup && c.user_id == userId).Count();
            this.Add(ToRow(bookref, count));
        }

        public void DeleteBookRef(AppUserBookRef book)
        {
            // Matches on id alone, whatever the row's group or user.
            this.Delete(c => c.id == book.ID);
        }

        /// <summary>
        /// The user's book references of one subject (all of them for an empty subject), in their stored order.
        /// </summary>
        public IEnumerable<AppUserBookRef> GetAllBooks(string subject = "")
        {
            string userId = CurrentUserId;
            // When subject is null or empty, the subject test holds for every row, so all of the
            // user's books are returned.
            return GetConfigsByCriteria(c => c.group == BookRefGroup && c.user_id == userId && (string.IsNullOrEmpty(subject) || c.tag1 == subject))
                .OrderBy(c => { int n; int.TryParse(c.tag2, out n); return n; })
                .Select(c => new AppUserBookRef { ID = c.id, BookID = c.name, BookTitle = c.value, Subject = c.tag1, Type = c.tag3 })
                .ToList();
        }

        /// <summary>
        /// Unlike UpdateToolSort, this does not set any value on the passed objects; only the
        /// stored tag2 changes, to each item's list position, such as 0, 1 and 2.
        /// </summary>
        public int UpdateBookrefSort(List<AppUserBookRef> tools)
        {
            var commands = new List<KeyValuePair<string, IDictionary<string, object>>>();
            for (int i = 0; i < tools.Count; i++)
                commands.Add(new KeyValuePair<string, IDictionary<string, object>>(
                    "update app_user_config set tag2=@sort where id=@id",
                    new Dictionary<string, object> { { "@sort", i.ToString() }, { "@id", tools[i].ID } }));
            return DbHelper.ExecuteNonQuery(commands);
        }

        public void DeleteAppBook(string subject)
        {
            // Removes only the current user's book rows for that subject. An empty subject matches
            // rows whose tag1 is the empty string, not all books and not rows where tag1 is NULL.
            DbHelper.ExecuteNonQuery("delete from app_user_config where [group]=@group and user_id=@user_id and tag1=@subject",
                new Dictionary<string, object> { { "@group", BookRefGroup }, { "@user_id", CurrentUserId }, { "@subject", subject } });
        }

        #endregion
    }
}
