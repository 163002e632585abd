// Stand-in: plain sign-in of the DorlaTo stand-in server. It checks the account and password it holds (the
// accounts file, as the client activates them) and answers each account's real expiry date; the client's own
// expiry check (ServerAuth.CanLogin, FrmAccountDeadline) decides on it.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    /// <summary>The accounts: read from the accounts file into the "users" collection at start.</summary>
    public class Accounts
    {
        private readonly Store _store;

        public Accounts(string file, Store store)
        {
            _store = store;
            if (!File.Exists(file)) return;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split(new[] { ' ', '\t' }, 6, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 5) continue;
                var old = store.Get("users", "account", f[0]);
                store.Upsert("users", new JObject
                {
                    ["id"] = old != null ? (string)old["id"] : Store.NewId(),
                    ["account"] = f[0],
                    ["password"] = f[1],
                    ["user_type"] = long.Parse(f[2]),
                    ["account_type"] = long.Parse(f[3]),
                    ["deadline_end_date"] = DateTime.ParseExact(f[4], "yyyy-MM-dd", null).ToString("yyyy-MM-dd HH:mm:ss"),
                    ["name"] = f.Length > 5 ? f[5].Trim() : f[0],
                    ["account_status"] = 1,
                }, "account");
            }
        }

        public JObject Find(string account)
        {
            return string.IsNullOrEmpty(account) ? null : _store.Get("users", "account", account);
        }

        /// <summary>The user with that account and password; else a ServiceError "1" (no account) or "2" (wrong password).</summary>
        public JObject Check(string account, string password)
        {
            JObject user = Find(account);
            if (user == null) throw new ServiceError("1");
            if ((string)user["password"] != password) throw new ServiceError("2");
            if ((long?)user["account_status"] == 0) throw new ServiceError("6");
            return user;
        }

        /// <summary>The user record in the form of the client's app_user, with the server's date.</summary>
        public static JObject AsAppUser(JObject user)
        {
            var u = (JObject)user.DeepClone();
            u.Remove("password");
            u["currentdate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return u;
        }
    }

    public static class AuthServices
    {
        public static void Register(StandInServer server)
        {
            Store store = server.Store;
            Accounts accounts = server.Accounts;

            server.Register("auth_login", c =>
            {
                JObject user = accounts.Check(c.Str("symbol") ?? c.Str("account"), c.Str("pwd"));
                var session = store.Add("sessions", new JObject { ["account"] = user["account"], ["CASTGC"] = "TGT-" + Store.NewId(), ["time"] = DateTime.Now });
                JObject u = Accounts.AsAppUser(user);
                u["user_id"] = user["id"];
                // The user's picture (a file in data/files named by the record's "avatar"), Base64.
                string avatar = Path.Combine(store.FilesDir, Path.GetFileName((string)user["avatar"] ?? ""));
                u["item"] = user["avatar"] != null && File.Exists(avatar) ? Convert.ToBase64String(File.ReadAllBytes(avatar)) : null;
                u["domain"] = server.BaseAddress + "cas/";
                u["CASTGC"] = session["CASTGC"];
                u["CASPRIVACY"] = "";
                u["serversessionId"] = session["id"];
                u["jsessionid"] = session["id"];
                u["commonResPermit"] = ((long?)user["common_res_permit"] ?? 0).ToString();
                u["autoExamine"] = ((long?)user["auto_examine"] ?? 0).ToString();
                return u;
            });
            // 0: the account has signed in elsewhere since this ticket's sign-in (or, the ticket gone, is signed in elsewhere); else 1.
            server.Register("auth_heart", c =>
            {
                var sessions = store.Find("sessions", s => (string)s["account"] == c.Str("account"));
                int mine = sessions.FindIndex(s => (string)s["CASTGC"] == c.Str("CASTGC"));
                bool elsewhere = mine >= 0 ? mine < sessions.Count - 1 : sessions.Count > 0;
                return new JObject { ["result"] = elsewhere ? 0 : 1 };
            });
            server.Register("auth_logout", c => new JObject { ["result"] = store.Remove("sessions", s => (string)s["CASTGC"] == c.Str("CASTGC")) });

            server.Register("ac_checkAccountUnique", c => new JObject { ["result"] = accounts.Find(c.Str("account")) == null || c.Str("account") == c.Str("orgAccount") });
            server.Register("ac_getAllSecurityQuestionOption", c => new JObject { ["result"] = new JArray(store.Find("security_questions")) });
            // Activation renames the account, sets its password and details, and makes it active.
            server.Register("ac_accountActivation", c =>
            {
                JObject user = accounts.Find(c.Str("orgAccount"));
                if (user == null || (c.Str("account") != c.Str("orgAccount") && accounts.Find(c.Str("account")) != null))
                    return new JObject { ["result"] = false };
                store.Update("users", r => (string)r["id"] == (string)user["id"], new JObject
                {
                    ["account"] = c.Str("account"), ["password"] = c.Str("password"), ["name"] = c.Str("name"),
                    ["user_type"] = c.Int("userType", 27), ["subject_id"] = c.Str("subjectId"), ["subject"] = c.Str("subject"),
                    ["sys_question_id"] = c.Str("sysQuestionId"), ["sys_security_answer"] = c.Str("sysSecurityAnswer"), ["account_status"] = 1,
                });
                return new JObject { ["result"] = true };
            });

            // A sign-in ticket (the CASTGC of a sign-in) exchanged for the account that signed in.
            server.Register("authentication", c =>
            {
                var session = store.Find("sessions", x => (string)x["CASTGC"] == c.Str("ticket")).FirstOrDefault();
                if (session == null) throw new ServiceError("1");
                return new JObject { ["userid"] = session["account"] };
            });
            server.Register("user_teacherInfo", c =>
            {
                var user = store.Get("users", "id", c.Str("userId"));
                return new JObject { ["TeacherInfo"] = user == null ? null : Accounts.AsAppUser(user) };
            });
            server.Register("user_getUserInfoByUserId", c =>
            {
                // The resource platform sends the account as "userId".
                var user = store.Get("users", "id", c.Str("userId")) ?? accounts.Find(c.Str("userId"));
                if (user == null) return new JObject { ["result"] = null };
                return new JObject
                {
                    ["result"] = new JObject
                    {
                        ["sysUser"] = new JObject { ["center_user_key"] = user["id"], ["user_type"] = user["user_type"], ["School_Org_id"] = user["school_org_id"] ?? user["org_id"] },
                        ["teacherInfo"] = new JObject { ["semester_id"] = user["semester_id"], ["semester_name"] = user["semester_name"] },
                        ["teacherSubjectInfo"] = user["subjects"] ?? new JArray(),
                        ["teacherClassInfo"] = new JArray(store.Find("classes", k => ((JArray)k["members"] ?? new JArray()).Any(m => (string)m["user_id"] == (string)user["id"]))
                            .Select(k => new JObject { ["class_id"] = k["class_id"], ["class_name"] = k["class_name"] })),
                    }
                };
            });

            // User synchronisation from other platforms (OAuth sign-in and the like).
            server.Register("checkAccountSync", c => new JObject { ["result"] = accounts.Find(c.Str("account")) != null });
            server.Register("accountSync", c =>
            {
                // The resource platform's form: a user id and the school, answered with the user's key.
                if (c.Str("user_id") != null)
                {
                    var u = store.Get("users", "id", c.Str("user_id"));
                    if (u == null) throw new ServiceError("1");
                    store.Update("users", r => (string)r["id"] == c.Str("user_id"), new JObject { ["school_org_id"] = c.Str("school_org_id") });
                    return new JObject { ["centerUserKey"] = u["id"] };
                }
                return Sync(accounts, c);
            });
            server.Register("userSync", c => Sync(accounts, c));
            // 3: the account is there; else not synchronised (0).
            server.Register("checkAndSyncAccount", c => new JObject { ["result"] = accounts.Find(c.Str("account")) != null ? 3 : 0 });
            server.Register("orgSync", c =>
            {
                store.Upsert("organizations", new JObject { ["org_id"] = c.Str("org_id") }, "org_id");
                return new JObject { ["result"] = "true" };
            });
        }

        /// <summary>
        /// An account of another platform: 5 (synchronised) for an account the server holds; it adds none, so any other is 0.
        /// </summary>
        private static JObject Sync(Accounts accounts, Call c)
        {
            return new JObject { ["result"] = accounts.Find(c.Str("account")) != null ? 5 : 0 };
        }
    }
}
