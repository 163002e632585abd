/*
 * Exposes the UI images as properties that load a file from the image folder under the app
 * directory through CommonDefine.FromFile. The load runs on every get, so each access returns a
 * new Image, and a missing file gives the 1×1 placeholder.
 */
using System.Drawing;
using ExquisiteSketchpad.Common;

namespace ExquisiteSketchpad.Properties
{
    /// <summary>
    /// 界面图片，从程序目录 image 下读取
    /// </summary>
    internal static class Resources
    {
        internal static Image recommend_selected { get { return CommonDefine.FromFile("image", "recommend_selected.png"); } }
        internal static Image recommend_normal { get { return CommonDefine.FromFile("image", "recommend_normal.png"); } }
        internal static Image drawingboard_selected { get { return CommonDefine.FromFile("image", "drawingboard_selected.png"); } }
        internal static Image drawingboard_normal { get { return CommonDefine.FromFile("image", "drawingboard_normal.png"); } }
        internal static Image tip { get { return CommonDefine.FromFile("image", "tip.png"); } }
    }
}
