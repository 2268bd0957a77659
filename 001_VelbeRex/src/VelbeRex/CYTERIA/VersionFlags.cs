namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// 版本标识: the builds the game knows. AppConst.VersionFlag holds the lower-cased name
    /// ("dev", "debug", "banshu", "hk"), which the remote config may replace.
    /// </summary>
    public enum VersionFlags
    {
        /// <summary>
        /// 开发版: game sheets from the development server
        /// </summary>
        Dev,
        /// <summary>
        /// 调试版: game sheets from the development server
        /// </summary>
        Debug,
        /// <summary>
        /// 版署版: no guides
        /// </summary>
        Banshu,
        /// <summary>
        /// 港澳版 (default)
        /// </summary>
        Hk,
    }
}
