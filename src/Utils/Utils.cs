/*
 * Shared helpers for formatting numbers and times, laying out lists, converting text encodings,
 * parsing colours and clamping values. Each method is static and keeps no state; most map null or
 * negative input to an empty or zero result.
 */
using UnityEngine;
using System;
using System.Text;
using System.Text.RegularExpressions;

/**
 * 常用的工具方法
 */
public static class Utils
{
	public const int TRUE = 1;

	// Java的时间起点（1970-01-01 UTC），换成本地时间
	public static DateTime StartTime4Java
	{
		get
		{
			// Rebuilt on each access and converted to local time, so offsets from the Unix epoch
			// come out in the device's time zone.
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
		}
	}

	/** 两位数字：7 -> "07" */
	public static string FormatDoubleDigit(this int val)
	{
		// Extension method on int. Values with more digits keep them: 123 gives "123", -5 gives
		// "-05".
		return val.ToString("00");
	}

	/** 居中排列的第index个（共count个，间距gap）的位置 */
	public static float GetPositionOfList(int index, int count, float gap)
	{
		// With count 3 and gap 10, indexes 0, 1, 2 sit at -10, 0, 10. With count 4 they sit at
		// -15, -5, 5, 15.
		return (index - (count - 1) / 2f) * gap;
	}

	/** 秒 -> 分:秒.百分秒，format的{0}分{1}秒{2}百分秒 */
	public static string ConvertTime2String(float time, string format = "{0}:{1}.{2}")
	{
		if (time < 0)
		{
			time = 0;
		}
		// The 0.001 absorbs float error, so 1.23 s doesn't drop to 122 hundredths. 75.5 s gives
		// 7550, so "01:15.50". Minutes are not wrapped at 60.
		int hundredths = Mathf.FloorToInt(time * 100 + 0.001f);
		int minutes = hundredths / 6000;
		int seconds = (hundredths / 100) % 60;
		return string.Format(format, FormatDoubleDigit(minutes), FormatDoubleDigit(seconds), FormatDoubleDigit(hundredths % 100));
	}

	/** 秒 -> 时:分:秒，format的{0}时{1}分{2}秒 */
	public static string ConvertTime2String4HMS(int time, string format = "{0}:{1}:{2}")
	{
		if (time < 0)
		{
			time = 0;
		}
		// 3725 s gives "01:02:05"; hours are not capped.
		return string.Format(format, FormatDoubleDigit(time / 3600), FormatDoubleDigit((time / 60) % 60), FormatDoubleDigit(time % 60));
	}

	/** 字符串 -> 字节，isUTF8为false时用ASCII */
	public static byte[] ConvertString2Bytes(string str, bool isUTF8)
	{
		if (null == str)
		{
			// Null gives an empty array, not an exception.
			return new byte[0];
		}
		return isUTF8 ? Encoding.UTF8.GetBytes(str) : Encoding.ASCII.GetBytes(str);
	}

	/** 字节 -> 字符串，isUTF8为false时用ASCII */
	public static string ConvertBytes2String(byte[] bytes, bool isUTF8)
	{
		if (null == bytes)
		{
			return string.Empty;
		}
		return isUTF8 ? Encoding.UTF8.GetString(bytes) : Encoding.ASCII.GetString(bytes);
	}

	/** 是否已经到了该时间 */
	public static bool IsTimeArrived(DateTime time)
	{
		// Compares against local time, so time must also be local.
		return DateTime.Now >= time;
	}

	/** 限定在[min, max]之内，loop为true时越界就绕到另一头 */
	public static int LimitValue(int val, int min, int max, bool loop)
	{
		// Wrapping jumps to the opposite bound rather than taking a modulo: max + 3 with loop
		// gives min.
		if (val < min)
		{
			return loop ? max : min;
		}
		if (val > max)
		{
			return loop ? min : max;
		}
		return val;
	}

	/** 0xRRGGBB -> Color */
	public static Color Int2Color(int val)
	{
		// 0xFF8000 gives about (1, 0.5, 0) with alpha 1; bits above the low 24 are ignored.
		return new Color(((val >> 16) & 0xFF) / 255f, ((val >> 8) & 0xFF) / 255f, (val & 0xFF) / 255f);
	}

	/** "R_G_B" -> Color */
	public static Color String2Color(string val)
	{
		// "255_128_0" gives about (1, 0.5, 0). Fewer than three parts or non-numeric parts throw.
		string[] values = val.Split('_');
		return new Color(int.Parse(values[0]) / 255f, int.Parse(values[1]) / 255f, int.Parse(values[2]) / 255f);
	}

	/** 去掉NGUI的颜色标记：[rrggbb]和[-] */
	public static string TrimColorTag(string text)
	{
		if (null == text)
		{
			return null;
		}
		// Only six-hex-digit tags and [-] are removed; other bracketed text stays.
		return Regex.Replace(text, @"\[([0-9a-fA-F]{6}|-)\]", string.Empty);
	}
}
