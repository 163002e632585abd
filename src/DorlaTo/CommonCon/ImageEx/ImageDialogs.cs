using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.ImageEx
{
    /// <summary>
    /// Base of the picture edit dialogs: labelled fields one under the other, then OK and Cancel.
    /// </summary>
    public class ImageDialog : Form
    {
        private readonly TableLayoutPanel _fields;

        public ImageDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // The dialog sizes itself to its fields, and FixedDialog stops the user from resizing
            // it.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Two columns, label then field. AddField fills one row per call, so adding a single
            // control to this panel would shift every later pair.
            _fields = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            Controls.Add(_fields);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            // With right-to-left flow, Cancel, added first, sits rightmost and OK sits to its
            // left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // Docking runs in reverse order of addition. Adding the Fill panel before the Bottom
            // panel lets the buttons take their strip first and the fields fill what remains.
            Controls.Add(buttons);
            // Enter presses OK and Escape presses Cancel. Both buttons close the dialog with their
            // own DialogResult.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected T AddField<T>(string label, T field) where T : Control
        {
            _fields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            _fields.Controls.Add(field);
            return field;
        }

        protected NumericUpDown AddNumber(string label, decimal min, decimal max, int decimals = 0)
        {
            // Any decimals above 0 step by 0.1. For gamma that means 0..5 in steps of 0.1.
            return AddField(label, new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Increment = decimals > 0 ? 0.1m : 1m });
        }
    }

    /// <summary>
    /// Size, format and file of the picture being edited.
    /// </summary>
    public class ImageInfo : ImageDialog
    {
        public ImageInfo(ImageHandler handler)
            : base("图片信息")
        {
            Bitmap bmp = handler.CurrentBitmap;
            // With no path or no bitmap, the fields stay empty instead of failing.
            AddField("文件", new Label { AutoSize = true, Text = handler.BitmapPath == null ? "" : Path.GetFileName(handler.BitmapPath) });
            AddField("尺寸", new Label { AutoSize = true, Text = bmp == null ? "" : string.Format("{0} x {1}", bmp.Width, bmp.Height) });
            AddField("像素格式", new Label { AutoSize = true, Text = bmp == null ? "" : bmp.PixelFormat.ToString() });
        }
    }

    /// <summary>
    /// New width and height of the picture.
    /// </summary>
    public class ResizeForm : ImageDialog
    {
        private readonly NumericUpDown _width, _height;

        public ResizeForm()
            : base("调整大小")
        {
            _width = AddNumber("宽度", 1, 10000);
            _height = AddNumber("高度", 1, 10000);
        }

        /// <summary>
        /// Clamped first, because NumericUpDown throws for a value outside Minimum..Maximum.
        /// </summary>
        public int NewWidth { get { return (int)_width.Value; } set { _width.Value = Math.Max(1, Math.Min(10000, value)); } }
        public int NewHeight { get { return (int)_height.Value; } set { _height.Value = Math.Max(1, Math.Min(10000, value)); } }
    }

    public class ContrastForm : ImageDialog
    {
        private readonly NumericUpDown _value;

        public ContrastForm()
            : base("对比度")
        {
            _value = AddNumber("对比度", -100, 100);
        }

        /// <summary>
        /// Not clamped, so the value must lie within -100..100.
        /// </summary>
        public int ContrastValue { get { return (int)_value.Value; } set { _value.Value = value; } }
    }

    public class BrightnessForm : ImageDialog
    {
        private readonly NumericUpDown _value;

        public BrightnessForm()
            : base("亮度")
        {
            _value = AddNumber("亮度", -255, 255);
        }

        /// <summary>
        /// Not clamped, so the value must lie within -255..255.
        /// </summary>
        public int BrightnessValue { get { return (int)_value.Value; } set { _value.Value = value; } }
    }

    public class GammaForm : ImageDialog
    {
        private readonly NumericUpDown _red, _green, _blue;

        public GammaForm()
            : base("伽玛")
        {
            _red = AddNumber("红", 0, 5, 1);
            _green = AddNumber("绿", 0, 5, 1);
            _blue = AddNumber("蓝", 0, 5, 1);
        }

        /// <summary>
        /// Each value must lie within 0..5.
        /// </summary>
        public double RedComponent { get { return (double)_red.Value; } set { _red.Value = (decimal)value; } }
        public double GreenComponent { get { return (double)_green.Value; } set { _green.Value = (decimal)value; } }
        public double BlueComponent { get { return (double)_blue.Value; } set { _blue.Value = (decimal)value; } }
    }

    /// <summary>
    /// A picture file to draw onto the picture, and where.
    /// </summary>
    public class InsertImageForm : ImageDialog
    {
        private readonly TextBox _path;
        private readonly NumericUpDown _x, _y;

        public InsertImageForm()
            : base("插入图片")
        {
            _path = AddField("图片", new TextBox { Width = 200 });
            // The empty label puts the Browse button on its own row under the path box.
            Button browse = AddField("", new Button { Text = "浏览..." });
            browse.Click += (s, e) =>
            {
                // The path is replaced only on OK, and the file dialog is disposed afterwards.
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.gif;*.bmp" })
                    if (dlg.ShowDialog() == DialogResult.OK) _path.Text = dlg.FileName;
            };
            _x = AddNumber("X", 0, 10000);
            _y = AddNumber("Y", 0, 10000);
        }

        public string DisplayImagePath { get { return _path.Text; } set { _path.Text = value; } }
        /// <summary>
        /// Must lie within 0..10000.
        /// </summary>
        public int XPosition { get { return (int)_x.Value; } set { _x.Value = value; } }
        public int YPosition { get { return (int)_y.Value; } set { _y.Value = value; } }
    }

    /// <summary>
    /// Shape to draw at the clicked point: kind (ImageHandler.InsertShape), size and colour.
    /// </summary>
    public class FrmInsertSharp : ImageDialog
    {
        private readonly ComboBox _type;
        private readonly NumericUpDown _width, _height;
        private readonly UcColorSelectPanle _color;

        public FrmInsertSharp()
            : base("插入形状")
        {
            _type = AddField("形状", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // ShapeType returns exactly one of these strings. DropDownList with index 0 keeps it
            // from being null.
            _type.Items.AddRange(new object[] { "Rectangle", "Ellipse", "Line" });
            _type.SelectedIndex = 0;
            _width = AddNumber("宽度", 1, 10000);
            _height = AddNumber("高度", 1, 10000);
            // Set after AddNumber, so 100 is already inside the 1..10000 range.
            _width.Value = _height.Value = 100;
            _color = AddField("颜色", new UcColorSelectPanle());
        }

        public string ShapeType { get { return (string)_type.SelectedItem; } }
        public int ShapeWidth { get { return (int)_width.Value; } }
        public int ShapeHeight { get { return (int)_height.Value; } }
        public Color ShapeColor { get { return _color.SelectedColor; } }
    }

    /// <summary>
    /// Text to write at the clicked point, with its font and colour.
    /// </summary>
    public class FrmInsertText : ImageDialog
    {
        private readonly TextBox _text;
        private readonly ComboBox _font;
        private readonly NumericUpDown _size;
        private readonly CheckBox _bold;
        private readonly UcColorSelectPanle _color;

        public FrmInsertText()
            : base("插入文字")
        {
            _text = AddField("文字", new TextBox { Width = 200 });
            _font = AddField("字体", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 });
            foreach (FontFamily f in FontFamily.Families) _font.Items.Add(f.Name);
            // If the default family is not in the list, the selection stays at -1 and the next
            // line picks the first family.
            _font.SelectedItem = SystemFonts.DefaultFont.FontFamily.Name;
            if (_font.SelectedIndex < 0 && _font.Items.Count > 0) _font.SelectedIndex = 0;
            _size = AddNumber("字号", 6, 200);
            _size.Value = 24;
            _bold = AddField("加粗", new CheckBox());
            _color = AddField("颜色", new UcColorSelectPanle());
        }

        /// <summary>
        /// The dialog does not show these. The caller sets them, unlike the fields in
        /// InsertImageForm.
        /// </summary>
        public int XPosition { get; set; }
        public int YPosition { get; set; }
        public string DisplayText { get { return _text.Text; } }
        /// <summary>
        /// Falls back to the default family when nothing is selected, which happens when no fonts
        /// are listed.
        /// </summary>
        public string DisplayTextFont { get { return (string)_font.SelectedItem ?? SystemFonts.DefaultFont.FontFamily.Name; } }
        public float DisplayTextFontSize { get { return (float)_size.Value; } }
        /// <summary>
        /// Only Bold or Regular is produced.
        /// </summary>
        public FontStyle DisplayTextFontStyle { get { return _bold.Checked ? FontStyle.Bold : FontStyle.Regular; } }
        public Color DisplayTextForeColor1 { get { return _color.SelectedColor; } }
    }
}
