namespace ExquisiteSketchpad.Controls
{
    /// <summary>
    /// 图片按钮(正常/经过/按下/选中/禁用图片)。文件放在 controls 目录：Controls 与 controls 两个目录只差大小写
    /// </summary>
    public class PictureButton : DorlaTo.Common.Controls.CustomButton.PictureButton
    {
    }
}
