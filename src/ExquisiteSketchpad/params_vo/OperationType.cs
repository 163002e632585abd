namespace ExquisiteSketchpad.params_vo
{
    /// <summary>
    /// 当前页签：推荐样例 / 我的画板
    /// </summary>
    public enum OperationType
    {
        Recommend,
        My
    }
}
