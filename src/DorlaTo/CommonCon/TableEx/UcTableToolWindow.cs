/*
 * Adapts the text-area tool window to table cells. Each formatting override invokes a TableObjCmd
 * command through the global command service. Extra items appended to the inherited _viewTextCmd
 * strip insert a table, insert rows or columns, delete rows or columns, and fill a colour. The
 * buttons are routed through tsb_Click by their Tag. The insert drop-down goes through
 * tsdd_DropDownItemClicked, which maps each menu Tag to a short parameter for the same InsertTable
 * command that the table button uses. Show also loads a selected table's cell font into the font
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Res;
using DorlaTo.Common.Controls;
using DorlaTo.ICore.ITeach;
using DorlaTo.CommonCon.TextArea;

namespace DorlaTo.CommonCon.TableEx
{
    public partial class UcTableToolWindow : UcTextAreaToolWindow
    {
        public UcTableToolWindow()
        {
            InitializeComponent();
            // Must follow InitializeComponent; the new items are added after the separator at the
            // end of the inherited strip.
            addtoolstrip();
        }
        private void addtoolstrip()
        {
            ToolStripSeparator tss = new ToolStripSeparator();
            this._viewTextCmd.Items.Add(tss);
            ToolStripButton tsb = new ToolStripButton();            
            tsb.Text = "插入表格";
            // Tag, not Text, selects the action in tsb_Click; Text appears as the tooltip because
            // only the image is displayed.
            tsb.Tag = "table";
            tsb.DisplayStyle=ToolStripItemDisplayStyle.Image;
            tsb.Image = ImageResource.teach_tablecmd_form_1;
            tsb.Click += new EventHandler(tsb_Click);
            this._viewTextCmd.Items.Add(tsb);

            // The drop-down has no click handler of its own; only its menu items raise
            // DropDownItemClicked.
            ToolStripDropDownButton tsdd = new ToolStripDropDownButton();            
            tsdd.Image =ImageResource.teach_tablecmd_form_2;
            tsdd.DropDownItemClicked +=new ToolStripItemClickedEventHandler(tsdd_DropDownItemClicked);
            this._viewTextCmd.Items.Add(tsdd);
            
            ToolStripMenuItem tmi = new ToolStripMenuItem();            
            tmi.Text = "在左侧插入列";
            tmi.Name = "tsmlinscol";
            // Name and Tag hold the same value; the click handler reads Tag.
            tmi.Tag = "tsmlinscol";
            tmi.Image = ImageResource.teach_tablecmd_insertform_a;
            tsdd.DropDownItems.Add(tmi);

            tmi = new ToolStripMenuItem();            
            tmi.Text = "在右侧插入列";
            tmi.Name = "tsmrinscol";
           tmi.Tag = "tsmrinscol";
            tmi.Image = ImageResource.teach_tablecmd_insertform_b;
            tsdd.DropDownItems.Add(tmi);

            tmi = new ToolStripMenuItem();
            tmi.Text = "在上方插入行";
            tmi.Name = "tsmuinsrow";
            tmi.Tag = "tsmuinsrow";
            tmi.Image = ImageResource.teach_tablecmd_insertform_c;
            tsdd.DropDownItems.Add(tmi);

            tmi = new ToolStripMenuItem();            
            tmi.Text = "在下方插入行";
            tmi.Name = "tsmdinsrow";
            tmi.Tag = "tsmdinsrow";
            tmi.Image = ImageResource.teach_tablecmd_insertform_d;
            tsdd.DropDownItems.Add(tmi);

            tsb = new ToolStripButton();
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb.Text = "删除行";
            tsb.Image = ImageResource.teach_tablecmd_deleteform_1;
            tsb.Tag = "delrow";
            tsb.Click += new EventHandler(tsb_Click);
            this._viewTextCmd.Items.Add(tsb);

            tsb = new ToolStripButton();            
            tsb.Text = "删除列";
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb.Tag = "delcol";
            tsb.Image = ImageResource.teach_tablecmd_deleteform_2;
            tsb.Click += new EventHandler(tsb_Click);
            this._viewTextCmd.Items.Add(tsb);

            tsb = new ToolStripButton();            
            tsb.Text = "填充颜色";
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb.Tag = "fill";
            tsb.Click += new EventHandler(tsb_Click);
            tsb.Image = ImageResource.teach_tablecmd_fillcolor;
            this._viewTextCmd.Items.Add(tsb);
                      
        }
        private void tsdd_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tsi = e.ClickedItem;
            if (tsi == null)
            {
                return;
            }
            // Stays empty if a Tag matches no case, and InsertTable is still invoked with the
            // empty string. For example, "tsmrinscol" becomes "ricol".
            string commandparameter="";
            switch(tsi.Tag.ToString())
            {
                case "tsmlinscol":
                    commandparameter="licol";
                    break;
                case "tsmrinscol":
                    commandparameter="ricol";
                    break;
                case "tsmuinsrow":
                    commandparameter="uirow";
                    break;
                case "tsmdinsrow":
                    commandparameter="dirow";
                    break;
            }
            // The same command receives "table" from the table button, so the parameter tells a
            // whole table from a row or column insert.
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.InsertTable,commandparameter);
            
        }
        private void tsb_Click(object sender, EventArgs e)
        {
            // Only ToolStripButton senders are handled; anything else returns without a command.
            ToolStripButton tsb = sender as ToolStripButton;
            if (tsb == null)
            {
                return;
            }
            string cparam = tsb.Tag.ToString();
            switch (cparam)
            {
                case "table":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.InsertTable, "table");
                    break;
                case "delrow":                    
                    MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.DeleteTable, "drow");
                    break ;
                case "delcol":                    
                    MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.DeleteTable,"dcol");
                    break;
                // Handles the "fill" button and any other unmatched Tag: a colour dialog opens,
                // and FillTable receives the chosen Color only on OK, while Cancel sends nothing.
                default        :
                    using (ColorDialog cd = new ColorDialog())
                    {
                        if (cd.ShowDialog() == DialogResult.OK)
                        {
                            Color rgbcolor = cd.Color;
                            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.FillTable, rgbcolor);
                        }
                    }
                    break;
            }
           
        }
        
        public override Size WindowSize
        {
            get
            {
                // Matches the designer size of 550x26.
                return new Size(550, 26);
            }
        }

        public override void SetAlignMent(HorizontalAlignment align)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetSelectionAlignment, align);
        }

        public override void SetBulletStyleAndType(string btnvalue)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetBulletStyleAndType, btnvalue);
        }

        public override void FontFamilySelectedIndexChanged(string fontName)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetFontFamlyName, fontName);
        }

        public override void FontSizeIndexChanged(float size)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetFontSize, size);
        }

        public override void SetFontStyleBold()
        {
           // Bold and Italic carry no parameter, so null is passed.
           MyApp. CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetBold, null);
        }

        public override void SetFontStyleItalic()
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetItalic, null);
        }

        public override void SetForeColor(System.Drawing.Color clr)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetSelectionBackColor,  clr);
        }

       

        /// <summary>
        /// The line height value is forwarded unchanged to the table command.
        /// </summary>
        public override void SetLineHight(double lineHight)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.TableObjCmd.SetLineHight, lineHight);
        }

        public override void Show(ITeachControl control)
        {
            base.Show(control);
            TeachControl tc = control as TeachControl;
            // Other controls only get the base Show; for a UcTable the cell font is also loaded
            // into the font controls.
            if (tc is UcTable)
            {
                UcTable utable = tc as UcTable;

                ShowFont(utable.CellFont);
            }
        }

       
    }
}
