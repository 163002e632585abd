/*
 * Models an icon-group resource over the shared resource entity. Its naming and path methods
 * change nothing, and both full-path getters return an empty string, so it yields no file
 * location. Clone still copies the entity under a new id and time stamp, and it touches nothing on
 * disk.
 */
using System;
using DorlaTo.Model.Database;

namespace DorlaTo.Model.ResModel
{
    public class IcongroupModel : ResourceBase
    {
        public IcongroupModel(resource res, string comiditySignString)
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

        }


        public override string GetFullFileName()
        {
            return string.Empty;
        }

        public override string GetFullPathName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Fills a fresh entity through Copy, then replaces the id and stamps the change time in
        /// the sortable yyyy-MM-ddTHH:mm:ss pattern, so the source entity is left unchanged.
        /// </summary>
        public override ResourceBase Clone(string newId)
        {
            resource newRes = new resource();
            newRes.Copy(this.res);
            newRes.id = newId;
            newRes.last_chage_time = DateTime.Now.ToString("s");
            
            
            IcongroupModel tpRes = new IcongroupModel(newRes, this.ComiditySignString);
            tpRes.SetFileNameFromIdAndFormat();
            tpRes.SetPath();          

            return tpRes;
        }
    }
}
