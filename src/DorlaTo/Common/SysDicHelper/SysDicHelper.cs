using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.Common.SysDicHelper
{
    /// <summary>
    /// Reads and stores the system dictionary (sys_dic): a tree of named entries linked by parent_id.
    /// </summary>
    public static class SysDicHelper
    {
        /// <summary>
        /// Dictionary id of the multimedia-book commodity type.
        /// </summary>
        public const long MbookDicId = 1001;

        static ISysdicDao Dao
        {
            get { return DaoFactory.CreateSysdicDao(RepositoryType.ADO); }
        }

        /// <summary>
        /// Every entry of the dictionary.
        /// </summary>
        public static List<sys_dic> GetData()
        {
            return Dao.GetSysdicsByCriteria(null).ToList();
        }

        /// <summary>
        /// The children of an entry, in their dictionary order.
        /// </summary>
        public static List<sys_dic> GetChild(long parentId)
        {
            return Dao.GetSysdicsByCriteria(d => d.parent_id == parentId).OrderBy(d => d.dic_orderby).ToList();
        }

        public static void AddSys_dics(IList<sys_dic> dics)
        {
            Dao.AddSys_dics(dics);
        }

        /// <summary>
        /// The first entry of that name; null where there is none.
        /// </summary>
        public static sys_dic GetSysDicBydic_name(string name)
        {
            return GetSysDicListBydic_name(name).FirstOrDefault();
        }

        public static List<sys_dic> GetSysDicListBydic_name(string name)
        {
            return Dao.GetSysdicsByCriteria(d => d.dic_name == name).ToList();
        }

        /// <summary>
        /// The name of the entry with that id; an empty string where there is none.
        /// </summary>
        public static string GetSysDicnameByID(long id)
        {
            var dic = Dao.GetSysdicsByCriteria(d => d.id == id).FirstOrDefault();
            return dic == null ? string.Empty : dic.dic_name;
        }

        public static string MapId2Name(int id)
        {
            return GetSysDicnameByID(id);
        }

        public static string GetMbookDicName()
        {
            return GetSysDicnameByID(MbookDicId);
        }
    }
}
