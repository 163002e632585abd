/*
 * Reads sys_dic records that match an expression predicate, and adds an IList of them in one call.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
namespace DorlaTo.ICore.Dao
{
    public interface ISysdicDao
    {
        IEnumerable<sys_dic> GetSysdicsByCriteria(Expression<Func<sys_dic, bool>> predicate);
        void AddSys_dics(IList<sys_dic> models);
    }
}
