/*
 * Parses a raw URL-style message into a scheme, a path and a dictionary of query arguments, all
 * set in the constructor.
 */
using System.Collections.Generic;
using UnityEngine;

public struct UniWebViewMessage
{
    public string rawMessage { get; private set; }
    public string scheme { get; private set; }
    public string path { get; private set; }
    public Dictionary<string, string> args { get; private set; }

    /// <summary>
    /// Calling this() starts every property at its default, so a message without "://" logs an
    /// error and keeps scheme, path and args null.
    /// </summary>
    public UniWebViewMessage(string rawMessage) : this()
    {
        this.rawMessage = rawMessage;

        string[] parts = rawMessage.Split(new string[] { "://" }, System.StringSplitOptions.None);
        if (parts.Length >= 2)
        {
            scheme = parts[0];
            string pathWithQuery = string.Empty;
            for (int i = 1; i < parts.Length; i++)
            {
                pathWithQuery += parts[i];
            }
            string[] queryStartParts = pathWithQuery.Split('?');
            path = queryStartParts[0].TrimEnd('/');

            args = new Dictionary<string, string>();
            if (queryStartParts.Length > 1)
            {
                string[] queryParts = queryStartParts[1].Split('&');
                foreach (string q in queryParts)
                {
                    string[] parameter = q.Split('=');
                    // Pairs with no '=' are skipped, and a repeated key keeps its last value. Only
                    // the value is unescaped, so b=x%20y stores "x y".
                    if (parameter.Length > 1)
                    {
                        args[parameter[0]] = WWW.UnEscapeURL(parameter[1]);
                    }
                }
            }
        }
        else
        {
            Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
        }
    }
}
