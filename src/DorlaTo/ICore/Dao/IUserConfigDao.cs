/*
 * Per-user settings store covering app_user_config rows, AppUserTool entries, AppUserBookRef book
 * references, and the default user and system configuration objects.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.Database;
using System.Linq.Expressions;
namespace DorlaTo.ICore.Dao
{
    public interface IUserConfigDao
    {
        void AddConfig(app_user_config tool);
        void DeleteConfig(app_user_config tool);
        void UpdateConfig(app_user_config tool);
        /// <summary>
        /// Takes the whole reordered tool list in one call and returns an int; UpdateBookrefSort
        /// does the same for book references.
        /// </summary>
        int UpdateToolSort(List<AppUserTool> tools);

        IEnumerable<app_user_config> GetConfigsByCriteria(Expression<Func<app_user_config, bool>> predicate);
        bool TryGetConfig(Expression<Func<app_user_config, bool>> predicate, out app_user_config tool);

        void AddTool(AppUserTool tool);
        void UpdateTool(AppUserTool tool);
        void DeleteTool(AppUserTool tool);
        IEnumerable<AppUserTool> GetAllTools();


        void SaveUserConfig(AppUserConfig userConfig);
        AppUserConfig GetDefaultUserConfig();

        /// <summary>
        /// This pair repeats the one on IStartDapper, so AppSystemConfig can be read and written
        /// through either interface.
        /// </summary>
        void SaveSystemConfig(AppSystemConfig sysConfig);
        AppSystemConfig GetDefaultSystemConfig();

        void AddBookRef(AppUserBookRef bookref);
        void DeleteBookRef(AppUserBookRef book);
        IEnumerable<AppUserBookRef> GetAllBooks(string subject="");
        int UpdateBookrefSort(List<AppUserBookRef> tools);

        /// <summary>
        /// Deletes book references by subject alone, the same string GetAllBooks accepts as its
        /// optional filter.
        /// </summary>
        void DeleteAppBook(string subject);
    }
}
