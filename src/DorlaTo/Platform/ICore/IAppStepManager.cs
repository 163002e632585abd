namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 启动步骤管理.
    /// </summary>
    public interface IAppStepManager
    {
        /// <summary>
        /// 建立启动步骤
        /// </summary>
        void BuildSteps();

        /// <summary>
        /// 创建具体执行内容.
        /// </summary>
        void CreateExecutionSteps();

        /// <summary>
        /// 恢复口
        /// </summary>
        bool ResumeSetups();

        /// <summary>
        /// 关闭当前启动步骤
        /// </summary>
        void CloseSetups();
    }
}
