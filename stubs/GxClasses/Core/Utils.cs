// Stand-in for the GeneXus .NET runtime (GxClasses): StringUtil, DateTimeUtil, NumberUtil, GXUtil, not served by any registry here.
using System;
using System.Globalization;
using System.Text;
using GeneXus.Application;
using GeneXus.Encryption;

namespace GeneXus.Utils
{
	public class StringUtil
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;

		public static string RTrim(string s) => (s ?? "").TrimEnd(' ');
		public static string LTrim(string s) => (s ?? "").TrimStart(' ');
		public static string Trim(string s) => (s ?? "").Trim(' ');
		public static string Upper(string s) => (s ?? "").ToUpper();
		public static int Len(string s) => (s ?? "").Length;
		public static string Left(string s, int n) => (s ?? "").Substring(0, Math.Clamp(n, 0, Len(s)));
		public static string Right(string s, int n) => (s ?? "").Substring(Len(s) - Math.Clamp(n, 0, Len(s)));
		public static string StringReplace(string s, string from, string to) => (s ?? "").Replace(from, to);

		// GeneXus comparison: trailing blanks do not count.
		public static int StrCmp(string a, string b) => Math.Sign(string.CompareOrdinal(RTrim(a), RTrim(b)));

		// Right-aligned in len characters with dec decimals; asterisks when it does not fit.
		public static string Str(decimal value, int len, int dec) => NToC(value, len, dec, ".", "");
		public static string LTrimStr(decimal value, int len, int dec) => LTrim(Str(value, len, dec));

		public static string NToC(decimal value, int len, int dec, string decSep, string thousandSep)
		{
			var nf = new NumberFormatInfo { NumberDecimalSeparator = decSep, NumberGroupSeparator = thousandSep, NegativeSign = "-" };
			string s = Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString((thousandSep.Length > 0 ? "N" : "F") + dec, nf);
			return s.Length > len ? new string('*', len) : s.PadLeft(len);
		}
	}

	public class DateTimeUtil
	{
		public static int Day(DateTime d) => d.Day;
		public static int Month(DateTime d) => d.Month;
		public static int Year(DateTime d) => d.Year;
		public static DateTime Now(IGxContext context)
		{
			DateTime now = DateTime.Now;
			return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
		}
		public static DateTime ResetDate(DateTime d) => DateTime.MinValue + d.TimeOfDay;
		public static DateTime ResetTime(DateTime d) => d.Date;
		// The inverse of localUtil.ParseDTimeParm.
		public static string FormatDateTimeParm(DateTime d) => d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
	}

	public class NumberUtil
	{
		public static decimal Val(string s, string decSep)
			=> decimal.TryParse((s ?? "").Trim().Replace(decSep, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal n) ? n : 0;
	}

	public class GXUtil
	{
		// Text for a JavaScript/JSON string constant (between double quotes).
		public static string EncodeJSConstant(string s)
		{
			var sb = new StringBuilder();
			foreach (char c in s ?? "")
			{
				if (c == '"' || c == '\\') sb.Append('\\').Append(c);
				else if (c == '\n') sb.Append("\\n");
				else if (c == '\r') sb.Append("\\r");
				else if (c == '\t') sb.Append("\\t");
				else if (c < ' ' || c == '<' || c == '>' || c == '&' || c == '\'') sb.Append("\\u").Append(((int)c).ToString("x4"));
				else sb.Append(c);
			}
			return sb.ToString();
		}

		// A value put in a javascript: link inside an HTML attribute.
		public static string ValueEncode(string s)
		{
			var sb = new StringBuilder();
			foreach (char c in s ?? "")
				sb.Append(c == '"' || c == '<' || c == '>' || c == '&' || c == '%' || c < ' ' ? "\\x" + ((int)c).ToString("x2") : c.ToString());
			return sb.ToString();
		}

		/// <summary>
		/// This stub writes to standard error, whereas GeneXus writes to its configured log.
		/// </summary>
		public static void WriteLog(string msg) => Console.Error.WriteLine(msg);
		public static void WriteLogRaw(string msg, object value) => Console.Error.WriteLine(msg + Convert.ToString(value, CultureInfo.InvariantCulture));
		public static void SaveToEventLog(string source, Exception e) => Console.Error.WriteLine(source + ": " + e);

		public static bool CheckEncryptedHash(string value, string hash, string key) => Crypto.GetEncryptedHash(value, key) == hash;
	}
}
