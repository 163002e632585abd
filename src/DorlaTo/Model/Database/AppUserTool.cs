/*
 * Describes a tool entry: a file path, a sort number and an icon.
 */
using System.IO;

namespace DorlaTo.Model.Database
{
    public class AppUserTool
    {
        public string ID { get; set; }
        public string Comment { get; set; }
        public string Path { get; set; }
        public bool IsRelativePath { get; set; }
        public int SortNo { get; set; }
        
        private System.Drawing.Image _icon;

        /// <summary>
        /// For non-system tools the icon is read from the file at Path on each get, or is null if
        /// that file is missing, and a set value is ignored; only system tools return the stored
        /// image.
        /// </summary>
        public System.Drawing.Image Icon
        {
            get
            {
                if (!IsSystem)
                {
                    if (!File.Exists(Path)) return null;
                    return System.Drawing.Icon.ExtractAssociatedIcon(Path).ToBitmap();
                }
                return _icon;

            }
            set { _icon = value; }
        }

        public bool IsSystem { get; set; }
        
    }
}
