/*
 * Imports one book file that the user picks in a file dialog. The crypto service reads the file's
 * signature info, and a book id is built from the current user id and the resource platform id. If
 * a book with that id already exists, the user must confirm overwriting it before CommityService
 * imports the file. A completion message is shown afterwards. The folder of the last chosen file
 * is remembered per instance and used by the next dialog.
 */
using Unity;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using System.Windows.Forms;
using System.IO;

namespace DorlaTo.Bookshelf.Service
{
    public class ImportCommidityService
    {
        #region 增删改查

        public void Excute()
        {
            string fileName = GetLocalCommidityFileName();
            // Cancelling the dialog returns an empty name, so the import ends here and no prompt
            // is shown.
            if (string.IsNullOrEmpty(fileName)) return;

            ICryptoService crypto = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
            SignInfo info = new SignInfo();
            crypto.ReadSignInfo(fileName, info);
            //版本id比较
            string guid = commidity.MakeId(GlobalVariant.Instance.User.id, info.ResPlatformID);
            string str = string.Empty;
            //检测该本书是否存在
            commidity commidityModel = CommidityCrud.Instance.FindCommidity(guid);
            // Any answer other than OK on the overwrite prompt returns before anything is
            // imported.
            if (commidityModel != null)
            {
                //弹出窗口提示：已经存在，是否覆盖
                var dlg = new MessageBoxDlg();
                string strText = string.Format("书籍 {0} 已经存在，是否需要覆盖？", commidityModel.com_name);
                dlg.InitialData(strText, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
            }
            Cursor cursor = Cursors.WaitCursor;
            CommityService.Instance.ImportFile(fileName, null);
            cursor = Cursors.Default;
            //添加完成后要有提示
            System.Windows.Forms.MessageBox.Show("加入书籍完成:\n\n");
        }

        #endregion
        private string GetLocalCommidityFileName()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            // This is empty on first use, so the first dialog opens in its default folder.
            dialog.InitialDirectory = lastBookPath;
            dialog.RestoreDirectory = true;
            dialog.Filter = "commidity files|*.epub|All files (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
                return string.Empty;
            // Only the folder is kept, so the next dialog opens where this file was found.
            lastBookPath = new FileInfo(dialog.FileName).Directory.FullName;
            return dialog.FileName;
        }

        private string lastBookPath = "";
    }
}
