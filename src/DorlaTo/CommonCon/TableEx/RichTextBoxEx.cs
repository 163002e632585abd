using System.Windows.Forms;

namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// Rich text box that numbers its paragraphs: BulletType picks the numbering (none, bullet,
    /// digits, letters, roman numerals) and BulletStyle the punctuation around the number.
    /// Only the plain bullet is drawn by the Windows Forms box; the other kinds are kept as the
    /// box's setting for the text and table controls that read them back.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        public enum AdvRichTextBulletType
        {
            Default = 0,
            Bullet = 1,
            Number = 2,
            LowerCaseLetter = 3,
            UpperCaseLetter = 4,
            LowerCaseRoman = 5,
            UpperCaseRoman = 6
        }

        public enum AdvRichTextBulletStyle
        {
            RightParenthesis = 0,
            DoubleParenthesis = 0x100,
            Period = 0x200,
            Plain = 0x300,
            NoNumber = 0x400
        }

        private AdvRichTextBulletType _bulletType = AdvRichTextBulletType.Default;

        public AdvRichTextBulletStyle BulletStyle { get; set; }

        public AdvRichTextBulletType BulletType
        {
            get { return _bulletType; }
            set
            {
                _bulletType = value;
                if (IsHandleCreated)
                    SelectionBullet = value != AdvRichTextBulletType.Default;
            }
        }
    }
}
