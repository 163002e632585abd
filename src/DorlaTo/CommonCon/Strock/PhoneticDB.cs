/*
 * Looks up character and thesaurus records through a phonetic DAO that is fetched from the
 * application facade on each call. FindWordBy falls back to a fixed default character when the
 * requested one has no record. FindDicBy turns a missing record or an empty OutputString into an
 * empty string. ExistDic relies on that, so it is true only for entries with non-empty output.
 * GetDicKey returns every entry's InputString, or null rather than an empty list when there are no
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.LearningDB;
using DorlaTo.ICore.Dao;
using DorlaTo.Common;


namespace DorlaTo.CommonCon.Strock
{
    /// <summary>
    /// PhoneticDB 的摘要描述
    /// </summary>
    public class PhoneticDB: IPhonetic
    {
        public word FindWordBy(string charater)
        {
            IPhoneticDao phondao = MyApp.Facade.DaoLayer().CreatePhoneticDao();
            string des = "啊";
            word wd= phondao.QueryDBBy(charater);
            if (null == wd)
            {
                // The result is still null if the default character has no record either.
                wd = phondao.QueryDBBy(des);
            }
            return wd;
        }


        public string FindDicBy(string word)
        {
            IPhoneticDao phondao = MyApp.Facade.DaoLayer().CreatePhoneticDao();
            Thesaurus d = phondao.QueryThesaurusBy(word);
            if (null == d)
            {
                return "";
            }
            else if (!string.IsNullOrEmpty(d.OutputString))
            {
                return d.OutputString;
            }
            return "";
        }

        public List<string> GetDicKey()
        {
            IPhoneticDao phondao = MyApp.Facade.DaoLayer().CreatePhoneticDao();
            List<Thesaurus> l = phondao.QueryThesaurusAll();
            if (l == null || l.Count()==0)
            {
                return null;
            }
            else
            {
               return l.Select(s => s.InputString).ToList();
            }
        }

        public bool ExistDic(string word)
        {
            string str=FindDicBy(word);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
