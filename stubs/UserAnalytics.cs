// Stand-in for the analytics service, which can't be had here: it keeps each message pushed to it
// and writes it to the console.
using System;
using System.Collections.Generic;

public static class UserAnalytics
{
    public static readonly List<string> Messages = new List<string>();

    public static void PushMessageSent(string message)
    {
        Messages.Add(message);
        Console.WriteLine("analytics: " + message);
    }
}
