using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Actividad.Tests
{
	// One host on a loopback port over a fresh database for the whole run; the tests share it, one at a time,
	// each on its own event ids and dates.
	public class HostFixture : IDisposable
	{
		/// <summary>
		/// A new file per run, so a run never finds rows left by another.
		/// </summary>
		public readonly string DbFile = Path.Combine(Path.GetTempPath(), "actividad-test-" + Guid.NewGuid().ToString("N") + ".db");
		public readonly string BaseUrl;
		readonly WebApplication app;

		public HostFixture()
		{
			// It is read as the configuration key Data:File, because the double underscore stands
			// for the colon. It must be set before the data stores are loaded and the host is
			// built.
			Environment.SetEnvironmentVariable("Data__File", DbFile);
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(null); // the database, before a test writes into it
			// Port 0 lets the system pick a free port. app.Urls gives the real one only after
			// StartAsync.
			app = GeneXus.Host.Program.Build(new[] { "--urls", "http://127.0.0.1:0" });
			app.StartAsync().GetAwaiter().GetResult();
			// The trailing slash makes relative URLs such as "signin?..." resolve under the host's
			// root.
			BaseUrl = app.Urls.First() + "/";
		}

		public void Dispose()
		{
			app.StopAsync().GetAwaiter().GetResult();
			// Pooled connections keep the file open. They are released first so that the deletes
			// can succeed.
			SqliteConnection.ClearAllPools();
			// The * also matches the side files SQLite keeps next to the database.
			foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(DbFile) + "*")) File.Delete(f);
		}

		// A browser of its own: cookies kept, redirects not followed.
		public Browser NewBrowser(string user = "U01", string name = "Ana Ruiz Soto")
		{
			Browser b = new Browser(this);
			// A null user gives a browser that is not signed in. The user code is not escaped; the
			// name is.
			if (user != null) b.Get("signin?user=" + user + "&name=" + Uri.EscapeDataString(name));
			return b;
		}

		public object Scalar(string sql)
		{
			using SqliteConnection cn = new SqliteConnection("Data Source=" + DbFile);
			cn.Open();
			using SqliteCommand cmd = new SqliteCommand(sql, cn);
			return cmd.ExecuteScalar();
		}

		public void Exec(string sql)
		{
			using SqliteConnection cn = new SqliteConnection("Data Source=" + DbFile);
			cn.Open();
			new SqliteCommand(sql, cn).ExecuteNonQuery();
		}

		// The audit rows are written in the background: wait for the one that holds this text.
		public long WaitAudit(string where)
		{
			// This waits at most about 10 seconds (100 tries of 100 ms). If the row never shows,
			// it returns 0, so an Assert.Equal(1L, ...) fails.
			for (int i = 0; i < 100; i++)
			{
				long n = (long)Scalar("SELECT COUNT(*) FROM AUDACTI10 WHERE " + where);
				if (n > 0) return n;
				Thread.Sleep(100);
			}
			return 0;
		}
	}

	[CollectionDefinition("host")]
	public class HostCollection : ICollectionFixture<HostFixture> { }

	public class Browser
	{
		readonly HttpClient http;
		public string Page;
		public HttpStatusCode Status;
		public string Referer; // the page the forms are opened from, if any

		public Browser(HostFixture host)
		{
			// Redirects are not followed, so a 303 reaches the test with its Location.
			http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(host.BaseUrl) };
		}

		public HttpResponseMessage Get(string url, string token = null)
		{
			HttpRequestMessage rq = new HttpRequestMessage(HttpMethod.Get, url);
			if (token != null) rq.Headers.Add("X-GXAUTH-TOKEN", token);
			// Only GET sends the Referer, which is what the form uses to remember its return URL.
			if (Referer != null) rq.Headers.Referrer = new Uri(http.BaseAddress, Referer);
			return Send(rq);
		}

		public HttpResponseMessage Post(string url, IDictionary<string, string> form, string token = null)
		{
			HttpRequestMessage rq = new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form) };
			if (token != null) rq.Headers.Add("X-GXAUTH-TOKEN", token);
			return Send(rq);
		}

		HttpResponseMessage Send(HttpRequestMessage rq)
		{
			HttpResponseMessage r = http.Send(rq);
			Status = r.StatusCode;
			Page = r.Content.ReadAsStringAsync().GetAwaiter().GetResult();
			return r;
		}

		// What the form posts as it stands: inputs, textareas, the selected option of each select.
		public Dictionary<string, string> Fields()
		{
			Dictionary<string, string> f = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Page, "<input[^>]*>"))
			{
				Match n = Regex.Match(m.Value, "name=\"([^\"]*)\""), v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
				// Submit buttons are left out, so the only event posted is the one the caller
				// sets.
				if (n.Success && !m.Value.Contains("type=\"submit\"")) f[n.Groups[1].Value] = v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
			}
			foreach (Match m in Regex.Matches(Page, "<textarea name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
				f[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
			foreach (Match m in Regex.Matches(Page, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				// The pattern expects " selected" right after the value, as the pages write it.
				Match s = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
				// A disabled combo is followed by a hidden input of the same name. The inputs are
				// read first, so the hidden value stands.
				if (!f.ContainsKey(m.Groups[1].Value)) f[m.Groups[1].Value] = s.Success ? s.Groups[1].Value : "";
			}
			return f;
		}

		public string Field(string name) => Fields().TryGetValue(name, out string v) ? v : null;

		public string Token => Field("AJAX_SECURITY_TOKEN");

		/// <summary>
		/// This is the first action attribute on the page, decoded, because entities such as
		/// &amp;amp; appear in the HTML.
		/// </summary>
		public string Action => WebUtility.HtmlDecode(Regex.Match(Page, "action=\"([^\"]*)\"").Groups[1].Value);

		public List<string> Messages => Regex.Matches(Page, "<div class=\"gx-(?:error|info)-message\">(.*?)</div>").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();

		// Open the form at url, change the given fields and press Guardar (or Confirmar).
		public HttpResponseMessage Enter(string url, params (string name, string value)[] changes)
		{
			Get(url);
			Dictionary<string, string> f = Fields();
			foreach ((string name, string value) in changes) f[name] = value;
			// EENTER. is the event the Guardar or Confirmar button posts.
			f["_EventName"] = "EENTER.";
			return Post(Action, f);
		}
	}
}
