// Stand-in for the GeneXus .NET runtime (GxClasses): GxContext (core part), GX_msglist, GetMessage, not served by any registry here.
using System;
using System.Collections.Generic;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		LocalUtil localUtil { get; }
		msglist GX_msglist { get; set; }
		string GetMessage(string id, string lang);
		string GetMessage(string id, object[] args);
		int Gx_err { get; set; }
		short nUserReturn { get; set; }
		short wbHandled { get; set; }
		string wjLoc { get; set; }
		short wbGlbDoneStart { get; set; }
		void SetDefaultTheme(string theme);
		string GetTheme();
		string GetBuildNumber(int build);
		void SetSubmitInitialConfig(IGxContext caller);
	}

	public interface IGxSession
	{
		string Get(string key);
		void Set(string key, string value);
	}

	public partial class GxContext : IGxContext
	{
		static readonly Dictionary<string, string> messages = new Dictionary<string, string> {
			{"GXM_getbeforeupd", "No se pudo leer el registro antes de modificarlo"},
			{"GXM_getbeforedlt", "No se pudo leer el registro antes de eliminarlo"},
			{"GXM_recdeleted", "El registro fue eliminado por otro usuario"},
			{"GXM_lock", "El registro está bloqueado por otro usuario (%1)"},
			{"GXM_waschg", "El registro fue modificado por otro usuario (%1)"},
			{"GXM_unexp", "Error inesperado"},
			{"GXM_badnum", "Número no válido"},
			{"GXM_badtime", "Hora no válida en %1"},
			{"GXM_noinsert", "No se permite ingresar datos en este modo"},
			{"GXM_confdelete", "Confirme la eliminación de los datos"},
			{"GXM_mustconfirm", "Confirme los datos"},
		};
		string theme = "";

		public GxContext()
		{
			HttpContext = Accessor?.HttpContext;
		}

		public LocalUtil localUtil { get; } = new LocalUtil();
		public msglist GX_msglist { get; set; } = new msglist();
		public int Gx_err { get; set; }
		public short nUserReturn { get; set; }
		public short wbHandled { get; set; }
		public string wjLoc { get; set; } = "";
		public short wbGlbDoneStart { get; set; }

		/// <summary>
		/// This stub ignores the language argument and looks every id up in the single Spanish
		/// table above, whereas GeneXus returns the text for the language given.
		/// </summary>
		public string GetMessage(string id, string lang) => GetMessage(id, new object[0]);

		public string GetMessage(string id, object[] args)
		{
			string text = messages.TryGetValue(id, out string t) ? t : id;
			for (int i = 0; i < args.Length; i++)
				text = text.Replace("%" + (i + 1), Convert.ToString(args[i]));
			return text;
		}

		public void SetDefaultTheme(string theme) { this.theme = theme; }
		public string GetTheme() => theme;
		public string GetBuildNumber(int build) => build.ToString();

		// A submitted procedure runs on the thread pool after the request: keep the theme, drop the request.
		public void SetSubmitInitialConfig(IGxContext caller)
		{
			theme = caller.GetTheme();
			HttpContext = null;
		}
	}

	public class msglist
	{
		class Item { public string Text, Att; public int Type; }
		readonly List<Item> items = new List<Item>();

		public int DisplayMode;
		public int ItemCount => items.Count;

		public void addItem(string msg) => addItem(msg, "", 0, "");
		public void addItem(string msg, int type, string att) => addItem(msg, "", type, att);
		public void addItem(string msg, int type, string att, bool special) => addItem(msg, "", type, att);
		public void addItem(string msg, string id, int type, string att)
		{
			items.Add(new Item { Text = msg, Type = type, Att = att });
		}

		public string getItemText(int i) => items[i - 1].Text;
		public int getItemType(int i) => items[i - 1].Type;
		public string getItemAtt(int i) => items[i - 1].Att;
	}
}
