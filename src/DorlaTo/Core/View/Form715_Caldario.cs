/*
 * Pins the Form715 logo at X 68, keeping its current Y, and resizes it to 320 by 70 pixels.
 */
namespace DorlaTo.Core.View
{
    public class Form715_caldario : Form715
    {
        protected override void AdjustLogoLocation()
        {
            int x = 68;
            int y = pctLogo.Location.Y;
            pctLogo.Location = new System.Drawing.Point(x, y);
            pctLogo.Size = new System.Drawing.Size(320, 70);
        }
    }
}
