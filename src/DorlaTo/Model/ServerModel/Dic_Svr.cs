/*
 * A dictionary entry with its id, name, level, order, status, parent id and child count.
 * Dic_SvrList wraps a list of these entries under result.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class Dic_Svr
    {
        public string cascadeDicIds;
        public long childCount;
        public long dicID;
        public long dicLevel;
        public string dicName;
        public long dicOrderBy;
        public string sysAdmin;
        public long parentId;
        public string dicStatus;
    }

    public class Dic_SvrList
    {
        public List<Dic_Svr> result;
    }
}
