namespace DorlaTo.Core.Web
{
    public partial class TianYiEasyService
    {
    }
}
