/*
 * Models a note resource kept as a folder rather than as one file. SetPath builds the relative
 * folder from the sign string, the platform id, the note folder name and the id, and
 * GetFullPathName roots that folder under the user's resource folder. Clone gives the copy a new
 * id and path, then copies the folder tree. The file-name hooks change nothing and GetFullFileName
 * returns empty, so only the path members locate a note.
 */
using System;
using System.IO;
using DorlaTo.Model.Database;
using DorlaTo.Common.FileHelper;

namespace DorlaTo.Model.ResModel
{
    public class NoteModel : ResourceBase
    {
        public NoteModel(resource res, string comiditySignString)
            : base(res, comiditySignString)
        {

        }

        public override void SetFileNameFromIdAndFormat()
        {

        }

        public override void SetFileNameFromPath()
        {

        }

        public override void SetPath()
        {
            // The folder is keyed by the id rather than by a file name. For example, sign "A",
            // platform id 7 and id "n1" give A_7\note\n1.
            res.path = Path.Combine(this.ComiditySignString + "_" + res.commidity_platform_id, ResourceFormat.NOTE, res.id);
        }


        public override string GetFullFileName()
        {
            return string.Empty;
        }

        public override string GetFullPathName()
        {
            return Path.Combine(this.UserDir, ResourceFormat.RESOURCE, res.path);
        }

        public override ResourceBase Clone(string newId)
        {
            //修改资源属性
            resource newRes = new resource();
            newRes.Copy(this.res);
            newRes.id = newId;
            newRes.last_chage_time = DateTime.Now.ToString("s");

            // SetPath has to run after the id is replaced, so that the destination folder differs
            // from the source folder.
            NoteModel tpRes = new NoteModel(newRes, this.ComiditySignString);
            tpRes.SetFileNameFromIdAndFormat();
            tpRes.SetPath();

            //复制真实文件
            string srcFile = this.GetFullPathName();
            // GetFullPathName is read on both objects because a note has no single file and
            // GetFullFileName returns empty.
            string desFile = tpRes.GetFullPathName();

            // Copies the folder, so the source note folder stays in place after a clone.
            FileHelper.CopyDirectory(srcFile, desFile);

            return tpRes;
        }
    }
}
