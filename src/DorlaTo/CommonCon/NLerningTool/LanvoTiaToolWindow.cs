/*
 * A tool window whose only behavior is to report a fixed 384x31 size, the same size its designer
 * layout uses.
 */
using DorlaTo.Common;
using DorlaTo.ICore.ITeach;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.NLerningTool
{
    public  partial class LanvoTiaToolWindow : TeachToolWindow
    {
        public LanvoTiaToolWindow()
        {
            InitializeComponent();
        }

        public override System.Drawing.Size WindowSize
        {
            get { return new Size(384,31); }
        }
    }
}
