using System.ComponentModel;

namespace DorlaTo.Read.Controls.CustomButton
{
    /// <summary>
    /// The reader's name of the two-image button: the same control as DorlaTo.Shop.Controls.TwoTypeButton
    /// (034's file, built into this assembly so that both the reader and the shop have it).
    /// </summary>
    public class TwoTypeButton : DorlaTo.Shop.Controls.TwoTypeButton
    {
        public TwoTypeButton()
        {
        }

        public TwoTypeButton(IContainer container)
            : base(container)
        {
        }
    }
}
