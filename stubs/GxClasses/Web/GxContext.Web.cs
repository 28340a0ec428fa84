// Stand-in for the GeneXus .NET runtime (GxClasses): GxContext (web part: request, output buffer, cookies, session, ajax answer), not served by any registry here.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using GeneXus.Http.Server;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		HttpContext HttpContext { get; set; }
		GxHttpResponse GX_webresponse { get; }
		void WriteHtmlText(string s);
		void WriteHtmlTextNl(string s);
		void SendWebValue(string s);
		void AddJavascriptSource(string name, string query, bool userDefined, bool inline);
		void CloseHtmlHeader();
		void skipLines(int n);
		string BuildHTMLColor(int color);
		string convertURL(string url);
		string GetCookie(string name);
		short SetCookie(string name, string value, string path, DateTime expires, string domain, short secure);
		IGxSession GetSession();
		string GetRequestMethod();
		bool isAjaxRequest();
		bool isSpaRequest();
		int GetBrowserType();
		string GetBrowserVersion();
		bool IsLocalStorageSupported();
		void PushCurrentUrl();
		string getJSONResponse();
	}

	public partial class GxContext
	{
		public static IHttpContextAccessor Accessor;
		public HttpContext HttpContext { get; set; }

		// What the handler writes; the host sends it. disableOutput/enableOutput switch writing off/on.
		public readonly StringBuilder Output = new StringBuilder();
		public bool OutputEnabled = true;
		// Set by the handler (setAjaxCallMode/setAjaxEventMode); what an ajax answer carries (getJSONResponse).
		public bool AjaxCallMode, AjaxEventMode;
		public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		public readonly JsonObject AjaxValues = new JsonObject(), AjaxCombos = new JsonObject(), AjaxProps = new JsonObject();

		readonly Dictionary<string, string> cookiesSet = new Dictionary<string, string>();
		GxHttpResponse response;
		IGxSession session;

		public GxHttpResponse GX_webresponse => response ??= new GxHttpResponse(this);

		public void WriteHtmlText(string s)
		{
			if (OutputEnabled) Output.Append(s);
		}

		public void WriteHtmlTextNl(string s) => WriteHtmlText(s + "\n");
		public void SendWebValue(string s) => WriteHtmlText(WebUtility.HtmlEncode(s ?? ""));
		// No client scripts are served by this stand-in: there is nothing to link.
		public void AddJavascriptSource(string name, string query, bool userDefined, bool inline) { }
		public void CloseHtmlHeader() => WriteHtmlTextNl("</head>");
		public void skipLines(int n) => WriteHtmlText(new string('\n', n));
		public string BuildHTMLColor(int color) => "#" + (color & 0xFFFFFF).ToString("X6");
		// Links are relative to the application, as written.
		public string convertURL(string url) => url;

		// A cookie set in this request is read back by GetCookie in the same request.
		public string GetCookie(string name)
			=> cookiesSet.TryGetValue(name, out string v) ? v : HttpContext?.Request.Cookies[name] ?? "";

		public short SetCookie(string name, string value, string path, DateTime expires, string domain, short secure)
		{
			cookiesSet[name] = value;
			if (HttpContext != null)
			{
				CookieOptions o = new CookieOptions { Path = string.IsNullOrEmpty(path) ? "/" : path, Secure = secure == 1 };
				if (expires != DateTime.MinValue) o.Expires = expires;
				if (!string.IsNullOrEmpty(domain)) o.Domain = domain;
				HttpContext.Response.Cookies.Append(name, value, o);
			}
			return 0;
		}

		public IGxSession GetSession() => session ??= new GxWebSession(HttpContext?.Features.Get<ISessionFeature>()?.Session);
		public string GetRequestMethod() => HttpContext?.Request.Method ?? "";
		public bool isAjaxRequest() => AjaxCallMode || AjaxEventMode;
		/// <summary>
		/// Always false in this stub. The GeneXus runtime answers true for a single-page navigation
		/// request, which it recognises by a request header.
		/// </summary>
		public bool isSpaRequest() => false;
		public bool IsLocalStorageSupported() => false;

		// 1 = Internet Explorer (the only browser the pages ask about), else 0.
		public int GetBrowserType()
		{
			string ua = HttpContext?.Request.Headers.UserAgent.ToString() ?? "";
			return ua.Contains("MSIE") || ua.Contains("Trident/") ? 1 : 0;
		}

		public string GetBrowserVersion()
			=> Regex.Match(HttpContext?.Request.Headers.UserAgent.ToString() ?? "", @"MSIE (\d+\.\d+)").Groups[1].Value;

		// The form's URL (path and decoded query) names its return URL in the session.
		string ReturnUrlKey() => "GX_RETURN_URL " + HttpContext.Request.Path + WebUtility.UrlDecode(HttpContext.Request.QueryString.Value);

		// On a GET opened from another page, remember that page (the Referer) as the form's return URL.
		public void PushCurrentUrl()
		{
			HttpRequest rq = HttpContext?.Request;
			if (rq == null || rq.Method != "GET" || !Uri.TryCreate(rq.Headers.Referer.ToString(), UriKind.Absolute, out Uri from)) return;
			if (!string.Equals(from.AbsolutePath, rq.Path.Value, StringComparison.OrdinalIgnoreCase))
				GetSession().Set(ReturnUrlKey(), from.ToString());
		}

		// The URL remembered by PushCurrentUrl for this form, "" when none (the host redirects there after a save).
		public string GetReturnUrl() => HttpContext == null ? "" : GetSession().Get(ReturnUrlKey());

		// Values by field name, combos (items and value), control properties and messages.
		public string getJSONResponse()
		{
			JsonArray messages = new JsonArray();
			for (int i = 1; i <= GX_msglist.ItemCount; i++)
				messages.Add(new JsonObject { ["text"] = GX_msglist.getItemText(i), ["type"] = GX_msglist.getItemType(i), ["att"] = GX_msglist.getItemAtt(i) });
			return new JsonObject { ["gxValues"] = AjaxValues.DeepClone(), ["gxCombos"] = AjaxCombos.DeepClone(), ["gxProps"] = AjaxProps.DeepClone(), ["gxMessages"] = messages }.ToJsonString(JsonOptions);
		}
	}

	// The ASP.NET Core session of the request; without one (background procedures) it holds nothing.
	public class GxWebSession : IGxSession
	{
		readonly ISession session;
		public GxWebSession(ISession session) { this.session = session; }
		public string Get(string key) => session?.GetString(key) ?? "";
		public void Set(string key, string value) => session?.SetString(key, value ?? "");
	}
}
