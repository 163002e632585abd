using System;
using System.Collections.Generic;
using DorlaTo.ICore.IReader;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.View;

namespace DorlaTo.Read.Module
{
    /// <summary>
    /// Module "moduleReader": the reader view of the current commodity, one at a time. It is the
    /// reader screen of the UI layer (IReaderUI): the referenced-book dialog and the network
    /// resource window.
    /// </summary>
    public class ReaderModule : HostBase, IReaderUI, IRecBook
    {
        private FrmReadeView instance = null;
        private readonly NetResourceManager _netResSvr = new NetResourceManager();

        public override void Initialize()
        {
            MyApp.Facade.UILayer().RegisterUIInerface<IReaderUI>(this);
        }

        public override void Dispose()
        {
            MyApp.Facade.UILayer().UnRegisterUIInerface<IReaderUI>(this);
            base.Dispose();
        }

        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = new FrmReadeView();
                instance.Disposed += instance_Disposed;
                B_ViewExist = true;
            }
            return instance;
        }

        private void instance_Disposed(object sender, EventArgs e)
        {
            instance = null;
            B_ViewExist = false;
        }

        public override string Name
        {
            get { return "moduleReader"; }
        }

        public IRecBook IRecBookSvr
        {
            get { return this; }
        }

        public INetResource INetResSvr
        {
            get { return _netResSvr; }
        }

        /// <summary>
        /// The data of every open reader.
        /// </summary>
        public List<IReaderData> GetReaderData()
        {
            return BookReaderManager.Instance.GetInterfaces<IReaderData>(FileDefineService.ReaderDataSvr);
        }

        /// <summary>
        /// Shows the current commodity in the referenced-book dialog.
        /// </summary>
        public void ShowRecBook()
        {
            using (FrmRecBook frm = new FrmRecBook())
            {
                frm.ShowDialog();
            }
        }
    }
}
