using System;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.Argment
{
    /// <summary>
    /// A resource an event is about.
    /// </summary>
    public class ResourceArgs : EventArgs
    {
        private ResourceVo vo;
        public ResourceVo Resource
        {
            get { return vo; }
        }
        public ResourceArgs(ResourceVo vo)
        {
            this.vo = vo;
        }
    }

    /// <summary>
    /// A resource edited in a dialog (ResourceInfoDlg.Save).
    /// </summary>
    public class ResourceVoArgs : ResourceArgs
    {
        public ResourceVoArgs(ResourceVo vo) : base(vo) { }
    }

    /// <summary>
    /// A resource picked (double click) in a resource list: open it.
    /// </summary>
    public class SelectedResourceArgs : ResourceArgs
    {
        public SelectedResourceArgs(ResourceVo vo) : base(vo) { }
    }

    /// <summary>
    /// A resource whose manage button was pressed.
    /// </summary>
    public class ManageResourceArgs : ResourceArgs
    {
        public ManageResourceArgs(ResourceVo vo) : base(vo) { }
    }

    /// <summary>
    /// The select-all state of a list: true when every row of the page is checked.
    /// </summary>
    public class SelectedAllArgs : EventArgs
    {
        public bool SelectedAll { get; private set; }
        public SelectedAllArgs(bool selectedAll)
        {
            SelectedAll = selectedAll;
        }
    }

    /// <summary>
    /// A chapter checked (Selected) or cleared in a chapter tree.
    /// </summary>
    public class SelectChapterArgs : EventArgs
    {
        public Charpter Chapter { get; private set; }
        public bool Selected { get; private set; }
        public SelectChapterArgs(Charpter chapter, bool selected)
        {
            Chapter = chapter;
            Selected = selected;
        }
    }
}
