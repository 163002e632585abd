/*
 * Builds a one-row ToolStrip whose combo boxes and buttons each call a virtual method, and each of
 * those methods sends one global command through MyApp.CommandService carrying the chosen value,
 * or null for bold and italic. The path also runs the other way: ShowFont sets the combo boxes
 * from a font while _showing is true, so their SelectedIndexChanged handlers send nothing.
 * Overriding the virtual methods reroutes every control without touching the layout built in the
 * constructor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.CommonCon.TextArea
{
    /// <summary>
    /// Text formatting toolbar of the text area: font family, font size, bold, italic, colour,
    /// alignment, bullets and line height. Each item sends a TextAreaObject command; subclasses
    /// (the table toolbar) send their own commands instead.
    /// </summary>
    public class UcTextAreaToolWindow : TeachToolWindow
    {
        protected ToolStrip _viewTextCmd;
        protected ToolStripComboBox _cmbFontFamily;
        protected ToolStripComboBox _cmbFontSize;
        /// <summary>
        /// True only while ShowFont is changing the combo selections, so the change handlers can
        /// tell its updates from the user's.
        /// </summary>
        private bool _showing;

        public UcTextAreaToolWindow()
        {
            _viewTextCmd = new ToolStrip();
            _viewTextCmd.Dock = DockStyle.Fill;
            _viewTextCmd.GripStyle = ToolStripGripStyle.Hidden;

            _cmbFontFamily = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
            // With no font list, the family box stays empty and can never send a family command.
            if (FontHelper.FontFamilies != null)
                _cmbFontFamily.Items.AddRange(FontHelper.FontFamilies.Select(f => (object)f.Name).ToArray());
            _cmbFontFamily.SelectedIndexChanged += (s, e) =>
            {
                // Setting SelectedIndex from code also raises this event, so without the _showing
                // check ShowFont would send a font command for the font it is only displaying.
                if (!_showing && _cmbFontFamily.SelectedItem != null) FontFamilySelectedIndexChanged(_cmbFontFamily.SelectedItem.ToString());
            };
            _cmbFontSize = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 50 };
            _cmbFontSize.Items.AddRange(FontHelper.FontSize.Select(f => (object)f).ToArray());
            _cmbFontSize.SelectedIndexChanged += (s, e) =>
            {
                // The unboxing cast assumes the size items are ints; FontSizeIndexChanged then
                // widens the value to float.
                if (!_showing && _cmbFontSize.SelectedItem != null) FontSizeIndexChanged((int)_cmbFontSize.SelectedItem);
            };
            _viewTextCmd.Items.Add(_cmbFontFamily);
            _viewTextCmd.Items.Add(_cmbFontSize);
            AddButton("B", "加粗", (s, e) => SetFontStyleBold());
            AddButton("I", "倾斜", (s, e) => SetFontStyleItalic());
            AddButton("A", "颜色", (s, e) =>
            {
                // The dialog is disposed after each use, and a cancelled dialog sends no colour.
                using (ColorDialog cd = new ColorDialog())
                {
                    if (cd.ShowDialog() == DialogResult.OK) SetForeColor(cd.Color);
                }
            });
            AddButton("≡", "左对齐", (s, e) => SetAlignMent(HorizontalAlignment.Left));
            AddButton("☰", "居中", (s, e) => SetAlignMent(HorizontalAlignment.Center));
            AddButton("≣", "右对齐", (s, e) => SetAlignMent(HorizontalAlignment.Right));
            // This button always sends "bullet" and this one always sends 1.5, so neither can pick
            // another style or spacing.
            AddButton("•", "项目符号", (s, e) => SetBulletStyleAndType("bullet"));
            AddButton("↕", "行距", (s, e) => SetLineHight(1.5));
            Controls.Add(_viewTextCmd);
            Size = new Size(550, 26);
        }

        private void AddButton(string text, string tip, EventHandler click)
        {
            ToolStripButton tsb = new ToolStripButton(text) { ToolTipText = tip, DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsb.Click += click;
            _viewTextCmd.Items.Add(tsb);
        }

        /// <summary>
        /// Shows the given font in the family and size boxes without sending a command.
        /// </summary>
        public void ShowFont(Font font)
        {
            if (font == null) return;
            _showing = true;
            try
            {
                // Items are matched with Equals, so a family name not in the list, or a size not
                // in the list, leaves that box's selection as it was.
                int i = _cmbFontFamily.Items.IndexOf(font.FontFamily.Name);
                if (i >= 0) _cmbFontFamily.SelectedIndex = i;
                // The size is rounded to a whole number before lookup; Math.Round rounds halves to
                // even, so 10.5 finds 10 and 11.5 finds 12.
                i = _cmbFontSize.Items.IndexOf((int)Math.Round(font.Size));
                if (i >= 0) _cmbFontSize.SelectedIndex = i;
            }
            finally
            {
                // Reset in finally so a failed lookup cannot leave the handlers muted.
                _showing = false;
            }
        }

        public virtual void SetAlignMent(HorizontalAlignment align)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetSelectionAlignment, align);
        }

        public virtual void SetBulletStyleAndType(string btnvalue)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetBulletStyleAndType, btnvalue);
        }

        public virtual void FontFamilySelectedIndexChanged(string fontName)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetFontFamlyName, fontName);
        }

        public virtual void FontSizeIndexChanged(float size)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetFontSize, size);
        }

        public virtual void SetFontStyleBold()
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetBold, null);
        }

        public virtual void SetFontStyleItalic()
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetItalic, null);
        }

        public virtual void SetForeColor(Color clr)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetSelectionBackColor, clr);
        }

        public virtual void SetLineHight(double lineHight)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TextAreaObject.SetLineHight, lineHight);
        }

        /// <summary>
        /// The designed size (the host docks the window, so its own size follows the host).
        /// </summary>
        public override Size WindowSize
        {
            // Same 550 by 26 as the constructor sets, returned as a constant so docking cannot
            // change it.
            get { return new Size(550, 26); }
        }
    }
}
