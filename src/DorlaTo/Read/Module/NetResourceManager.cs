/*
 * Implements INetResource around a single FrmNetRes that ShowForm creates lazily and recreates
 * after disposal. The Disposed handler clears the field so the next ShowForm builds a new form,
 * and FormClosed notifies the handler from the latest ShowForm call. Text, ResTitle and ResType
 * read from the current form, returning "" while none exists.
 */
using System;
using DorlaTo.ICore.IReader;
using DorlaTo.Resource.NetResource;
using System.Windows.Forms;
using DorlaTo.Common.Global;

namespace DorlaTo.Read.Module
{
    public class NetResourceManager : INetResource
    {
        private FrmNetRes _frmres;
        private EventHandler _handler;
        private string _restype;
        #region INetResource 成员

        public void ShowForm(EventHandler handler = null)
        {
            // Replaced on every call, even with null, so only the latest caller is notified on
            // close.
            _handler = handler;
            //窗口不存在或者已经被销毁
            if (_frmres == null || _frmres.IsDisposed)
            {
                _frmres = new FrmNetRes();
                _frmres.FormClosed += new FormClosedEventHandler(_frmres_FormClosed);
                _frmres.Disposed += new EventHandler(_frmres_Disposed);

            }
            _frmres.Show();
            _frmres.BringToFront();
        }

        private void _frmres_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_handler != null) _handler(this, EventArgs.Empty);
        }

        public void HideForm()
        {
            if (_frmres != null && !_frmres.IsDisposed) _frmres.Close();
        }

        private void _frmres_Disposed(object sender,EventArgs e)
        {
            _frmres = null;
        }

        public string Text
        {
            get
            {
                if (_frmres == null) return "";
                return _frmres.Text;
            }
        }

        /// <summary>
        /// 资源标题
        /// </summary>
        public string ResTitle
        {
            get
            {
                if (_frmres == null) return "";
                return _frmres.DragNetResourceTitle;
            }
        }

        /// <summary>
        /// 下载资源的类型
        /// </summary>
        public string ResType
        {
            get
            {
                if(_frmres==null)
                    return "";
                // Refreshes the cached _restype from the form on each read.
                _restype = _frmres.DragNetResourceType;
                return _restype;
            }
            set
            {
                _restype = value;
                // With no form, the value is only cached; a form created later does not receive
                // it.
                if(_frmres != null)_frmres.DragNetResourceType = value;
            }
        }

        #endregion

    }
}
