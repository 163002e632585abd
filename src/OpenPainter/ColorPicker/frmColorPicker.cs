using System.Drawing;
using System.Windows.Forms;

namespace OpenPainter.ColorPicker
{
    /// <summary>
    /// Picks a colour by its components (ColorComponent: red, green, blue, or hue, saturation,
    /// brightness); PrimaryColor is the colour chosen.
    /// </summary>
    public class frmColorPicker : Form
    {
        /// <summary>
        /// The index is the ColorComponent value: 0-2 are hue, saturation and brightness, and 3-5
        /// are red, green and blue.
        /// </summary>
        private readonly NumericUpDown[] _values = new NumericUpDown[6];
        private readonly Panel pnlColor = new Panel();
        private bool _updating;
        private Color _primaryColor;

        public frmColorPicker(Color color)
        {
            Text = "颜色";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 230);
            string[] names = { "色调", "饱和度", "亮度", "红", "绿", "蓝" };
            // Hue is in degrees (0-359), saturation and brightness are percentages, and each RGB
            // channel is 0-255.
            int[] max = { 359, 100, 100, 255, 255, 255 };
            for (int i = 0; i < 6; i++)
            {
                Controls.Add(new Label { Text = names[i], AutoSize = true, Location = new Point(12, 16 + i * 28) });
                _values[i] = new NumericUpDown { Maximum = max[i], Bounds = new Rectangle(80, 12 + i * 28, 70, 21) };
                // The copy gives each handler its own component. Capturing i would give every
                // handler the final value of i.
                ColorComponent component = (ColorComponent)i;
                _values[i].ValueChanged += (s, e) => ComponentChanged(component);
                Controls.Add(_values[i]);
            }
            pnlColor.Bounds = new Rectangle(170, 12, 116, 160);
            pnlColor.BorderStyle = BorderStyle.FixedSingle;
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 192, 75, 27) };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(211, 192, 75, 27) };
            Controls.AddRange(new Control[] { pnlColor, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            PrimaryColor = color;
        }

        /// <summary>
        /// The colour chosen.
        /// </summary>
        public Color PrimaryColor
        {
            get { return _primaryColor; }
            set
            {
                // Alpha is dropped, so the chosen colour is always opaque.
                _primaryColor = Color.FromArgb(value.R, value.G, value.B);
                pnlColor.BackColor = _primaryColor;
                // While the six boxes are filled, _updating keeps ComponentChanged from calling
                // this setter again. Otherwise the HSL round trip could shift the RGB values being
                // set.
                _updating = true;
                _values[(int)ColorComponent.Hue].Value = (int)_primaryColor.GetHue() % 360;
                _values[(int)ColorComponent.Saturation].Value = (int)(_primaryColor.GetSaturation() * 100);
                _values[(int)ColorComponent.Brightness].Value = (int)(_primaryColor.GetBrightness() * 100);
                _values[(int)ColorComponent.Red].Value = _primaryColor.R;
                _values[(int)ColorComponent.Green].Value = _primaryColor.G;
                _values[(int)ColorComponent.Blue].Value = _primaryColor.B;
                _updating = false;
            }
        }

        private void ComponentChanged(ColorComponent component)
        {
            if (_updating) return;
            // This test relies on Red, Green and Blue coming after the three HSB members in
            // ColorComponent.
            if (component >= ColorComponent.Red)
            {
                PrimaryColor = Color.FromArgb((int)_values[3].Value, (int)_values[4].Value, (int)_values[5].Value);
            }
            else
            {
                // GetBrightness gives HSL lightness, so FromHsl is the inverse of the values
                // shown. For example, 0, 100, 50 gives pure red.
                PrimaryColor = FromHsl((double)_values[0].Value, (double)_values[1].Value / 100, (double)_values[2].Value / 100);
            }
        }

        private static Color FromHsl(double h, double s, double l)
        {
            // c is the chroma, x is the middle channel and m lifts all three channels to the
            // lightness. For h=120, s=1 and l=0.5, c=1, x=0 and m=0, which gives (0,255,0).
            double c = (1 - System.Math.Abs(2 * l - 1)) * s, x = c * (1 - System.Math.Abs(h / 60 % 2 - 1)), m = l - c / 2;
            double r = 0, g = 0, b = 0;
            if (h < 60) { r = c; g = x; } else if (h < 120) { r = x; g = c; } else if (h < 180) { g = c; b = x; }
            else if (h < 240) { g = x; b = c; } else if (h < 300) { r = x; b = c; } else { r = c; b = x; }
            // The result is truncated, not rounded, so a colour may come back one step off after
            // passing through HSL.
            return Color.FromArgb((int)((r + m) * 255), (int)((g + m) * 255), (int)((b + m) * 255));
        }
    }
}
