/*
 * Enum of permission kinds; by declaration order, app is 0 and content is 1.
 */
namespace DorlaTo.Model.ServerModel
{
    public enum PremissionType
    {
        app,//应用权限
        content//备课内容权限
    }
}
