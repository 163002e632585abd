namespace DorlaTo.Common.Controls.CustomMessageBox
{
    /// <summary>
    /// CustomMessageBox 的按钮组合。OK/Confirm 与 Ok、OKCancel 与 OkAndCancel 是同一组合。
    /// </summary>
    public enum MessageBoxButtonType
    {
        Ok = 0,
        OK = 0,
        Confirm = 0,
        Cancel = 1,
        Close = 2,
        OkAndCancel = 3,
        OKCancel = 3
    }
}
