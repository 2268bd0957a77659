namespace TordeZo
{
    /// <summary>
    /// 常量定义
    /// </summary>
    public static class FrameworkConst
    {
        /// <summary>
        /// Debug
        /// </summary>
        public static bool Debug;
        /// <summary>
        /// GameManagerName
        /// </summary>
        public static string GameManagerName = "GameManager";
        /// <summary>
        /// UIRootName
        /// </summary>
        public static string UIRootName = "UICanvas";
        /// <summary>
        /// VarPrefix
        /// </summary>
        public static string VarPrefix = "TordeZo_";
        /// <summary>
        /// LuaExtension
        /// </summary>
        public static string LuaExtension = ".lua";
        /// <summary>
        /// ResourceCacheLifeTime
        /// </summary>
        public static int ResourceCacheLifeTime = 90;
        /// <summary>
        /// ResourceUnloadTime
        /// </summary>
        public static int ResourceUnloadTime = 60;
        /// <summary>
        /// GcTime
        /// </summary>
        public static int GcTime = 120;
        /// <summary>
        /// AtlasPath
        /// </summary>
        public static string AtlasPath = "Assets/Atlas";
        /// <summary>
        /// AssetBundlePackingName
        /// </summary>
        public static string AssetBundlePackingName = "AssetBundles";
        /// <summary>
        /// BytesFileExtensions
        /// </summary>
        public static string BytesFileExtensions = ".lua,.json,.txt,.xml";
        /// <summary>
        /// BytesExtension
        /// </summary>
        public static string BytesExtension = ".bytes";
        /// <summary>
        /// JsonExtension
        /// </summary>
        public static string JsonExtension = ".json";
        /// <summary>
        /// 声音目录
        /// </summary>
        public static string SoundPath = "Sounds";
        /// <summary>
        /// 所有assetBundle 打包的前缀
        /// </summary>
        public static string PackingAssetNamePrefix = "pack_";
        /// <summary>
        /// BuildInResourceName
        /// </summary>
        public static string BuiltInResourceName = "built-in";
    }
}
