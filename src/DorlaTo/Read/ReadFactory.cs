/*
 * Lazily creates and caches three module hosts: reader, WeiKeTang and SXMove. Repeated create
 * calls return the same instance until the matching Remove method nulls the field, and the next
 * create call then builds a fresh one. Dispose clears all three fields and then disposes the
 * BookReaderManager singleton.
 */
using System;
using DorlaTo.Bookshelf.MicroClassroomTeacher;
using DorlaTo.Common.ICore;
using DorlaTo.Platform;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.ICore;
using DorlaTo.BookPack;
using DorlaTo.Read.Module;
using DorlaTo.Bookshelf.SXMove;

namespace DorlaTo.Read
{
	public class ReadFactory : IObjectFactory, IDisposable
	{
		private IHost _readerHost;
		private IHost _weikeHost;
        private IHost _sxMoveHost;

        /// <summary>
        /// 创建阅读模块，模块在保证单实例
        /// </summary>
        /// <returns></returns>
		public IHost CreateReaderHost()
		{
			if (_readerHost == null)
			{
				_readerHost = new DorlaTo.Read.Module.ReaderModule();
			}

			return _readerHost;
		}

		/// <summary>
		/// Only drops the cached reference and does not dispose the host, so the next
		/// CreateReaderHost returns a new module.
		/// </summary>
		public void RemoveReaderHost()
		{
			_readerHost = null;
		}

		public IHost CreateWeiKeTangHost()
		{
			if (_weikeHost == null)
			{
				_weikeHost = new WeiKeTangModuel();
			}
			return _weikeHost;
		}

		public void RemoveWeiKeTangHost()
		{
			_weikeHost = null;
		}

        public IHost CreateSXMoveHost()
        {
            if (_sxMoveHost == null)
            {
                _sxMoveHost = new SXMoveModuel();
            }
            return _sxMoveHost;
        }

        public void RemoveSXMoveHost()
        {
            _sxMoveHost = null;
        }

		#region IDisposable 成员

		public void Dispose()
		{
			RemoveReaderHost();
            RemoveSXMoveHost();
			RemoveWeiKeTangHost();
            //调用单例类的 dispose方法
            BookReaderManager.DisposeInstance();
		}

		#endregion
	}
}
