namespace DorlaTo.Updater.Controls {
    /// <summary>
    /// 升级类型
    /// </summary>
    public enum UpdateType {
        /// <summary>没有需要升级</summary>
        NONE,
        /// <summary>强制升级</summary>
        COERCE,
        /// <summary>非强制升级</summary>
        UNCOERCE
    }
}
