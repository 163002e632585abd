/*
 * Keeps a per-user list of at most five recently viewed entries, each holding an HTML fragment,
 * backed by browser-history records through the DAO factory. The constructor loads the user's
 * newest records. ShowRecordCommity joins their HTML newest first. RecordCommity refreshes an
 * entry matched by platform_id, adds a new one while under the limit, or overwrites the oldest
 * one, and writes each change to both the list and the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DorlaTo.Model.Database;
using DorlaTo.DataAccess;

namespace DorlaTo.Shop
{
    public class CommityData
    {
        /// <summary>
        /// Upper bound on entries per user, used both when loading and when RecordCommity decides
        /// between adding and overwriting.
        /// </summary>
        private static int showCount = 5;
        public CommityData(string useid)
        {
            browserhistoryList = new List<browserhistory>();
            // Loads only this user's records, ordered by the browsertime text as stored, and cuts
            // them to showCount entries.
            browserhistoryList =
                DaoFactory.CreateBrowserhistoryDao(RepositoryType.CAPABILITYPLATFORM).GetBrowserhistoryByCriteria(item=>item.user_id == useid).OrderByDescending(item=>item.browsertime).Take(showCount).ToList();
        }
        public List<browserhistory> browserhistoryList { get; set; }
        public string ShowRecordCommity()
        {
            StringBuilder sb = new StringBuilder();
            // Here browsertime is parsed to DateTime, so the order is chronological; an
            // unparseable value makes DateTime.Parse throw FormatException.
            var items = browserhistoryList.OrderByDescending(item => DateTime.Parse(item.browsertime));
            foreach (browserhistory item in items)
            {
                // Fragments are joined with no separator, so an empty list yields an empty string.
                sb.Append(item.html);
            }
            return sb.ToString();
        }
        public browserhistory FindBycommityid(string commityid)
        {
            // Matches on platform_id, where RecordCommity stores commityid; if several match, the
            // first in list order is returned, and null if none match.
            var vlist = browserhistoryList.Where(item => item.platform_id == commityid);
            if (vlist.Count() > 0)
            {
                return vlist.First();
            }
            return null;
        }
        public void RecordCommity(string commityid, string html,string useid)
        {
            browserhistory vbook = FindBycommityid(commityid);
            if (vbook != null)
            {
                // The time is stored as text in the current culture's format, which is what the
                // later DateTime.Parse calls read back.
                vbook.browsertime = DateTime.Now.ToString();
                vbook.html = html;
                DaoFactory.CreateBrowserhistoryDao(RepositoryType.CAPABILITYPLATFORM).UpdateBrowserhistory(vbook);
            }
            else
            {
                browserhistory v = new browserhistory();
                v.html = html;
                // The id is the GUID as 32 lowercase hex characters with the dashes removed.
                v.id = Guid.NewGuid().ToString().ToLower().Replace("-","");
                v.platform_id = commityid;
                v.user_id = useid;
                v.browsertime = DateTime.Now.ToString();
                // With 3 of 5 entries the record is inserted and appended; with 5 of 5 the oldest
                // entry is reused instead, so the count stays at showCount.
                if (browserhistoryList.Count < showCount)
                {

                    DaoFactory.CreateBrowserhistoryDao(RepositoryType.CAPABILITYPLATFORM).AddBrowserhistory(v);
                    browserhistoryList.Add(v);
                }
                else
                {
                    // The oldest entry by parsed time keeps its id, so the store updates that row
                    // in place with the new page's fields.
                    var item = browserhistoryList.OrderBy(o => DateTime.Parse(o.browsertime)).First();
                    item.html = v.html;
                    item.platform_id = v.platform_id;
                    item.user_id = v.user_id;
                    item.browsertime = DateTime.Now.ToString();
                    DaoFactory.CreateBrowserhistoryDao(RepositoryType.CAPABILITYPLATFORM).UpdateBrowserhistory(item);
                }
            }
        }
    }
}
