/*
 * Bridges login notifications and a login-button callback to saved PlayerPrefs data and the Lua
 * "LoginModel". Init registers this type for both login and logout notification names with the
 * facade, and installs LoginCallback on AMSLoginButton. On a login notification, a saved code is
 * replayed to Lua; without one, the login panel opens. When a login result arrives, LoginCallback
 * saves "id|token" and the login type, and keeps guest credentials only for UDID logins. That
 * saved data is what the next login notification replays.
 */
using TordeZo;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;

public class ExtSDKBridge : SimpleCommand
{
    /// <summary>
    /// Init must run before either notification is sent. Both names map to this one type, so
    /// Execute tells them apart by notification name.
    /// </summary>
    public static void Init()
    {
        var type = typeof(ExtSDKBridge);
        Facade.Instance.RegisterCommand("HKGaltenixLogin", type);
        Facade.Instance.RegisterCommand("HKGaltenixLogout", type);

        // LoginCallback receives login results only after this assignment has run.
        AMSLoginButton.callback = LoginCallback;
    }

    public static bool Call(string method, string param)
    {
        return false;
    }

    public override void Execute(INotification notification)
    {
        switch (notification.name)
        {
            case "HKGaltenixLogin":
            {
                var code = UnityEngine.PlayerPrefs.GetString("HKGaltenixLoginCode");
                // A missing key, or the empty string written by logout, counts as no saved
                // session.
                if (string.IsNullOrEmpty(code))
                {
                    UIManager.Instance.Open<HKGaltenixLoginMediator>();
                }
                else
                {
                    var type = UnityEngine.PlayerPrefs.GetString("HKGaltenixLoginType");
                    // For a saved guest (UDID) login, the stored id and password are pushed back
                    // into AMSLoginButton and the bind panel reopens; an empty guest id skips
                    // this, but the code is still replayed below.
                    if (type == AMSLoginButton.LoginType.UDID.ToString())
                    {
                        var id = UnityEngine.PlayerPrefs.GetString("HKGaltenixGuestId");
                        if (!string.IsNullOrEmpty(id))
                        {
                            AMSLoginButton.SetGaltenixId(id);
                            AMSLoginButton.SetGaltenixPwd(UnityEngine.PlayerPrefs.GetString("HKGaltenixGuestPwd"));
                            UIManager.Instance.Open<HKGaltenixBindMediator>();
                        }
                    }

                    LoginResponse(code);
                }
            }
                break;
            case "HKGaltenixLogout":
            {
                // Only the code is blanked; the type and guest keys stay, but an empty code makes
                // the next login open the panel.
                UnityEngine.PlayerPrefs.SetString("HKGaltenixLoginCode", string.Empty);
            }
                break;
        }
    }

    private static void LoginResponse(string code)
    {
        SingletonMono<LuaManager>.Instance.CallFunction("LoginModel", "Response", false, code);
    }

    private static void LoginCallback(AMSLoginButton.LoginType loginType, string token, string id, string pwd)
    {
        // A BIND result saves no new code; it only wipes guest credentials and closes the bind
        // panel.
        if (loginType == AMSLoginButton.LoginType.BIND)
        {
            ClearGuestInfo();
            return;
        }

        UIManager.Instance.Close(HKGaltenixLoginMediator.Name);
        // Example: id "42" and token "abc" give "42|abc", which is sent to Lua and saved for
        // replay.
        var response = id + "|" + token;
        LoginResponse(response);

        UnityEngine.PlayerPrefs.SetString("HKGaltenixLoginCode", response);
        UnityEngine.PlayerPrefs.SetString("HKGaltenixLoginType", loginType.ToString());
        // Only UDID logins keep credentials and offer binding; any other type clears leftover
        // guest data.
        if (loginType == AMSLoginButton.LoginType.UDID)
        {
            UnityEngine.PlayerPrefs.SetString("HKGaltenixGuestId", id);
            UnityEngine.PlayerPrefs.SetString("HKGaltenixGuestPwd", pwd);
            UnityEngine.PlayerPrefs.SetString("HKGaltenixGuestToken", token);
            UIManager.Instance.Open<HKGaltenixBindMediator>();
        }
        else
        {
            ClearGuestInfo();
        }
    }

    private static void ClearGuestInfo()
    {
        UnityEngine.PlayerPrefs.SetString("HKGaltenixGuestId", string.Empty);
        UnityEngine.PlayerPrefs.SetString("HKGaltenixGuestPwd", string.Empty);
        UnityEngine.PlayerPrefs.SetString("HKGaltenixGuestToken", string.Empty);
        UIManager.Instance.Close(HKGaltenixBindMediator.Name);
    }
}
