using System.Drawing;
using DorlaTo.Common.Res;

namespace DorlaTo.Define
{
    /// <summary>
    /// Branch images and folders. By default they are the shared images of ImageResource and the
    /// folders at the application root; a branch edition overrides them with its own under branch\<name>.
    /// </summary>
    public partial class ProductRes
    {
        /// <summary>
        /// Each image is virtual on its own, so a branch edition overrides only the images it
        /// changes and keeps the rest from ImageResource.
        /// </summary>
        public virtual Bitmap core_login_bj1 { get { return ImageResource.core_login_bj1; } }
        public virtual Bitmap core_main_logo { get { return ImageResource.core_main_logo; } }
        public virtual Bitmap core_main_version { get { return ImageResource.core_main_version; } }
        public virtual Bitmap core_main_recommend { get { return ImageResource.core_main_recommend; } }
        public virtual Bitmap core_main_class_up { get { return ImageResource.core_main_class_up; } }
        public virtual Bitmap core_main_class_over { get { return ImageResource.core_main_class_over; } }
        public virtual Bitmap core_main_class_down { get { return ImageResource.core_main_class_down; } }
        public virtual Bitmap core_main_learn_up { get { return ImageResource.core_main_learn_up; } }
        public virtual Bitmap core_main_learn_over { get { return ImageResource.core_main_learn_over; } }
        public virtual Bitmap core_main_learn_down { get { return ImageResource.core_main_learn_down; } }
        public virtual Bitmap core_main_lesson_up { get { return ImageResource.core_main_lesson_up; } }
        public virtual Bitmap core_main_lesson_over { get { return ImageResource.core_main_lesson_over; } }
        public virtual Bitmap core_main_lesson_down { get { return ImageResource.core_main_lesson_down; } }
        public virtual Bitmap core_main_shop_up { get { return ImageResource.core_main_shop_up; } }
        public virtual Bitmap core_main_shop_over { get { return ImageResource.core_main_shop_over; } }
        public virtual Bitmap core_main_shop_down { get { return ImageResource.core_main_shop_down; } }
        public virtual Bitmap core_main_tool_left { get { return ImageResource.core_main_tool_left; } }
        public virtual Bitmap core_main_tool_mid { get { return ImageResource.core_main_tool_mid; } }
        public virtual Bitmap core_main_tool_right { get { return ImageResource.core_main_tool_right; } }
        public virtual Bitmap core_setup_logo_about { get { return ImageResource.core_setup_logo_about; } }
        public virtual Bitmap bookshelf_nav_background { get { return ImageResource.bookshelf_nav_background; } }
        public virtual Bitmap teach_IndexList_new_up { get { return ImageResource.teach_IndexList_new_up; } }
        public virtual Bitmap teach_IndexList_import_up { get { return ImageResource.teach_IndexList_import_up; } }
        public virtual Bitmap teach_IndexList_searchright_up { get { return ImageResource.teach_IndexList_searchright_up; } }
        public virtual Bitmap teach_IndexList_searchright_over { get { return ImageResource.teach_IndexList_searchright_over; } }
        public virtual Bitmap teach_IndexList_searchright_down { get { return ImageResource.teach_IndexList_searchright_down; } }

        /// <summary>
        /// Folder prefix of the web assets; empty means the shared assets.
        /// </summary>
        public virtual string getAssetsPath { get { return ""; } }
        public virtual string getBranchBookShelf { get { return "assets://assets/webTemplate/bookself/bookshelf.html"; } }
        public virtual string getBranchClassSpace { get { return "assets://assets/classspace/index.html"; } }
        /// <summary>
        /// This is a relative Windows path with a backslash, not a URI like the two pages above.
        /// </summary>
        public virtual string uclassHelpFile { get { return @"help\help.chm"; } }
        /// <summary>
        /// Folder under the application directory that holds the operation guides.
        /// </summary>
        public virtual string uclassUserFolder { get { return ""; } }
    }
}
