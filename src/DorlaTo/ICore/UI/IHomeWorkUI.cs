using DorlaTo.Model.ServerModel;

namespace DorlaTo.ICore.UI
{
    /// <summary>
    /// 作业UI
    /// </summary>
    public interface IHomeWorkUI:IUIBase
    {
        /// <summary>
        /// 查看作业
        /// </summary>
        /// <param name="data"></param>
        void ViewHomeWork(object data); 
        /// <summary>
        /// 查看作业
        /// </summary>
        /// <param name="id"></param>
        /// <param name="classid"></param>
        void ViewHomeWork(string id,string classid);
        /// <summary>
        /// 查看作业
        /// </summary>
        /// <param name="model"></param>
        void ViewHomeWork(HomeWorkPublished model);
        /// <summary>
        /// 查看学生作业
        /// </summary>
        /// <param name="model"></param>
        void ViewStuHomeWork(object model);
        /// <summary>
        /// 写作业
        /// </summary>
        /// <param name="data"></param>
        void WriteHomeWork(object data);
        /// <summary>
        /// 打开学平面
        /// </summary>
        void OpenXtzView();
        /// <summary>
        /// 分配作业窗体
        /// </summary>
        void AssigningHomeWorkView();
        /// <summary>
        /// 刷新作业UI
        /// </summary>
        void RefreshHomeWorkUI();
        /// <summary>
        /// 跳转到首页
        /// </summary>
        void GoHomepage();
    }
}
