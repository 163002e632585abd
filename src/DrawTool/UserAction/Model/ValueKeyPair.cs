/*
 * Passes a name and value straight to the DorlaTo.Model.ValueKeyPair base and adds nothing of its
 * own.
 */
namespace DrawTool.UserAction.Model
{
    /// <summary>
    /// 用户操作的参数(名称, 值)
    /// </summary>
    public class ValueKeyPair : DorlaTo.Model.ValueKeyPair
    {
        public ValueKeyPair(string _key, string _value) : base(_key, _value)
        {
        }
    }
}
