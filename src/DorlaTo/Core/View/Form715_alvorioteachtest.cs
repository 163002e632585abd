using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Core.View
{
    public class Form715_alvorioteachtest : Form715
    {
        /// <summary>
        /// Opens the first page through StartFirstHostAlvoRio on the view model.
        /// </summary>
        protected virtual void ShowIndexMethod()
        {
            this.ViewModel.StartFirstHostAlvoRio();
        }
    }
}
