// Stand-in for the GeneXus .NET runtime (GxClasses): the ajax events of GXHttpHandler (event metadata, binding, dispatch, JSON answer), not served by any registry here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public partial class GXHttpHandler
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly string[] dateFormats = { "dd/MM/yyyy", "yyyy-MM-dd", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd HH:mm",
			"yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss", "HH:mm", "HH:mm:ss" };
		readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>();

		// The metadata of an event comes in pieces: "{handler:'X',iparms:[{av:'A',fld:'F',pic:''},…]" then ",oparms:[…]}".
		public void setEventMetadata(string eventName, string metadata)
			=> eventMetadata[eventName] = (eventMetadata.TryGetValue(eventName, out string s) ? s : "") + metadata;

		// On a valid ajax event (POST ?gxajaxEvt, _EventName and the values by fld): binds the iparms,
		// calls the handler and writes the JSON answer (oparms by fld, combos, properties, messages).
		public void flushBuffer()
		{
			if (!Ctx.AjaxEventMode || !ajaxValid) return;
			eventMetadata.Clear();
			InitializeDynEvents();
			if (!eventMetadata.TryGetValue(cgiGet("_EventName"), out string meta)) return;
			Match m = Regex.Match(meta, @"^\{handler:'(\w+)',iparms:\[(.*)\],oparms:\[(.*)\]\}$");
			List<Dictionary<string, string>> iparms = Entries(m.Groups[2].Value), oparms = Entries(m.Groups[3].Value);
			for (int i = 0; i < iparms.Count; i++)
			{
				FieldInfo f = iparms[i].TryGetValue("av", out string av) ? GetType().GetField(av, Members) : null;
				if (f == null) continue;
				string fld;
				if (f.FieldType == typeof(GXCombobox))
				{
					// {av:'dynX'}: the combo takes the value posted for the entry that follows it.
					if (i + 1 < iparms.Count && iparms[i + 1].TryGetValue("fld", out fld))
						((GXCombobox)f.GetValue(this)).CurrentValue = cgiGet(fld);
				}
				else if (iparms[i].TryGetValue("fld", out fld))
					f.SetValue(this, ParseValue(cgiGet(fld), f.FieldType, iparms[i].GetValueOrDefault("pic", "")));
			}
			Ctx.AjaxProps.Clear();
			GetType().GetMethod(m.Groups[1].Value, Members, Type.EmptyTypes).Invoke(this, null);
			foreach (Dictionary<string, string> o in oparms)
			{
				// {ctrl:…,prop:…} entries: the properties set by the handler go out in gxProps.
				FieldInfo f = o.TryGetValue("av", out string av) ? GetType().GetField(av, Members) : null;
				if (f == null) continue;
				object v = f.GetValue(this);
				if (v is GXCombobox c)
					Ctx.AjaxCombos[c.Name] = JsonNode.Parse(c.ToJavascriptSource());
				else if (o.TryGetValue("fld", out string fld))
					Ctx.AjaxValues[fld] = FormatValue(v, o.GetValueOrDefault("pic", ""));
			}
			AddString(context.getJSONResponse());
		}

		static List<Dictionary<string, string>> Entries(string list)
		{
			List<Dictionary<string, string>> entries = new List<Dictionary<string, string>>();
			foreach (Match e in Regex.Matches(list, @"\{([^}]*)\}"))
			{
				Dictionary<string, string> d = new Dictionary<string, string>();
				foreach (Match kv in Regex.Matches(e.Groups[1].Value, @"(\w+):(?:'([^']*)'|(\w+))"))
					d[kv.Groups[1].Value] = kv.Groups[2].Success ? kv.Groups[2].Value : kv.Groups[3].Value;
				entries.Add(d);
			}
			return entries;
		}

		// Text to a field's type: dates dd/MM/yyyy or yyyy-MM-dd (with time or not), times HH:mm (pic 99:99 keeps the time only), numbers.
		static object ParseValue(string s, Type t, string pic)
		{
			s = (s ?? "").Trim();
			if (t == typeof(string)) return s;
			if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
			if (t == typeof(DateTime))
			{
				if (!DateTime.TryParseExact(s, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime d)) return DateTime.MinValue;
				return pic == "99:99" ? DateTime.MinValue.Add(d.TimeOfDay) : d;
			}
			decimal.TryParse(s.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal n);
			return Convert.ChangeType(n, t, CultureInfo.InvariantCulture);
		}

		// A field's value as text: dates dd/MM/yyyy, date-reset times HH:mm, numbers plain, strings right-trimmed.
		static string FormatValue(object v, string pic)
		{
			switch (v)
			{
				case null: return "";
				case string s: return s.TrimEnd();
				case bool b: return b ? "true" : "false";
				case DateTime d:
					if (d == DateTime.MinValue) return "";
					if (pic.Contains("99:99:99")) return d.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
					return d.ToString(d.Year == 1 || pic == "99:99" ? "HH:mm" : "dd/MM/yyyy", CultureInfo.InvariantCulture);
				default: return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}
	}
}
