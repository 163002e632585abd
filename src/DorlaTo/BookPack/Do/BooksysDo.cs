/*
 * Holds metadata about a made file system as plain strings, each read and written through a
 * property that stores the value as given, with no checks or conversion.
 */
using System;

namespace DorlaTo.BookPack.Do
{
    //记录文件系统制作信息
    public class BooksysDo
    {
        //三级制作版本号
        private string version = "3.0";

        //文件系统制作描述
        private string sign = "http://maker.example/";

        //文件系统制作描述内容
        private string description = "优课商品制作工具";

        //文件系统制作时间                
        private string createTime;

        //文件系统最后修改时间
        private string lastModifyTime;

        //文件系统制作者
        private string creater;

        //文件系统机构
        private string area;

        /// <summary>
        /// Leaves version, sign and description at their preset values; creation time, last-modify
        /// time, creator and area stay null until their setters run.
        /// </summary>
        public BooksysDo() { }

        //三级制作版本号
        public string Version {
            get { return version; }
            // Setting the version replaces the "3.0" default outright.
            set { this.version = value; }
        }

        //文件系统制作时间
        public string CreateTime {
            get { return createTime; }
            // Takes any string, including null or empty; no date format is enforced here.
            set { this.createTime = value; }
        }

        //文件系统最后修改时间
        public string LastModifyTime {
            get { return lastModifyTime; }
            set { this.lastModifyTime = value; }
        }

        //文件系统制作者
        public string Creater {
            get { return creater; }
            set { this.creater = value; }
        }

        //文件系统机构
        public string Area {
            get { return area; }
            set { this.area = value; }
        }

        //文件系统制作描述
        public string Sign {
            get { return sign; }
            set { this.sign = value; }
        }

        //文件系统制作描述内容
        public string Description {
            get { return description; }
            // Overwrites the preset description; null is accepted.
            set { this.description = value; }
        }
    }//BooksysDo
}
