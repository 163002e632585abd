/*
 * A tool window that adds a settable ShowBound rectangle.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.ICore.ITeach
{
    public interface ITeachPreviewToolWindow : ITeachToolWindow,IDisposable
    {
        Rectangle ShowBound { get; set; }
    }
}
