// Stand-in for the sign-in SDK's AMSLoginButton (the SDK is not here): a component on a login
// button object whose onClick calls Login(). Login signs in at the Galtenix web service through
// 002_amsdll's signed URLs, Amsdll.md5Guest_Login() for a guest (UDID) and
// Amsdll.md5Social_Login(socialId, socialToken) for a social account, read with UnityEngine.WWW
// (whose web stand-in answers from the folder that VELBEREX_WEB names, so nothing remote is
// contacted), and hands what it got to the static `callback`.
//
// Answer format: a JSON object {"token": "...", "id": "...", "pwd": "..."}; numbers are taken as
// their text, a missing member is empty. An error, or an answer without a token, is logged and
// `callback` is not called.
//
// A button of type BIND signs in with the social account, which binds the guest. SetGaltenixId,
// SetGaltenixPwd and SetLoginType hand the SDK the saved guest and the account's kind; nothing
// here reads them.
//
// An ACCOUNT button signs in with an id and password typed by the player: 002_amsdll has no URL of
// its own for it, so it takes the social sign-in's URL with them as the social id and token. Where
// the view gives a button the input fields idInput and pwdInput (ACCOUNT and BIND), what is typed
// there is the social id and token. The button object's Button calls Login() on a click.
using System;
using System.Collections;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;

public class AMSLoginButton : MonoBehaviour
{
    public enum LoginType
    {
        // A guest account, bound to this device.
        UDID,
        // The guest account bound to a social account.
        BIND,
        // An account signed in with its id and password.
        ACCOUNT,
    }

    // Called with the sign-in's type, token, account id and password (the password is the
    // guest's; empty for others).
    public static Action<LoginType, string, string, string> callback;

    // The sign-in this button does.
    public LoginType loginType = LoginType.UDID;

    // The social account's id and token, which the social SDK would give.
    public string socialId = string.Empty;
    public string socialToken = string.Empty;

    // The input fields of the id and password typed (the SDK's view), when the view gives them.
    public InputField idInput;
    public InputField pwdInput;

    private bool _isLoggingIn;

    private void Awake()
    {
        Button button = GetComponent<Button>();
        if (button != null)
        {
            button.onClick.AddListener(Login);
        }
    }

    public static void SetGaltenixId(string id)
    {
    }

    public static void SetGaltenixPwd(string pwd)
    {
    }

    public static void SetLoginType(LoginType type)
    {
    }

    // Starts the sign-in; a click while one runs is ignored.
    public void Login()
    {
        if (_isLoggingIn)
        {
            return;
        }
        _isLoggingIn = true;
        StartCoroutine(LoginRoutine());
    }

    private IEnumerator LoginRoutine()
    {
        bool isGuest = loginType == LoginType.UDID;
        if (idInput != null)
        {
            socialId = idInput.text;
        }
        if (pwdInput != null)
        {
            socialToken = pwdInput.text;
        }
        string url = isGuest ? amsdll.Amsdll.md5Guest_Login() : amsdll.Amsdll.md5Social_Login(socialId, socialToken);
        WWW www = new WWW(url);
        yield return www;
        _isLoggingIn = false;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError("AMSLoginButton: sign-in failed: " + www.error);
            yield break;
        }

        string token, id, pwd;
        if (!TryReadAnswer(www.text, out token, out id, out pwd))
        {
            Debug.LogError("AMSLoginButton: sign-in answer not understood: " + www.text);
            yield break;
        }

        if (callback != null)
        {
            callback(loginType, token, id, pwd);
        }
    }

    private static bool TryReadAnswer(string text, out string token, out string id, out string pwd)
    {
        token = id = pwd = string.Empty;
        try
        {
            using (JsonDocument document = JsonDocument.Parse(text))
            {
                JsonElement root = document.RootElement;
                if (root.ValueKind != JsonValueKind.Object)
                {
                    return false;
                }
                token = Member(root, "token");
                id = Member(root, "id");
                pwd = Member(root, "pwd");
                return token.Length > 0;
            }
        }
        catch (JsonException)
        {
            return false;
        }
    }

    private static string Member(JsonElement root, string name)
    {
        JsonElement value;
        if (!root.TryGetProperty(name, out value))
        {
            return string.Empty;
        }
        switch (value.ValueKind)
        {
            case JsonValueKind.String:
                return value.GetString();
            case JsonValueKind.Null:
            case JsonValueKind.Undefined:
                return string.Empty;
            default:
                return value.GetRawText();
        }
    }
}
