/*
 * Hosts a tool control whose variant depends on Tag: Tag 1 gives UcTool(true) titled "仿真实验", any
 * other Tag is converted to a number and passed to UcTool, and no Tag uses the default UcTool. The
 * window uses composited painting.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;
using DorlaTo.LearningTools.UC;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    public partial class FrmLearningToolsWindows : ToolViewDesgin
    {
        public FrmLearningToolsWindows(TeachViewModel viewModel)
            : base(viewModel, true)
        {
            InitializeComponent();
            RecordRegister();
        }

        protected override Control CreateChildControlInstance()
        {
            if (this.Tag != null)
            {
                // Convert.ToInt32 accepts a number or numeric string, e.g. Tag "3" gives
                // UcTool(3); a non-numeric Tag throws.
                if (Convert.ToInt32(this.Tag) == 1)
                {
                    this.Text = "仿真实验";
                    return new UcTool(true);
                }
                else
                {
                    this.Text = "学科工具";
                    return new UcTool(Convert.ToInt32(this.Tag));
                }
               
            }
            this.Text = "学科工具";
            return new UcTool();
        }
        protected override string GetID()
        {
            return "FrmLearningToolsWindows";
        }

        #region 添加用于用户保护
        private void RecordRegister()
        {
            //用于用户保护
            this.FormLifeRecord("FrmTeachLearningTool");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // WS_EX_COMPOSITED has Windows paint the window and its children bottom-to-top
                // with double buffering, which reduces flicker.
                param.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return param;
            }
        }
        #endregion
    }
}
