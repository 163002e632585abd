/*
 * Ends an export by deleting the staging database directory named in PubSVariant.
 */
using DorlaTo.Common.FileHelper;
using DorlaTo.BookPack.Do;

namespace DorlaTo.BookPack.Service.Settle
{
    public class ExportSettleService
    {
        public void Excute() 
        { 
        
            //删除中转目录下epub文件
            FileHelper.DeletePath(PubSVariant.Instance.MbookResDatabaseDir);    
        
        }

    }
}
