/*
 * App-wide constants plus a few mutable static settings. PlatformFlag is the only derived value:
 * it is rebuilt from the static Platform and VersionFlag fields on every read, so changing either
 * at runtime changes what it returns next.
 */
using TordeZo;
using System;
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    public class AppConst
    {
        public const DebugEx.DebugLevel DebugLevel = DebugEx.DebugLevel.Off;

        public const string GameSheetsPath = "Config/GameSheets.{0}.json";  //配置表数据文件

        public const int FrameRate = 60;  //游戏帧频

        public const string DatabaseName = "GameDB";  //数据库名称

        public const string LuaScriptPackName = "LuaScripts";  //lua脚本库名称

        public const string ApiSignKey = "YOUR_API_SIGN_KEY";  //API签名密钥

        /// <summary>
        /// 平台flag
        /// </summary>
        public static string PlatformFlag
        {
            get
            {
                // A Windows, null or empty platform yields VersionFlag alone; any other platform
                // is appended after a dot. For example, VersionFlag "x" with Platform "ios" gives
                // "x.ios".
                return string.IsNullOrEmpty(Platform) || Platform == "windows" ? VersionFlag : string.Format("{0}.{1}", VersionFlag, Platform);
            }
        }

        public static string Platform = "android";  //当前运行平台 windows | android | ios

        public static string[] PlatformArray = new string[]
        {
            "windows",
            "android",
            "ios"
        };

        public static string VersionFlag = VersionFlags.Hk.ToString().ToLower();  //标识

        public static bool InDebug = false;  //调试模式状态

    }
}
