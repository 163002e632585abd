/*
 * Stores one transfer record, either a download or an upload, as flat columns, and puts typed
 * views over some of them. The status enum and the transfer type are translated to and from the
 * numeric data_status and downloadtype columns. Server information is kept encrypted in serverinf:
 * FtpServerInf encrypts on set and decrypts on get. GetSymmHandler builds the key and IV afresh on
 * each access, so stored values read back only while that derivation stays unchanged.
 */
using EmitMapper.MappingConfiguration.MappingOperations;
using System;
using System.Text;
using DorlaTo.Common.Crypto;

namespace DorlaTo.Model.Database
{
    public class downloadrecorder : IEntity
    {
        /// <summary>
        /// 状态枚举
        /// </summary>
        [NotMapped]
        public downloadrecorderStatus downloadrecorderStatus
        {
            // Download states use codes 1 to 4 and upload states 11 to 14; any other stored
            // number, including the default 0 of a new record, reads as Unknown.
            get
            {
                switch (data_status)
                {
                    case 1L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.DownLoading;
                    case 2L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.DownloadCompleted;
                    case 3L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.DownLoadingDeleted;
                    case 4L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.DownloadComplatedDeleted;
                    case 11L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.UpLoading;
                    case 12L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.UploadCompleted;
                    case 13L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.UpLoadingDeleted;
                    case 14L:
                        return DorlaTo.Model.Database.downloadrecorderStatus.UploadComplatedDeleted;
                    default:
                        return DorlaTo.Model.Database.downloadrecorderStatus.Unknown;
                }
            }
            set
            {
                // Unknown or any other value leaves data_status unchanged, so writing Unknown does
                // not reset a record; for example, setting UploadCompleted stores 12, and reading
                // it back gives UploadCompleted again.
                switch (value)
                {
                    case DorlaTo.Model.Database.downloadrecorderStatus.DownLoading: this.data_status = 1L; break;
                    case DorlaTo.Model.Database.downloadrecorderStatus.DownloadCompleted: this.data_status = 2L; break;

                    case DorlaTo.Model.Database.downloadrecorderStatus.DownLoadingDeleted: this.data_status = 3L; break;
                    case DorlaTo.Model.Database.downloadrecorderStatus.DownloadComplatedDeleted: this.data_status = 4L; break;

                    case DorlaTo.Model.Database.downloadrecorderStatus.UpLoading: this.data_status = 11L; break;
                    case DorlaTo.Model.Database.downloadrecorderStatus.UploadCompleted: this.data_status = 12L; break;

                    case DorlaTo.Model.Database.downloadrecorderStatus.UpLoadingDeleted: this.data_status = 13L; break;
                    case DorlaTo.Model.Database.downloadrecorderStatus.UploadComplatedDeleted: this.data_status = 14L; break;

                    default:
                        break;
                }
            }
        }

        #region downloadType
        /// <summary>
        /// 下载类型枚举
        /// </summary>
        [NotMapped]
        public TransferTyp TransferTyp
        {
            set
            {
                // Only Http maps to 2; Ftp and any other enum value are stored as 1.
                switch (value)
                {
                    case DorlaTo.Model.Database.TransferTyp.Http:
                        downloadtype = 2L;
                        break;
                    case DorlaTo.Model.Database.TransferTyp.Ftp:
                        downloadtype = 1L;
                        break;
                    default:
                        downloadtype = 1L;
                        break;
                }
            }
            get
            {
                // Any stored number other than 2, including 0 on a new record, reads as Ftp, so an
                // unset record counts as an FTP transfer.
                switch (downloadtype)
                {
                    case 1L:
                        return DorlaTo.Model.Database.TransferTyp.Ftp;
                    case 2L:
                        return DorlaTo.Model.Database.TransferTyp.Http;
                    default:
                        return DorlaTo.Model.Database.TransferTyp.Ftp;
                }
            }
        }
        #endregion


        /// <summary>
        /// FTP服务器信息
        /// </summary>
        [NotMapped]
        public string FtpServerInf
        {
            get
            {
                // Decryption failures are swallowed, so both an empty column and an unreadable one
                // yield an empty string rather than an exception.
                try
                {
                    string str = serverinf;
                    if (string.IsNullOrEmpty(str))
                    {
                        return "";
                    }
                    StringHandler strCrypto = new StringHandler(GetSymmHandler());
                    string serverInf = strCrypto.Decrypt(str);
                    return serverInf;
                }
                catch { return ""; }
            }
            set
            {
                // The encrypted text replaces serverinf directly; a fresh handler is built for
                // each write, just as for each read.
                string str = value;
                StringHandler strCrypto = new StringHandler(GetSymmHandler());
                serverinf = strCrypto.Encrypt(str);
            }
        }
        /// <summary>
        /// 加密/解密 处理
        /// </summary>
        private SymmHandler GetSymmHandler()
        {
            SymmHandler symmHandler = new SymmHandler();
            symmHandler.AlgorithmType = SymmetricAlgorithmType.TripleDESCryptoServiceProvider;
            // Triple DES takes a 24-byte key and an 8-byte IV, which is why the arrays have these
            // sizes.
            symmHandler.Key = new byte[24];
            symmHandler.IV = new byte[8];
            byte[] buffer = Encoding.UTF8.GetBytes("PLACEHOLDER_SYMMETRIC_KEY_0123456789");
            // The key is the first 24 bytes of the fixed string's UTF-8 encoding, so that string
            // must encode to at least 24 bytes or Array.Copy throws.
            Array.Copy(buffer, symmHandler.Key, symmHandler.Key.Length);
            // Reversing the same buffer in place makes the IV its last 8 bytes in reverse order;
            // this runs after the key copy, so the key is unaffected.
            Array.Reverse(buffer);
            Array.Copy(buffer, symmHandler.IV, symmHandler.IV.Length);
            return symmHandler;
        }

        

        public string id
        {
            get;
            set;
        }

        public string title
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the ciphertext; set FtpServerInf rather than this to store plain server details.
        /// </summary>
        public string serverinf
        {
            get;
            set;
        }

        public string url
        {
            get;
            set;
        }

        public string tempfilename
        {
            get;
            set;
        }

        public string targetfilename
        {
            get;
            set;
        }

        public long size
        {
            get;
            set;
        }

        public string starttime
        {
            get;
            set;
        }

        public string endtime
        {
            get;
            set;
        }

        /// <summary>
        /// Raw status code read and written through the downloadrecorderStatus property.
        /// </summary>
        public long data_status
        {
            get;
            set;
        }

        public string db_data
        {
            get;
            set;
        }

        public string user_id
        {
            get;
            set;
        }

        /// <summary>
        /// Raw transfer type code, 1 or 2 when written through TransferTyp.
        /// </summary>
        public long downloadtype
        {
            get;
            set;
        }
    }
}
