using System.Linq;
using DorlaTo.Common.Catelog;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.CommidityCrypt;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// Teaching aid (type 24): like a textbook it keeps a commidity_book record and may be linked to a
    /// multimedia book, and it lives in CommidityQueue.TeachAssModelList.
    /// </summary>
    public class TeachassAction : CommidityAction
    {
        private ICommidityBookDao CommidityBookDao
        {
            // A new DAO is created each time this property is read.
            get { return MyApp.Facade.DaoLayer().CreateCommidityBookDao(); }
        }

        public override void DeleteFromQueue(BookModel model)
        {
            CommidityQueue.Instance.TeachAssModelList.Remove(model as TeachAssModel);
        }

        public override void DeleteFromDB(BookModel model)
        {
            base.DeleteFromDB(model);
            // The book row shares the commidity's id (see CreateInstance), so it is looked up by
            // that id. A null result means there is no book row to delete.
            var book_model = FindCommidityEx(model.commidity.id) as DorlaTo.Model.Database.commidity_book;
            if (book_model != null)
                CommidityBookDao.DeleteCommidityBook(book_model);
        }

        public override void DeleteReleativeCommidity(BookModel model)
        {
        }

        public override void DeleteReleativeMemory(BookModel model)
        {
        }

        public override void ImportData(BookModel model)
        {
            TeachAssModel tmodel = model as TeachAssModel;
            // ToList comes first because removing items while the Where query still runs over the
            // list would break the enumeration. Any entry with the same id is replaced, so the
            // list holds one model per commidity.
            foreach (var item in CommidityQueue.Instance.TeachAssModelList.Where(item => item.commidity.id == tmodel.commidity.id).ToList())
                CommidityQueue.Instance.TeachAssModelList.Remove(item);
            CommidityQueue.Instance.TeachAssModelList.Add(tmodel);
            CommidityQueue.Instance.BuildMultimediaBookModelList(tmodel);
        }

        public override bool ShouldShow()
        {
            return true;
        }

        public override object FindCommidityEx(string id)
        {
            DorlaTo.Model.Database.commidity_book commidity_book;
            CommidityBookDao.TryGetCommidityBook(r => r.id == id, out commidity_book);
            return commidity_book;
        }

        public override BookModel CreateInstance(string com_name)
        {
            var model = new TeachAssModel();
            model.commidity = base.CreateCommidity(com_name, model);
            // The book row takes the commidity's id and platform id. DeleteFromDB and
            // FindCommidityEx find it by that id.
            model.commidity_book = new DorlaTo.Model.Database.commidity_book { id = model.commidity.id, platform_id = model.commidity.platform_id };
            return model;
        }

        public override bool CanOpenCommity(BookModel model)
        {
            return true;
        }

        public override void AddDB(BookModel model)
        {
            base.AddDB(model);
            var tmodel = model as TeachAssModel;
            // Deleting first lets AddDB run again for a commidity already stored without adding a
            // second book row.
            CommidityBookDao.DeleteCommidityBook(tmodel.commidity_book);
            CommidityBookDao.AddCommidityBook(tmodel.commidity_book);
        }

        public override void UpdateDB(BookModel model)
        {
            base.UpdateDB(model);
            CommidityBookDao.UpdateCommidityBook((model as TeachAssModel).commidity_book);
        }

        public override void SetCurrentCommidity(CurrentCommidity currentCommidity, BookModel model)
        {
            var tModel = model as TeachAssModel;
            currentCommidity.MultimediaBookModel = tModel.currentMultimediaBookModel;
            currentCommidity.TeachAssModel = tModel;
            // Clearing TeachMatlModel leaves the teaching aid as the only current model.
            currentCommidity.TeachMatlModel = null;
        }

        public override void ImportFromPath(BookPack.Do.PubRVariant rVariant)
        {
            // Order: server data, then page decryption, then the database, then the in-memory
            // list.
            GetSvrCommidity(rVariant.BookModel);
            new CommidityDecrypt().DecryptBookPages(rVariant.BookModel, true, null, null);
            AddDB(rVariant.BookModel);
            ImportData(rVariant.BookModel);
        }
    }
}
