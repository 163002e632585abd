/*
 * Saves, loads and deletes the pages of a flow node together with each page's background fill.
 * Save writes the fill id, node id, index and thumbnail file name into the page row, then queues
 * the page, its fill and the fill's resource on the shared DbData serializer. Load rebuilds
 * PageModel objects from that serializer and restores each page's extra properties, its thumbnail,
 * and its fill with that fill's PID. DeletByNode removes each page of a node along with its fill
 * through FillDao.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.ResModel;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;

namespace DorlaTo.ModelService.TeachAction.DaoAction
{
    public class PageDao
    {
        private static ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public void Save(PageModel page)
        {
            page.Teach_page.back_fill_id = page.FillModel.Fill.id;
            page.Teach_page.flow_node_id=page.NodeModelValue.NodeId;
            page.Teach_page.page_index = page.Index;
            // Only the thumbnail's file name is stored. Load joins it back onto the project's
            // ThumbsDir.
            page.Teach_page.thumbFileName = Path.GetFileName(page.ImagePath);
            page.Teach_page.back_fill_id = page.FillModel.Fill.id;

            // GeneratePID keeps an existing PID, so a reloaded page stays tied to its own
            // table_extension entry.
            Factory.DbData.Addteach_page(Factory.GeneratePID(page));
            
            Factory.DbData.Addfill(page.FillModel);
            Factory.DbData.Addresource(page.FillModel.Resource);
        }

        public PageModel[] Load(NodeModel node)
        {
            var teachPages = Factory.DbData.GetPagesCallback(node);

            var pages = new PageModel[teachPages.Count()];
            int i = 0;

            foreach (var item in teachPages)
            {
                var page = new PageModel(); 
                
                page.Teach_page = item;
                page.NodeModelValue = node;

                // The page's table_extension entry, matched by type name and page id, gives the
                // PID and the ext0 string applied to the page's properties.
                var tableText = Factory.DbData.FindTableExtension(t => t.tableName == item.GetType().Name && t.tableValue == item.id);
                page.PID = tableText.id;

                this.Factory.DbData.ObjectPropertyFromString(page, tableText.ext0);

                string thumFile = Path.Combine(page.NodeModelValue.ProjectModelValue.ThumbsDir, page.Teach_page.thumbFileName);
                
                var path = page.SetThumb(thumFile);

                pages[i++] = page;

                // The fill is loaded through FillDao by back_fill_id. Its own PID is then looked
                // up in table_extension the same way as the page's.
                page.FillModel = Factory.GetFillDao.Load(page.Teach_page.back_fill_id);

                fill fill = page.FillModel.Fill;

                var f = Factory.DbData.FindTableExtension(t => t.tableName == fill.GetType().Name && t.tableValue == fill.id);
                page.FillModel.PID = f.id;
            }
          
            return pages;
        }

       public void DeletByNode(teach_flow_node node)
       {
           var d = MyApp.Facade.DaoLayer().CreateTeachPageDao();
           var nodePages = d.GetPagesByCriteria(p => p.flow_node_id == node.id);


           // This FillDao is created without a Factory. DeletById does not read Factory.
           FillDao fillDao = new FillDao();
           foreach (var item in nodePages)
           {
               // Each page's fill, along with the fill's resource, is deleted before the page row.
               fillDao.DeletById(item.back_fill_id);
               d.DeletePage(item);
           }
        }

        public TeachActionFactory Factory { get; set; }
    }
}
