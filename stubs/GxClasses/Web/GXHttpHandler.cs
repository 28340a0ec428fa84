// Stand-in for the GeneXus .NET runtime (GxClasses): GXHttpHandler, GXDataArea, GXMasterPage, GXWebForm, not served by any registry here.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Http
{
	public partial class GXHttpHandler
	{
		const string TokenKey = "GX_AJAX_SECURITY_TOKEN";
		static readonly string cacheToken = DateTime.UtcNow.Ticks.ToString();

		public IGxContext context;
		public bool IsMain;
		bool jsOutput = true, ajaxValid;
		string[] parms;
		int parmIdx;

		GxContext Ctx => (GxContext)context;
		public msglist GX_msglist => context.GX_msglist;

		public virtual void webExecute() { }
		public virtual void initialize() { }
		public virtual void cleanup() { }
		public virtual void initialize_properties() { }
		public virtual bool SupportAjaxEvent() => false;
		public virtual void InitializeDynEvents() { }
		public virtual string GetSelfLink() => "";
		public virtual string GetPgmname() => "";
		public virtual string GetPgmdesc() => "";

		// Output switches: the buffer is the context's, shared with the master page.
		public void AddString(string s) => context.WriteHtmlText(s);
		public void enableOutput() => Ctx.OutputEnabled = true;
		public void disableOutput() => Ctx.OutputEnabled = false;
		public bool isOutputEnabled() => Ctx.OutputEnabled;
		public void enableJsOutput() => jsOutput = true;
		public void disableJsOutput() => jsOutput = false;
		public bool isJsOutputEnabled() => jsOutput;

		// Values go to an ajax answer through the event's oparms (flushBuffer); the page draws them from its fields.
		public void AssignAttri(string prefix, bool global, string name, string value) { }

		public void AssignProp(string prefix, bool global, string control, string property, string value, bool sendAjax)
		{
			if (Ctx.AjaxProps[control] is not JsonObject c) Ctx.AjaxProps[control] = c = new JsonObject();
			c[property] = value;
		}

		// A posted form value; of repeated names the last non-empty one.
		public string cgiGet(string name)
		{
			var rq = context.HttpContext?.Request;
			string v = "";
			if (rq != null && rq.HasFormContentType)
				foreach (string s in rq.Form[name])
					if (!string.IsNullOrEmpty(s)) v = s;
			return v;
		}

		// The next comma-separated URL query parameter, URL-decoded; "" past the last.
		public string GetNextPar()
		{
			parms ??= (context.HttpContext?.Request.QueryString.Value ?? "").TrimStart('?').Split(',');
			return parmIdx < parms.Length ? WebUtility.UrlDecode(parms[parmIdx++]) : "";
		}

		public string formatLink(string url) => url;
		public string UrlEncode(string s) => WebUtility.UrlEncode(s ?? "");

		// Ajax call parameters travel in clear here.
		public string DecryptAjaxCall(string s) => s;
		public void setAjaxCallMode() => Ctx.AjaxCallMode = true;
		public void setAjaxEventMode() => Ctx.AjaxEventMode = true;
		public bool isAjaxCallMode() => Ctx.AjaxCallMode || Ctx.AjaxEventMode;
		public bool isFullAjaxMode() => false;

		// An ajax call must carry back the session's token (header X-GXAUTH-TOKEN or field AJAX_SECURITY_TOKEN), else 403.
		public bool IsValidAjaxCall(bool insideAjaxCall)
		{
			if (!insideAjaxCall) return true;
			string sent = context.HttpContext?.Request.Headers["X-GXAUTH-TOKEN"].ToString();
			if (string.IsNullOrEmpty(sent)) sent = cgiGet("AJAX_SECURITY_TOKEN");
			string token = context.GetSession().Get(TokenKey);
			ajaxValid = token.Length > 0 && sent == token;
			if (!ajaxValid && context.HttpContext != null) context.HttpContext.Response.StatusCode = 403;
			return ajaxValid;
		}

		public void SendSecurityToken(string prefix)
		{
			string token = context.GetSession().Get(TokenKey);
			if (token.Length == 0) context.GetSession().Set(TokenKey, token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)));
			WriteHidden(prefix + "AJAX_SECURITY_TOKEN", token);
		}

		void WriteHidden(string name, string value)
			=> context.WriteHtmlText("<input type=\"hidden\" name=\"" + WebUtility.HtmlEncode(name) + "\" value=\"" + WebUtility.HtmlEncode(value) + "\">");

		// No client script, web components, server commands or client state exist here: nothing to send.
		public void SendAjaxEncryptionKey() { }
		public void SendComponentObjects() { }
		public void SendServerCommands() { }
		public void SendState() { }
		// No style sheets are served by this stand-in: nothing to link.
		public void AddStyleSheetFile(string name, string query, bool isGxCss) { }
		public void AddThemeStyleSheetFile(string folder, string name, string query) { }
		public string GetCacheInvalidationToken() => cacheToken;

		public string Encrypt64(string value, string key) => Crypto.Encrypt64(value, key);
		public string Decrypt64(string value, string key) => Crypto.Decrypt64(value, key);
		public string GetEncryptedHash(string value, string key) => Crypto.GetEncryptedHash(value, key);

		// Signed with the session's key (cookie GX_SESSION_ID).
		public string GetSecureSignedToken(string prefix, string value, IGxContext context)
			=> Crypto.GetSecureSignedToken(prefix, value, Crypto.Decrypt64(context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey()));

		// Calls the public method of that name with the next URL parameters.
		public void dyncall(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++) args[i] = ParseValue(GetNextPar(), ps[i].ParameterType, "");
			m.Invoke(this, args);
		}
	}

	public class GXDataArea : GXHttpHandler
	{
		public GXMasterPage MasterPageObj;
		public virtual void RenderHtmlHeaders() { }
		public virtual void RenderHtmlOpenForm() { }
		public virtual void RenderHtmlContent() { }
		public virtual void RenderHtmlCloseForm() { }
		public virtual bool HasEnterEvent() => false;
		public virtual GXWebForm GetForm() => null;
		public virtual short ExecuteStartEvent() => 0;
		public virtual void DispatchEvents() { }
	}

	public class GXMasterPage : GXHttpHandler
	{
		GXDataArea dataArea;
		protected GXDataArea DataArea => dataArea;

		// The master page writes into the data area's context (one buffer).
		public void setDataArea(GXDataArea area, bool isComponent)
		{
			dataArea = area;
			context = area.context;
		}

		public virtual void master_styles() { }
	}

	public class GXWebForm
	{
		public string Caption = "", Class = "", Headerrawhtml = "", Background = "", Internalname = "";
		public int Textcolor, Backcolor;
		public GXMetaProperties Meta = new GXMetaProperties(), Metaequiv = new GXMetaProperties();
		public GxStringCollection Jscriptsrc = new GxStringCollection();
	}
}

namespace GeneXus.Utils
{
	// The page's meta tags, name and content, in order.
	public class GXMetaProperties : List<KeyValuePair<string, string>>
	{
		public void addItem(string name, string value, int type) => Add(new KeyValuePair<string, string>(name, value));
	}
}
