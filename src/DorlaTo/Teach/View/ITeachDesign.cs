namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 备课设计窗体：由 ITeachDesignFactory 创建，调用方以 Form 显示
    /// </summary>
    public interface ITeachDesign
    {
    }
}
