/*
 * Declares an internal class whose only member is a parameterless constructor that does nothing.
 */
using DorlaTo.Platform.Core.Command;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.Common.Controls;


namespace DorlaTo.CommonCon.TableEx
{
    class UcTablePropertyWindow
    {
        public UcTablePropertyWindow()
        {
        }
    }
}
