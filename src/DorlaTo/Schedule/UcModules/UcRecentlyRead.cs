/*
 * Lists the names of the books the current user read most recently, taken from the com_name column
 * of the first table that DalBook returns and capped by ScheduleFiledeFine.MaxRecentlyReadCount.
 * GetData runs once on load outside the designer. With no user or no table it shows no rows, so
 * the error text appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DorlaTo.Common.Global;
using DorlaTo.Schedule.Dao;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The books the user read last (DalBook.QueryRecentlyRead).
    /// </summary>
    public class UcRecentlyRead : UcHomeList
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                GetData();
            }
        }

        public void GetData()
        {
            var names = new List<string>();
            var user = GlobalVariant.Instance.User;
            if (user != null)
            {
                DataSet ds = new DalBook().QueryRecentlyRead(user.id, ScheduleFiledeFine.MaxRecentlyReadCount);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        names.Add(dr["com_name"].ToString());
                    }
                }
            }
            ShowItems(names);
        }
    }
}
