/*
 * Contract for a resource view bound to a commodity and its chapter list. It offers load, reload,
 * refresh, page-control, import and close operations, and raises a visibility-change event
 * carrying a bool.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Forms;

using DorlaTo.Model.ResModel;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Catelog;
namespace DorlaTo.ICore.IRead
{
    public interface IResView
    {
        void ResViewVisible();
        void LoadResourceView(string readerbz,CurrentCommidity commidity, List<Charpter> chapters);
        /// <summary>
        /// Unlike LoadResourceView, this variant also takes a parent Form and an integer height
        /// alongside readerbz, the commodity and the chapters.
        /// </summary>
        void LoadResourceViewToNull(Form parent, int bheight, string readerbz,CurrentCommidity commidity, List<Charpter> chapters);
        void ReloadLocalResource(bool tolocal = false);
        event Action<bool> ResViewVisibleChanged;
        void ResouceRefresh();
        void SetPageControl(int PageCount,int CurrentPage);
        void Reload();
        void ImportResource();
        void ResViewClose();
    }
}
