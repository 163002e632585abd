/*
 * Provides the shop module, which hosts one cached commodity list view. The view is wired to open
 * the detail module and to show an embedded error page when the network fails.
 */
using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using System.Threading;
using System.Windows.Forms;
using Unity;
using DorlaTo.Common.Extension;
using DorlaTo.DataAccess.Network;
using DorlaTo.ICore.Dao;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Util;
using DorlaTo.Shop.Service;
using DorlaTo.Shop.View;
using System.Collections.Generic;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Shop.Module
{
    public class ShopModule : HostBase
    {
        FrmViewBase instance = null;
        /// <summary>
        /// The shop page is built on the first request and kept until it is disposed.
        /// </summary>
        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = CreateShopView();
                instance.Disposed += new EventHandler(_toolView_Disposed);
            }
            return instance;
        }

        public override string Name
        {
            get { return "moduleShop"; }
        }

        void _toolView_Disposed(object sender, EventArgs e)
        {
            instance = null;
        }

        /// <summary>
        /// The shop page: the commodity list filtered by the server's grade, publisher and subject
        /// metadata. A cover opens the book's detail page; a failed search shows the error page,
        /// whose refresh button searches again.
        /// </summary>
        private FrmViewBase CreateShopView()
        {
            // All four metadata requests run on the calling thread while the view is being built,
            // before it is shown. The two type conditions receive null item lists.
            INetworkDao dao = new NetworkDao();
            var view = new FrmCommidityInfoView(
                ShopConditions.Create("全部年级", dao.GetGradeMetadata(1)),
                ShopConditions.Create("全部年级", dao.GetGradeMetadata(3)),
                ShopConditions.Create("全部出版社", dao.GetPublisherMetadata()),
                ShopConditions.Create("全部科目", dao.GetSubjectMetadata()),
                ShopConditions.Create("全部类型", (List<MetadataItemModel>)null),
                ShopConditions.Create("全部类型", (List<MetadataItemModel>)null));
            // InitalData runs on a thread-pool thread, so Load returns without waiting for the
            // data.
            view.Load += (s, e) => ThreadPool.QueueUserWorkItem(o => view.InitalData());
            // The route is the detail module constant, then "?", then the commodity id: an id of
            // "A12" gives MODULESHOPBOOKDETAIL + "?A12".
            view.NavToBookEvent += (s, e) => MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>()
                .PerformClick(StudentStringDefinition.MODULESHOPBOOKDETAIL + "?" + e.CommidityId);
            view.NetworkError += (s, e) =>
            {
                if (!view.GetValidlHandle()) return;
                // BeginInvoke queues the work on the view's UI thread without waiting, since
                // controls may only be added there.
                view.BeginInvoke(new Action(() =>
                {
                    // TopLevel must be false before a Form can be added to another control's
                    // Controls; docked to Fill, it covers the whole view.
                    var error = new FrmShopErrorView { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
                    // Each network error adds a new error page; refresh closes that page and then
                    // reloads the view.
                    error.RefreshClick += (s2, e2) => { error.Close(); view.Reload(); };
                    view.Controls.Add(error);
                    error.BringToFront();
                    error.Show();
                }));
            };
            return view;
        }
    }
}
