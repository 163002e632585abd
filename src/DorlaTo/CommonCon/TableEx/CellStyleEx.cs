/*
 * Groups a rich-text bullet style and bullet type with a float and a flag; since it is a struct,
 * assignment copies every value.
 */
namespace DorlaTo.CommonCon.TableEx
{
    public struct CellStyleEx
    {
        public RichTextBoxEx.AdvRichTextBulletStyle BulletStyle { get; set; }
        public float rowledge;
        public RichTextBoxEx.AdvRichTextBulletType BulletType;
        public bool SelectBullte { get; set; }

    }
}
