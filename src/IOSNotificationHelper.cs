/*
 * Declares static notification methods: one takes an id, title, content, date, delay in seconds
 * and an optional icon file name, and one clears.
 */
using System;
using System.Collections.Generic;

public class IOSNotificationHelper
{
	static int index = 0;
	static List<string> filePath = new List<string> ();

	public static void NotificationMsg(int id, string title, string content, DateTime date, double totalSeconds, string iconFileName = "")
	{

	}

	public static void ClearNotification()
	{

	}
}
