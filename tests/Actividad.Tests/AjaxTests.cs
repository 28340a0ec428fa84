/*
 * Drives the activity form's ajax entry points through the shared host. Each test first opens the
 * form as U01 to read its AJAX_SECURITY_TOKEN hidden field. It then sends GET calls
 * (gxajaxCallCrl_CACTCOD, gxJX_Action35) or POSTs to ?gxajaxEvt with that token in the
 * X-GXAUTH-TOKEN header, and parses the JSON answer. Tests that change seeded rows undo the change
 * in finally, so the rest of the host collection still sees the seed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using Xunit;

namespace Actividad.Tests
{
	// The form's ajax calls (GET) and events (POST ?gxajaxEvt), with the token of the opened page.
	[Collection("host")]
	public class AjaxTests
	{
		readonly HostFixture host;
		public AjaxTests(HostFixture host) { this.host = host; }

		/// <summary>
		/// Insert mode for event J001, 08:00 to 10:00 on 2026-10-20; the tests only use this page
		/// for its token and never save it.
		/// </summary>
		const string Form = "trnactividad.aspx?INS,J001,2026-10-20T08:00:00,2026-10-20T10:00:00";

		(Browser b, string token) Open()
		{
			// NewBrowser signs in as U01 first, so the page and its token come from U01's session.
			Browser b = host.NewBrowser();
			b.Get(Form);
			// Fails early without a token, since every later call here depends on it.
			Assert.False(string.IsNullOrEmpty(b.Token));
			return (b, b.Token);
		}

		static Dictionary<string, string> Event(string name, params (string, string)[] values)
		{
			// Later pairs overwrite earlier ones with the same key, e.g. Event("X", ("A","1"),
			// ("A","2")) posts A=2.
			Dictionary<string, string> f = new Dictionary<string, string> { ["_EventName"] = name };
			foreach ((string k, string v) in values) f[k] = v;
			return f;
		}

		[Fact]
		public void Task_list_holds_the_users_tasks()
		{
			(Browser b, string token) = Open();
			// After the call name come the mode, the date and the user, each separated by a comma.
			b.Get("trnactividad.aspx?gxajaxCallCrl_CACTCOD,INS,2026-12-10,U01", token);
			Assert.Equal(HttpStatusCode.OK, b.Status);
			// The first element of the answer is the list of items, each with code c and
			// description d; codes are trimmed before comparing.
			JsonArray items = JsonNode.Parse(b.Page)[0].AsArray();
			// The leading empty code is the blank choice of the combo.
			Assert.Equal(new[] { "", "T001", "T003" }, items.Select(i => ((string)i["c"]).Trim()));
			Assert.Contains("Pruebas de integración", (string)items[2]["d"]);
		}

		[Fact]
		public void Overlapping_hours_answer_code_1()
		{
			(Browser b, string token) = Open();
			try
			{
				// Dates are stored at midnight and hours on day 0001-01-01.
				host.Exec("INSERT INTO ACTACTI10 (ActFch, ActEventId, ActDes, ActHorIni, ActHorFin, ActPAvan, CActCod, UseCod, ActRegUseCod) "
					+ "VALUES ('2026-10-21 00:00:00', 'J100', 'prueba', '0001-01-01 09:00:00', '0001-01-01 11:00:00', 0, 'J000', 'U01', 'U01')");
				// The new slot for J101, 10:00 to 12:00, starts inside 09:00-11:00 on the same
				// day, so the answer [message, code] carries code 1.
				b.Get("trnactividad.aspx?gxJX_Action35,J101,2026-10-21,2026-10-21T10:00:00,2026-10-21T12:00:00,U01", token);
				JsonNode answer = JsonNode.Parse(b.Page)[0];
				Assert.Equal("1", (string)answer[1]);
				Assert.Equal("Ya existe una actividad que se cruza en esas horas (Actividad existente desde 09:00 hasta 11:00 horas)", (string)answer[0]);
			}
			finally
			{
				// The host and database outlive this test, so the seed is removed even when an
				// assertion fails.
				host.Exec("DELETE FROM ACTACTI10 WHERE ActEventId = 'J100'");
			}
		}

		[Fact]
		public void Valid_cactcod_brings_the_task_and_its_work()
		{
			(Browser b, string token) = Open();
			b.Post("trnactividad.aspx?gxajaxEvt", Event("VALID_CACTCOD", ("vMODE", "INS"), ("CACTCOD", "T001")), token);
			JsonNode answer = JsonNode.Parse(b.Page);
			// gxValues maps field names to display values: dates as dd/MM/yyyy, the program text
			// as dd/MM/yy.
			JsonNode v = answer["gxValues"];
			Assert.Equal("01/01/2026", (string)v["CACTFCHINI"]);
			Assert.Equal("31/12/2027", (string)v["CACTFCHFIN"]);
			Assert.Equal("W01", (string)v["TRABCOD"]);
			Assert.Equal("Sistema de registro de actividades", (string)v["TRABDES"]);
			Assert.Equal("Desde 01/01/26 hasta 31/12/27", (string)v["CACTFECHAPROG"]);
			Assert.Equal(new[] { "A1", "A2" }, answer["gxCombos"]["TACTCOD_ST"]["items"].AsArray().Select(i => (string)i["c"]));
			Assert.Empty(answer["gxMessages"].AsArray());
		}

		[Fact]
		public void Cactcod_click_brings_the_users_progress()
		{
			(Browser b, string token) = Open();
			// Kept so finally can write it back as SQL text.
			object evol = host.Scalar("SELECT EstadoEvol FROM ACMACTI20 WHERE CActCod = 'T003' AND UseCod = 'U01'");
			try
			{
				// A value set just for this test, so an ACTPAVAN of 63 can only come from this
				// row.
				host.Exec("UPDATE ACMACTI20 SET EstadoEvol = 63 WHERE CActCod = 'T003' AND UseCod = 'U01'");
				b.Post("trnactividad.aspx?gxajaxEvt", Event("CACTCOD.CLICK", ("CACTCOD", "T003"), ("ACTUSECOD", "U01")), token);
				Assert.Equal("63", (string)JsonNode.Parse(b.Page)["gxValues"]["ACTPAVAN"]);
			}
			finally
			{
				host.Exec("UPDATE ACMACTI20 SET EstadoEvol = " + evol + " WHERE CActCod = 'T003' AND UseCod = 'U01'");
			}
		}

		[Fact]
		public void Without_the_token_calls_and_events_are_refused()
		{
			(Browser b, _) = Open();
			// The same session cookie as in Open with no header, so the 403 is due to the missing
			// token alone.
			b.Get("trnactividad.aspx?gxajaxCallCrl_CACTCOD,INS,2026-12-10,U01");
			Assert.Equal(HttpStatusCode.Forbidden, b.Status);
			// Checks the body as well, so a 403 that still carried the list would fail.
			Assert.DoesNotContain("T001", b.Page);
			b.Post("trnactividad.aspx?gxajaxEvt", Event("VALID_CACTCOD", ("vMODE", "INS"), ("CACTCOD", "T001")));
			Assert.Equal(HttpStatusCode.Forbidden, b.Status);
			Assert.DoesNotContain("W01", b.Page);
		}
	}
}
