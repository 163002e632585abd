namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// This view supplies the account and password entered during activation.
    /// </summary>
    public interface IActivedView
    {
          /// <summary>
          /// 问题的参考值： 从这个参考值，猜测问题的答案
          /// </summary>
          string Acount { get; }
         /// <summary>
         /// 第三方认证的输入密码
         /// </summary>
         string Password { get; }
     
    }
}
