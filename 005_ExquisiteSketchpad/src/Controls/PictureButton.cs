namespace ExquisiteSketchpad.Controls
{
    /// <summary>
    /// 图片按钮(正常/经过/按下/选中/禁用图片)
    /// </summary>
    public class PictureButton : DorlaTo.Common.Controls.CustomButton.PictureButton
    {
    }
}
