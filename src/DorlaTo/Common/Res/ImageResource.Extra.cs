using System.Drawing;

namespace DorlaTo.Common.Res
{
    /// <summary>
    /// Images that the screens use and the other ImageResource files do not list. The path
    /// follows the name as everywhere else: the first segments name the folders, the last the file.
    /// </summary>
    public partial class ImageResource
    {
        /// <summary>
        /// Each access calls FromFile again, and nothing is cached in this class. The property name
        /// is the path with underscores for backslashes, but file names may contain underscores
        /// themselves, such as set_selected, so a name cannot simply be split back into a path.
        /// </summary>
        public static Bitmap Nhomework_alert { get { return FromFile(GetImagesPath(@"Nhomework\alert.png")); } }
        public static Bitmap blackbord_brush_set_selected { get { return FromFile(GetImagesPath(@"blackbord\brush\set_selected.png")); } }
        public static Bitmap blackbord_brush_set_up { get { return FromFile(GetImagesPath(@"blackbord\brush\set_up.png")); } }
        public static Bitmap core_tool_cancel_select { get { return FromFile(GetImagesPath(@"core\tool\cancel_select.png")); } }
        public static Bitmap core_tool_cancel_up { get { return FromFile(GetImagesPath(@"core\tool\cancel_up.png")); } }
        public static Bitmap core_tool_downBG { get { return FromFile(GetImagesPath(@"core\tool\downBG.png")); } }
        public static Bitmap core_tool_down_select { get { return FromFile(GetImagesPath(@"core\tool\down_select.png")); } }
        public static Bitmap core_tool_down_up { get { return FromFile(GetImagesPath(@"core\tool\down_up.png")); } }
        public static Bitmap read_Videocenter { get { return FromFile(GetImagesPath(@"read\Videocenter.png")); } }
        public static Bitmap teach_IndexList_button_derive_down { get { return FromFile(GetImagesPath(@"teach\IndexList\button_derive_down.png")); } }
        public static Bitmap teach_IndexList_button_derive_over { get { return FromFile(GetImagesPath(@"teach\IndexList\button_derive_over.png")); } }
        public static Bitmap teach_IndexList_button_derive_up { get { return FromFile(GetImagesPath(@"teach\IndexList\button_derive_up.png")); } }
    }
}
