/*
 * Models a paint resource stored as a single XML file named after its id.
 * SetFileNameFromIdAndFormat names the file, SetPath builds the relative path from the sign
 * string, the platform id and the paint folder, and GetFullFileName roots that path under the
 * user's resource folder. GetFullPathName returns empty. Clone copies the entity under a new id,
 * then copies the XML file to the new location.
 */
using System;
using DorlaTo.Model.Database;
using System.IO;
using DorlaTo.Common.FileHelper;

namespace DorlaTo.Model.ResModel
{
    public class PaintModel : ResourceBase
    {
        public PaintModel(resource res, string comiditySignString)
            : base(res, comiditySignString)
        {
           
        }

        public override void SetFileNameFromIdAndFormat()
        {
            // The extension is always xml, whatever res_type holds; id "p9" gives p9.xml.
            res.filename = string.Format("{0}.{1}", res.id, "xml");
        }

        public override void SetFileNameFromPath() 
        {
            // Works the opposite way from SetPath and takes the file name back out of the stored
            // relative path.
            res.filename = Path.GetFileName(res.path);
        }

        public override void SetPath()
        {            
            // filename has to be set first, otherwise the path ends in an old or null name.
            res.path = Path.Combine(this.ComiditySignString + "_" + res.commidity_platform_id, ResourceFormat.PAINT, res.filename);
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
            // The file name and then the path are set in this order, so the destination file
            // follows from the new id.
            PaintModel tpRes = new PaintModel(newRes, this.ComiditySignString);
            tpRes.SetFileNameFromIdAndFormat();
            tpRes.SetPath();

            //复制真实文件xml
            string srcFile = this.GetFullFileName();
            string desFile = tpRes.GetFullFileName();

            FileHelper.CopyFile(srcFile, desFile);

            return tpRes;
        }
    }
}
