// Stand-in for the GeneXus .NET runtime (GxClasses): LocalUtil (context.localUtil, app format DMY, 24 h), not served by any registry here.
using System;
using System.Globalization;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public class LocalUtil
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		const int AppDateFmt = 3;

		/// <summary>
		/// This stub uses only the picture's length. A picture longer than 10 adds HH:mm:ss, and
		/// the date is always D/M/Y with a four-digit year, so "99/99/9999 99:99" gives 25/12/2024
		/// 09:05:00. GeneXus formats by the picture itself.
		/// </summary>
		public string Format(DateTime value, string picture)
			=> TToC(value, 10, picture.Length > 10 ? 8 : 0, 0, AppDateFmt, "/", ":", " ");

		public string Format(decimal value, string picture)
		{
			int dot = picture.IndexOf('.');
			return StringUtil.Str(value, picture.Length, dot < 0 ? 0 : picture.Length - dot - 1);
		}

		public string Format(string value, string picture) => picture == "@!" ? value.ToUpper() : value;

		// dateFmt: 0 = Y/M/D, 1 = M/D/Y, 2 and 3 = D/M/Y; lenDate 10 = 4-digit year, 8 = 2-digit, 0 = no date; lenTime 5 = HH:mm, 8 = HH:mm:ss.
		public string TToC(DateTime value, int lenDate, int lenTime, int ampm, int dateFmt, string dSep, string tSep, string dtSep)
		{
			if (value == DateTime.MinValue)
				return "";
			string date = lenDate > 0 ? value.ToString(DatePattern(dateFmt, lenDate >= 10, dSep), inv) : "";
			string time = lenTime > 0 ? value.ToString(lenTime >= 8 ? "HH'" + tSep + "'mm'" + tSep + "'ss" : "HH'" + tSep + "'mm", inv) : "";
			return date.Length > 0 && time.Length > 0 ? date + dtSep + time : date + time;
		}

		public string DToC(DateTime value, int dateFmt, string sep)
			=> value == DateTime.MinValue ? "" : value.ToString(DatePattern(dateFmt, dateFmt == 0 || dateFmt == 3, sep), inv);

		static string DatePattern(int dateFmt, bool fourDigits, string sep)
		{
			string y = fourDigits ? "yyyy" : "yy", s = "'" + sep + "'";
			return dateFmt == 0 ? y + s + "MM" + s + "dd" : dateFmt == 1 ? "MM" + s + "dd" + s + y : "dd" + s + "MM" + s + y;
		}

		public DateTime CToT(string value) => CToT(value, AppDateFmt);

		public DateTime CToT(string value, int dateFmt)
		{
			TryParse(value, dateFmt, out DateTime result);
			return result;
		}

		public DateTime CToD(string value, int dateFmt) => CToT(value, dateFmt).Date;

		public int VCDate(string value, int dateFmt) => TryParse(value, dateFmt, out _) ? 1 : 0;

		// Empty text is the empty date; a time alone lands on 0001-01-01.
		static bool TryParse(string value, int dateFmt, out DateTime result)
		{
			result = DateTime.MinValue;
			value = (value ?? "").Trim();
			if (value.Length == 0)
				return true;
			string[] dates = dateFmt == 0 ? new[] { "yyyy/M/d", "yy/M/d" } : dateFmt == 1 ? new[] { "M/d/yyyy", "M/d/yy" } : new[] { "d/M/yyyy", "d/M/yy" };
			string[] times = { "", " H:mm", " H:mm:ss" };
			var formats = new System.Collections.Generic.List<string> { "H:mm", "H:mm:ss" };
			foreach (string d in dates)
				foreach (string t in times)
					formats.Add(d + t);
			if (DateTime.TryParseExact(value, formats.ToArray(), inv, DateTimeStyles.NoCurrentDateDefault, out DateTime parsed))
			{
				result = parsed;
				return true;
			}
			return false;
		}

		public decimal CToN(string value, string decSep, string thousandSep)
		{
			string s = (value ?? "").Trim();
			if (thousandSep.Length > 0)
				s = s.Replace(thousandSep, "");
			return decimal.TryParse(s.Replace(decSep, "."), NumberStyles.Number, inv, out decimal n) ? n : 0;
		}

		public DateTime YMDHMSToT(int year, int month, int day, int hour, int minute, int second)
		{
			try { return new DateTime(year, month, day, hour, minute, second); }
			catch (ArgumentOutOfRangeException) { return DateTime.MinValue; }
		}

		// URL parameters: yyyy-MM-ddTHH:mm:ss and yyyy-MM-dd (DateTimeUtil.FormatDateTimeParm writes them).
		public DateTime ParseDTimeParm(string value)
			=> DateTime.TryParseExact(value, new[] { "yyyy-MM-dd'T'HH:mm:ss", "yyyy-MM-dd'T'HH:mm", "yyyy-MM-dd" }, inv, DateTimeStyles.None, out DateTime d) ? d : DateTime.MinValue;

		public DateTime ParseDateParm(string value) => ParseDTimeParm(value).Date;
	}
}
