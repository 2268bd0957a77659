using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Messages sent to the UniWebView controller.
/// 
/// You can use `scheme`, `path` and `args` to retrieve the additional information
/// carried by the message. If the message is a raw url, the `url` can be used to retrieve
/// the raw url string.
/// </summary>
public struct UniWebViewMessage
{
    public UniWebViewMessage(string rawMessage)
        : this()
    {
        this.rawMessage = rawMessage;

        var methodSeparator = "://";

        var segments = rawMessage.Split(new string[] { methodSeparator }, StringSplitOptions.None);
        if (segments.Length >= 2)
        {
            scheme = segments[0];
            var actualPath = string.Empty;

            for (var i = 1; i < segments.Length; i++)
            {
                actualPath += segments[i];
            }

            var pathSegments = actualPath.Split(new char[] { '?' });
            path = pathSegments[0].TrimEnd(new char[] { '/' });

            args = new Dictionary<string, string>();

            if (pathSegments.Length > 1)
            {
                var rawArgs = pathSegments[1];
                var argSegments = rawArgs.Split(new char[] { '&' });
                foreach (var rawArg in argSegments)
                {
                    // Pieces without '=' are skipped. A value keeps only the text before any
                    // further '=', so "k=a=b" gives "a". A repeated key keeps its last value.
                    var pair = rawArg.Split(new char[] { '=' });
                    if (pair.Length > 1)
                    {
                        args[pair[0]] = WWW.UnEscapeURL(pair[1]);
                    }
                }
            }
        }
        else
        {
            Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
        }
    }

    /// <summary>
    /// The raw string of the message.
    /// 
    /// This is the exact url string when a new load happened.
    /// </summary>
    public string rawMessage { get; private set; }

    /// <summary>
    /// The scheme part of the message.
    /// 
    /// i.e. `uniwebview` part from `uniwebview://whatever/imessage`.
    /// </summary>
    public string scheme { get; private set; }

    /// <summary>
    /// The path part of the message.
    /// 
    /// i.e. `whatever/imessage` part from `uniwebview://whatever/imessage?key=value&hello=world`.
    /// </summary>
    public string path { get; private set; }

    /// <summary>
    /// The args part of the message.
    /// 
    /// i.e. `key=value&hello=world` part from `uniwebview://whatever/imessage?key=value&hello=world`.
    /// </summary>
    public Dictionary<string, string> args { get; private set; }
}
