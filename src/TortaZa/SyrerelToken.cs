using System.CodeDom.Compiler;


namespace TortaZa
{ 
    /// <summary>
    /// 
    /// SyrerelToken 的摘要说明
    /// </summary>
    public partial class SyrerelToken
    {
    }

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void checkSSOCompletedEventHandler(object sender, checkSSOCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAllUserCountCompletedEventHandler(object sender, getAllUserCountCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAllUserIdsByPageCompletedEventHandler(object sender, getAllUserIdsByPageCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAllUserIdsCompletedEventHandler(object sender, getAllUserIdsCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getUserInfoCompletedEventHandler(object sender, getUserInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void removeSSOCompletedEventHandler(object sender, removeSSOCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void updateSSOCompletedEventHandler(object sender, updateSSOCompletedEventArgs e);
}
