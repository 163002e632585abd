using System;
using System.IO;
using System.Reflection;
using log4net;
using Unity;
using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Utility;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.BookPack.Service.Crypt
{
    /// <summary>
    /// Turns a raw epub into a book package: the file is encrypted by the "crypto" service under a
    /// signature that names the user, the book and its commodity type (ResMainTyp).
    /// </summary>
    public class EncryptService
    {
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Encrypts the raw epub of the current export into the package file and removes the raw file.
        /// </summary>
        public void Excute()
        {
            PubSVariant variant = PubSVariant.Instance;
            Encrypt(variant.MbookEpubRawFileName, variant.MbookEpubFileName, variant.BookModel);
            FileHelper.DeleteFile(variant.MbookEpubRawFileName);
        }

        public bool Excute(string rawFileName, string destFileName, BookModel bookModel)
        {
            try
            {
                Encrypt(rawFileName, destFileName, bookModel);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Info("加密包失败", ex);
                return false;
            }
        }

        private void Encrypt(string rawFileName, string destFileName, BookModel bookModel)
        {
            ICryptoService crypto = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
            crypto.Encrypt(rawFileName, destFileName, GetSignInfo(destFileName, bookModel));
        }

        private SignInfo GetSignInfo(string destFileName, BookModel bookModel)
        {
            SignInfo sign = new SignInfo();
            // The sign config is optional; the fields below are always set.
            try
            {
                new SignInfoXml().FromXml(DirectoryUtility.CfgCryptSignInfo, sign);
            }
            catch { }

            sign.CryptoVersion = CryptoVersion.Version2_0;
            sign.OrgPlatformID = GlobalVariant.Instance.User.org_id;
            sign.OrgName = GlobalVariant.Instance.User.org_name;
            sign.ResPlatformID = bookModel.commidity.platform_id;
            sign.ResName = Path.GetFileName(destFileName);
            sign.ResMainTyp = bookModel.commidity.com_type.ToString();
            sign.UserAccount = GlobalVariant.Instance.User.account;
            sign.UserPlatformID = GlobalVariant.Instance.User.id;
            sign.Tag = "http://publisher.example/";
            sign.BeginDateTime = DateTime.Now;
            sign.EndDateTime = DateTime.Now;
            return sign;
        }
    }
}
