/*
 * Models a shelf item of com_type 3 whose extension record is a commidity_res_treasure, stored
 * under resource\excr_{platform_id}. The extension is loaded lazily through InitCommidityEx, its
 * source names the entity file, and the title and Ext are derived from com_name.
 */
using System;

using DorlaTo.Model.Database;

namespace DorlaTo.Model.CommidityModel
{
    public class ExcResourceModel : BookModel
    {
        public ExcResourceModel()
        {
            commidity.com_type = 3;
        }
        commidity_res_treasure _commidity_res_treasure;

        /// <summary>
        /// 额外材料
        /// </summary>
        public commidity_res_treasure commidity_res_treasure
        {
            get
            {
                // While the field is null, InitCommidityEx is expected to assign it through the
                // setter; with no callback, or one that assigns nothing, null is returned.
                if (_commidity_res_treasure == null)
                {
                    if (InitCommidityEx != null)
                        this.InitCommidityEx(this);
                }
                return _commidity_res_treasure;
            }
            set
            {
                _commidity_res_treasure = value;
            }
        }


        public override string SignString
        {
            get
            {
                return "excr";
            }
        }

        public override object CreateCommidityEx()
        {
            return new commidity_res_treasure();
        }
        public override object CommidityEx
        {
            get
            {
                return this.commidity_res_treasure;
            }
            set
            {
                this.commidity_res_treasure = value as commidity_res_treasure;
            }
        }
        public override void Copy(commidity com, object comEx)
        {
            base.Copy(com, comEx);
            // comEx must be a commidity_res_treasure or the cast throws InvalidCastException, and
            // this model's own record must already exist because its Copy is called on it.
            this.commidity_res_treasure.Copy((commidity_res_treasure)comEx);
        }
        public override BookModel Clone()
        {
            ExcResourceModel obj = new ExcResourceModel();
            obj.commidity = new commidity();
            // The clone gets empty records before Copy, so its getter never calls InitCommidityEx,
            // which the new instance lacks, and Copy has targets to fill.
            obj.commidity_res_treasure = new commidity_res_treasure();
            obj.Copy(commidity, this.CommidityEx);
            return obj;
        }

        public override string GetEntityFileName()
        {
            string filename = string.Empty;
            // With no stored source, the first file directly inside the entity folder is used, and
            // a missing or empty folder gives an empty string; with source "a.pdf", the path is
            // {item folder}\entity\a.pdf.
            if (string.IsNullOrEmpty(this.commidity_res_treasure.source))
            {
                string dirPath = System.IO.Path.Combine(GetResurceCommidityIDDir(), "entity");
                if (System.IO.Directory.Exists(dirPath))
                {
                    // GetFiles does not promise an order, so when several files exist, which one
                    // filenames[0] holds depends on the file system.
                    string[] filenames = System.IO.Directory.GetFiles(dirPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                    if (filenames.Length > 0)
                        filename = filenames[0];
                }

            }
            else
                filename = string.Format("{0}\\entity\\{1}", GetResurceCommidityIDDir(), this.commidity_res_treasure.source);

            return filename;
                       
        }

        #region  文件管理过程中定义的标准方法


        public override string source
        {
            get { return commidity_res_treasure.source; }
            set { commidity_res_treasure.source = value; }
        }

        /// <summary>
        /// isbn and pagesize return fixed strings and keep the base setters, which discard any
        /// value.
        /// </summary>
        public override string isbn
        {
            get { return "isbn"; }
        }

        public override string pagesize
        {
            get { return "1x1"; }
        }

        /// <summary>
        /// com_name is treated as a file name: "notes.docx" gives title "notes" and Ext "docx", and
        /// a name without an extension gives an empty Ext.
        /// </summary>
        public override string title
        {
            get
            {
                return System.IO.Path.GetFileNameWithoutExtension(this.commidity.com_name);
            }
        }

        public string Ext
        {
            get
            {
                return System.IO.Path.GetExtension(commidity.com_name).Replace(".", "");
            }
        }

        #endregion

    }
}
