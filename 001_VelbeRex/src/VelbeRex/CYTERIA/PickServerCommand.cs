/*
 * Handles announcements and the sign-in step that comes before server selection. AnnounceRequest
 * fetches JSON from AnnounceURL and re-sends it as AnnounceResponse. Any other name runs sign-in:
 * if the global record has no LoginUserCode, the login API is called and the returned code,
 * account and name are stored before the server list is fetched. With a stored code the server
 * list is fetched at once, and the reply seeds App's server lists and opens the game entrance
 * panel.
 */
using System;
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    public class PickServerCommand : TordeZo.SimpleCommand
    {
        public PickServerCommand() { }

        public override void Execute(TordeZo.INotification notification)
        {
            // The global record is read for every notification name, including AnnounceRequest.
            var globalRecord = (TordeZo.Data)App.Database.GetRecord(App.GlobalTable);

            switch (notification.name)
            {
                case "AnnounceRequest":
                    var announceURL = App.GameConfig.GetString("AnnounceURL");
                    if (!string.IsNullOrEmpty(announceURL))
                    {
                        TordeZo.Singleton<TordeZo.ResourceManager>.Instance.LoadJson(announceURL, (jsonData) =>
                        {
                            SendNotification("AnnounceResponse", jsonData);
                        }, false);
                    }
                    break;
                default:
                    var userCode = globalRecord.GetString("LoginUserCode").Trim();
                    var userAccount = globalRecord.GetString("LoginUserAccount").Trim();

                    //游戏内打开账号服
                    if (string.IsNullOrEmpty(userCode))
                    {
                        var token = VelbeRex.CYTERIA.GameUtils.Base64Encode(globalRecord.GetString("LoginCode"));
                        var loginType = globalRecord.GetString("LoginType");

                        var loginApi = App.GameConfig.GetString("LoginApi");

                        // A template that already contains app_id= takes four arguments: token,
                        // login type, app ID and flag. Any other template gets only the token and
                        // type, and app_id and flag are appended as query parameters.
                        if (loginApi.Contains("app_id="))
                        {
                            loginApi = string.Format(loginApi, token, loginType,
                                                     "YOUR_APP_ID",
                                                     "hk");
                        }
                        else
                        {
                            loginApi = string.Format("{0}&app_id={1}&flag={2}",
                                                     string.Format(loginApi, token, loginType),
                                                     "YOUR_APP_ID",
                                                     "hk");
                        }

                        // The server time is appended as an extra query segment, formatted with
                        // "####". A value of 1234 becomes "1234", and zero becomes an empty
                        // segment.
                        loginApi = string.Format("{0}&{1}", loginApi, App.GetServerTime().ToString("####"));

                        // The loading popup carries an id so that the callback closes this popup.
                        TordeZo.SingletonMono<PopupManager>.Instance.ShowLoading(TordeZo.Singleton<TordeZo.LanguageManager>.Instance.Get("Login.LoginGameTips"), id: "LoginGameLoading");
                        TordeZo.Singleton<TordeZo.ResourceManager>.Instance.LoadJson(loginApi, (jsonData) =>
                        {
                            TordeZo.SingletonMono<PopupManager>.Instance.CloseLoading("LoginGameLoading");

                            userCode = jsonData.GetString("code").Trim();
                            userAccount = jsonData.GetString("account").Trim();
                            // An empty code means sign-in failed. A toast shows for 4 seconds, and
                            // QuitGame keeps it open while returning to the login entrance.
                            if (string.IsNullOrEmpty(userCode))
                            {
                                TordeZo.SingletonMono<PopupManager>.Instance.ShowToast(TordeZo.Singleton<TordeZo.LanguageManager>.Instance.Get("Login.LoginFailed"), closeDelay: 4f);
                                SendNotification("QuitGame");
                                return;
                            }

                            var userName = jsonData.GetString("name");
                            // The display name falls back to the code when the reply has no name.
                            if (string.IsNullOrEmpty(userName))
                                userName = userCode;

                            globalRecord.Set("LoginUserCode", userCode);
                            globalRecord.Set("LoginUserAccount", userAccount);
                            globalRecord.Set("LoginUserName", userName);

                            GetServerList(userAccount);
                        }, false);
                    }
                    else
                    {
                        GetServerList(userAccount);
                    }
                    break;
            }
        }

        static void GetServerList(string userAccount)
        {
            // The account fills {0} of ServerListApi, and app_id is appended with '&', which
            // assumes the formatted template already carries a query string.
            var url = string.Format(App.GameConfig.GetString("ServerListApi"), userAccount.Trim()) + "&app_id=YOUR_APP_ID";

            TordeZo.Singleton<TordeZo.ResourceManager>.Instance.LoadJson(url, OnGetServerListComplete, false);
        }

        static void OnGetServerListComplete(TordeZo.Data jsonData)
        {
            // Both lists are handed to App before the entrance panel opens, so the panel sees them
            // already set.
            App.InitServerList(jsonData.Get<System.Collections.Generic.List<TordeZo.IData>>("servers"), jsonData.Get<System.Collections.Generic.List<TordeZo.IData>>("my_servers"));

            TordeZo.SingletonMono<LuaManager>.Instance.OpenPanel("UI/Login/GameEntrancePanel", false, null, null, true);
        }
    }
}
