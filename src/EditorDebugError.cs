/*
 * Builds "ERROR <type>: ..." messages in one shared StringBuilder; each public method appends its
 * text, then SendMessage optionally passes it to UserAnalytics.PushMessageSent and clears the
 * builder.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

public static class EditorDebugError
{
    #region Private Variables
    /// <summary>
    /// Holds one message at a time, between a method's Append chain and its SendMessage call.
    /// </summary>
    private static StringBuilder sb;
    #endregion

    static EditorDebugError ()
    {
        sb = new StringBuilder ();
    }

    public static void ComponentIsNull (Type type, Type component, bool IsSendAnalytics)
    {
        sb.Append ("ERROR ").Append (type).Append (": Component ").Append (component).Append (" is null");

        SendMessage (IsSendAnalytics);
    }

    public static void DublicateScript (Type type, GameObject firstGo, GameObject curGo, bool IsSendAnalytics)
    {
        // A null or destroyed GameObject tests false through Unity's bool conversion, so its name
        // is written as empty text.
        sb.Append ("ERROR ").Append (type).Append (": Dublicate on ").Append (!curGo ? string.Empty : curGo.name).Append (". First on ").Append (!firstGo ? string.Empty : firstGo.name);

        SendMessage (IsSendAnalytics);
    }

    private static void SendMessage (bool send)
    {
        if (send)
        {
            UserAnalytics.PushMessageSent (sb.ToString ());
        }

        // Clears even when nothing is sent, so the next message doesn't append to this one.
        sb.Remove (0, sb.Length);
    }

    public static void ObjectIsNull (Type type, string name, bool IsSendAnalytics)
    {
        sb.Append ("ERROR ").Append (type).Append (": Object ").Append (name).Append (" is null");

        SendMessage (IsSendAnalytics);
    }

    public static void AnyError (Type type, string sendText, bool IsSendAnalytics)
    {
        sb.Append ("ERROR ").Append (type).Append (": ").Append (sendText);

        SendMessage (IsSendAnalytics);
    }
}
