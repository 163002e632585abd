/*
 * Models a general resource kept as one file whose extension comes from its res_type. The file
 * name comes from the id and the type, and the relative path from the sign string, the platform id
 * and the resource folder. GetFullFileName roots that path under the user's resource folder. Clone
 * copies the entity under a new id and copies the file, and an implicit conversion opens the file
 * as a Bitmap.
 */
using System;
using DorlaTo.Model.Database;
using DorlaTo.Common.FileHelper;
using System.IO;

namespace DorlaTo.Model.ResModel
{
    public class ResourceModel : ResourceBase
    {
        public ResourceModel(resource res, string comiditySignString)
            : base(res, comiditySignString)
        {           
        }

        /// <summary>
        /// The resource's image file read as a picture; null without a resource or its file.
        /// </summary>
        public static implicit operator System.Drawing.Bitmap(ResourceModel res)
        {
            // Existence is checked first, so a missing file gives null instead of an exception
            // from the Bitmap constructor.
            if (res == null || !File.Exists(res.GetFullFileName())) return null;
            return new System.Drawing.Bitmap(res.GetFullFileName());
        }

        public override void SetFileNameFromIdAndFormat()
        {
            // For example, id "r1" with res_type "png" gives r1.png.
            res.filename = string.Format("{0}.{1}", res.id, res.res_type);
        }

        public override void SetFileNameFromPath() 
        {
            res.filename = Path.GetFileName(res.path);
        }

        public override void SetPath()
        {
            // For example, sign "A", platform id 7 and r1.png give A_7\resource\r1.png.
            // GetFullFileName puts that under the user's resource folder, so "resource" appears
            // twice in the full path.
            res.path = Path.Combine(this.ComiditySignString + "_" + res.commidity_platform_id, ResourceFormat.RESOURCE, res.filename);
            
        }


        public override string GetFullFileName() 
        {
            return Path.Combine(this.UserDir, ResourceFormat.RESOURCE, res.path);     
        }

        public override string GetFullPathName()
        {
            return string.Empty;
        }


        public override ResourceBase Clone(string newId)
        {
            //修改资源属性
            resource newRes = new resource();
            newRes.Copy(this.res);
            newRes.id = newId;
            newRes.last_chage_time = DateTime.Now.ToString("s");
            ResourceModel tpRes = new ResourceModel(newRes, this.ComiditySignString);
            tpRes.SetFileNameFromIdAndFormat();
            tpRes.SetPath();

            //复制真实文件
            string srcFile = this.GetFullFileName();
            string desFile = tpRes.GetFullFileName();

            FileHelper.CopyFile(srcFile, desFile);           

            return tpRes;
        }
    }
}
