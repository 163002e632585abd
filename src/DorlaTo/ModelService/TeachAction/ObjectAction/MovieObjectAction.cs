/*
 * Adds video decryption to the base object actions: on each call the crypto service is resolved by
 * name from the container, and it decrypts the given file into a byte array in memory.
 */
using DorlaTo.Model.TeachModel.Object;
using Unity;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.ICore;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class MovieObjectAction : ObjectBaseAction
    {
        public MovieObjectAction()
        { 
        }

        /// <summary>
        /// 解密视频
        /// </summary>
        /// <param name="filename"> 解密文件路径</param>
        public byte[] DecryptMovie(string filename)
        {
            ICryptoService crypService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");

            return crypService.Decrypt(filename, new DorlaTo.Common.Crypto.SignInfo3());
        }


    }
}
