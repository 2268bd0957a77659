/*
 * Build packaging identifiers: company, product, bundle id, app ids for social SDKs and Apple
 * signing settings. GameConfigUrl is a format string whose two slots are filled by its callers.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    public class BundleConst
    {
        public const string CompanyName = "examplecorp";  //发行公司

        public const string ProductName = "球會";  //产品名

        public const string BundleId = "com.examplecorp.apps.android.cyteria";  //打包BundleId

        public const string BundleFlag = "hk";  //打包标识

        public const string AppId = "YOUR_APP_ID";  //APPID

        public const string WeixinAppId = "";  //微信AppId

        public const string WeiboAppId = "";  //微博AppID

        public const string QQAppId = "";  //QQAppId

        public const string AppleDeveloperTeamID = "";  //苹果开发者团队的ID

        public const string AppleProvisioningProfile = "";  //描述文件的UUID

        public const string AppleProvisioningProfileSpecifier = "";  //描述文件名称

        public const string ExtInfo = "";  //备注信息

        /// <summary>
        /// As a const bool, its value is compiled into any branch that tests it, so changing it
        /// needs a rebuild.
        /// </summary>
        public const bool IsSdkIncluded = true;  //SDK是否已集成

        // 游戏配置文件访问地址
        public const string GameConfigUrl = "https://gm.cyteria.examplecorp.example/version/config.{0}.json?{1}";
    }
}
