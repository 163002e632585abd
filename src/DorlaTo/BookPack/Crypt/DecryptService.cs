using Unity;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.BookPack.Crypt
{
    /// <summary>
    /// Opens a book package made by EncryptService.
    /// </summary>
    public class DecryptService
    {
        /// <summary>
        /// Decrypts the package into rawFileName and returns its signature, read from the package.
        /// A file that is no package of this format throws.
        /// </summary>
        public SignInfoOne Excute(string epubFileName, string rawFileName)
        {
            ICryptoService crypto = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
            SignInfoOne sign = new SignInfoOne();
            crypto.Decrypt(epubFileName, rawFileName, sign);
            return sign;
        }
    }
}
