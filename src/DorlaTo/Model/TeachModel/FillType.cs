namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 填充类型: a colour gradient (fill.type 0) or a resource picture (any other value).
    /// </summary>
    public enum FillType
    {
        Color,
        Resrouce
    }

    /// <summary>
    /// 渐变方向: fill.direction 0 is vertical, 1 horizontal.
    /// </summary>
    public enum FillDirection
    {
        Vertical,
        Horizontal
    }
}
