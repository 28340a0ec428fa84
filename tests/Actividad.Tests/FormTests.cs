/*
 * Exercises the activity transaction the way a browser does. Browser signs in, GETs a URL built
 * from mode, event id, date and hours, edits fields, and posts back with _EventName EENTER. Each
 * test uses its own event ids (F1 to F7) and its own dates, so rows left in the shared database by
 * one test stay out of another's checks. Outcomes are read back with SQL on ACTACTI10, ACMACTI10,
 * ACMACTI20 and the audit table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Actividad.Tests
{
	// The form as a browser uses it: sign in, open it, post it back with its own fields.
	[Collection("host")]
	public class FormTests
	{
		readonly HostFixture host;

		public FormTests(HostFixture host) { this.host = host; }

		/// <summary>
		/// Both times go on the same date, e.g. Url("INS","F1","2026-11-02") gives
		/// trnactividad.aspx?INS,F1,2026-11-02T08:00:00,2026-11-02T10:00:00.
		/// </summary>
		static string Url(string mode, string ev, string date, string ini = "08:00", string fin = "10:00")
			=> $"trnactividad.aspx?{mode},{ev},{date}T{ini}:00,{date}T{fin}:00";

		/// <summary>
		/// Field values that pass the rules the tests below check: task T001, type A1, a
		/// description and 10 %.
		/// </summary>
		static readonly (string, string)[] Valid = { ("CACTCOD", "T001"), ("TACTCOD_ST", "A1"), ("ACTDES", "Entrevista"), ("ACTPAVAN", "10") };

		/// <summary>
		/// Changes come after Valid, and Enter applies pairs in order, so a change replaces the
		/// valid value of the same field.
		/// </summary>
		static (string, string)[] With(params (string, string)[] changes) => Valid.Concat(changes).ToArray();

		/// <summary>
		/// The event id is put straight into the SQL, so it must hold no quote; the cast holds
		/// because SQLite returns COUNT as a 64-bit integer.
		/// </summary>
		long Count(string ev) => (long)host.Scalar($"SELECT COUNT(*) FROM ACTACTI10 WHERE ActEventId = '{ev}'");

		/// <summary>
		/// Convert.ToString gives an empty string when no row matches.
		/// </summary>
		string Col(string ev, string col) => Convert.ToString(host.Scalar($"SELECT {col} FROM ACTACTI10 WHERE ActEventId = '{ev}'"));

		// A saved activity of U01, registered through the form.
		Browser Register(string ev, string date)
		{
			Browser b = host.NewBrowser();
			b.Enter(Url("INS", ev, date), With(("ACTDES", "Inicial " + ev)));
			// A count of 1 confirms the save; the browser returned keeps U01's session for later
			// requests.
			Assert.Equal(1L, Count(ev));
			return b;
		}

		[Fact]
		public void OpenNewPresetsDateHoursTasksScriptsAndAudits()
		{
			// A name used only here, so the audit query can match only the row this open produced.
			Browser b = host.NewBrowser("U01", "Ana F1");
			b.Get(Url("INS", "F1", "2026-11-02"));
			Assert.Equal(HttpStatusCode.OK, b.Status);
			// The date comes back as dd/MM/yyyy and the hours as HH:mm, all taken from the URL.
			Assert.Equal(("02/11/2026", "08:00", "10:00"), (b.Field("ACTFCH"), b.Field("ACTHORINI"), b.Field("ACTHORFIN")));
			// Singleline lets the lazy .*? cross lines, and it stops at the first closing select.
			string combo = Regex.Match(b.Page, "<select name=\"CACTCOD\".*?</select>", RegexOptions.Singleline).Value;
			Assert.Equal(new[] { "", "T001", "T003" }, Regex.Matches(combo, "<option value=\"([^\"]*)\"").Select(m => m.Groups[1].Value));
			string html3 = Regex.Match(b.Page, "<div id=\"TEXTHTML3\"[^>]*>(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
			// Each field name must appear in quotes inside a script block of TEXTHTML3.
			Assert.All(new[] { "ACTFCH", "ACTHORINI", "ACTHORFIN" }, c => Assert.Matches("<script>[^<]*'" + c + "'", html3));
			Assert.Equal(1L, host.WaitAudit("AActUsu = 'U01' AND AActUsuNom = 'Ana F1' AND AActPgmNom = 'TrnActividad' AND AActPgmDes = 'Actividad realizada'"
				+ " AND AActDes = 'Se ha ingresado a la transación de registro de actividades'"));
		}

		[Fact]
		public void RegisterSavesUpdatesTaskAuditsAndReturnsToCaller()
		{
			// The task's progress is the % of the activity just saved, even one recorded for an earlier day than the latest.
			Register("F2x", "2027-12-31");
			// Sets T001 to state 1 and U01's progress to 0, so the 2 and 30 checked below can only
			// come from this save.
			host.Exec("UPDATE ACMACTI10 SET CactEstado = 1 WHERE CActCod = 'T001'; UPDATE ACMACTI20 SET EstadoEvol = 0 WHERE CActCod = 'T001' AND UseCod = 'U01'");
			Browser b = host.NewBrowser();
			// With a Referer the save answers 303 to that page as an absolute URL; redirects are
			// not followed, so the response is seen as is.
			b.Referer = "menu.aspx";
			// 07:00-08:00 on the day before F2x, with 30 %.
			HttpResponseMessage r = b.Enter(Url("INS", "F2", "2027-12-30", "07:00", "08:00"), With(("ACTDES", "Reunión F2"), ("ACTPAVAN", "30")));
			Assert.Equal((HttpStatusCode.SeeOther, host.BaseUrl + "menu.aspx"), (r.StatusCode, r.Headers.Location?.ToString()));
			// One concatenated string checks every stored column at once; hours keep day
			// 0001-01-01 and the type code is trimmed.
			Assert.Equal("U01|U01|2027-12-30 00:00:00|0001-01-01 07:00:00|0001-01-01 08:00:00|Reunión F2|A1|30",
				Col("F2", "UseCod || '|' || ActRegUseCod || '|' || ActFch || '|' || ActHorIni || '|' || ActHorFin || '|' || ActDes || '|' || TRIM(TActCod_ST) || '|' || ActPAvan"));
			Assert.Equal(2L, (long)host.Scalar("SELECT CactEstado FROM ACMACTI10 WHERE CActCod = 'T001'"));
			Assert.Equal(30L, (long)host.Scalar("SELECT EstadoEvol FROM ACMACTI20 WHERE CActCod = 'T001' AND UseCod = 'U01'"));
			Assert.Equal(1L, host.WaitAudit("AActUsu = 'U01' AND AActDes = 'Se ha ingresado la actividad Reunión F2'"));
		}

		[Fact]
		public void RulesRejectWithTheirMessagesAndInsertNothing()
		{
			Register("F3x", "2026-11-05"); // 08:00-10:00 taken on 05/11
			// Each case breaks one rule on its own event id: F3a overlaps F3x at 09:00-10:00, F3c
			// has reversed hours, F3f falls after T001's end date of 31/12/2027, and F3g starts at
			// 06:00.
			var cases = new (string url, (string, string)[] changes, string message)[] {
				(Url("INS", "F3a", "2026-11-05", "09:00", "11:00"), Valid, "Ya existe una actividad que se cruza entre esas horas"),
				(Url("INS", "F3b", "2026-11-04"), With(("ACTDES", "")), "Ingrese la descripción de la Actividad"),
				(Url("INS", "F3c", "2026-11-04", "10:00", "09:00"), Valid, "La hora de inicio debe ser menor a la hora de fin"),
				(Url("INS", "F3d", "2026-11-04"), With(("ACTPAVAN", "101")), "El porcentaje esta fuera del rango [0-100 %]"),
				(Url("INS", "F3e", "2026-11-04"), With(("TACTCOD_ST", "")), "Seleccione el tipo de la Tarea"),
				(Url("INS", "F3f", "2028-01-10"), Valid, "La actividad esta fuera de la fecha indicada en la tarea"),
				(Url("INS", "F3g", "2026-11-04", "06:00", "09:00"), Valid, "Debe ingresar horas mas de las 07:00"),
			};
			foreach (var c in cases)
			{
				// A new browser for each case, so no message or page from the previous case
				// carries over.
				Browser b = host.NewBrowser();
				b.Enter(c.url, c.changes);
				// On failure the URL and every message shown are reported.
				Assert.True(b.Messages.Contains(c.message), c.url + ": " + string.Join(" | ", b.Messages));
				// The second comma-separated part of the URL is the event id, e.g. F3a.
				Assert.Equal(0L, Count(c.url.Split(',')[1]));
			}
		}

		[Fact]
		public void UpdateChangesRowUnlessChangedMeanwhile()
		{
			Browser b = Register("F4", "2026-11-06");
			// Passes pairs directly rather than through With, so the loaded row keeps its other
			// fields and only ACTDES and ACTPAVAN change.
			b.Enter(Url("UPD", "F4", "2026-11-06"), ("ACTDES", "Cambiada"), ("ACTPAVAN", "60"));
			Assert.Equal(("Cambiada", "60"), (Col("F4", "ActDes"), Col("F4", "ActPAvan")));

			b.Get(Url("UPD", "F4", "2026-11-06"));
			Dictionary<string, string> f = b.Fields();
			// Changes the row between the GET and the POST, after the page read its values.
			host.Exec("UPDATE ACTACTI10 SET ActDes = 'Otro usuario' WHERE ActEventId = 'F4'");
			f["ACTDES"] = "Mía";
			f["_EventName"] = "EENTER.";
			// Posts to the form's own action, as Enter does, but with fields read before that
			// change.
			b.Post(b.Action, f);
			Assert.Contains("El registro fue modificado por otro usuario (ACTACTI10)", b.Messages);
			// The other writer's text stays and ACTPAVAN keeps 60, so the refused post wrote
			// nothing.
			Assert.Equal(("Otro usuario", "60"), (Col("F4", "ActDes"), Col("F4", "ActPAvan")));
		}

		[Fact]
		public void DeleteAsksConfirmationAndDeletes()
		{
			Browser b = Register("F5", "2026-11-07");
			b.Get(Url("DLT", "F5", "2026-11-07"));
			Assert.Matches("id=\"BTN_ENTER\"[^>]*>Confirmar<", b.Page);
			// Enter with no changes presses the Confirmar button.
			b.Enter(Url("DLT", "F5", "2026-11-07"));
			Assert.Equal(0L, Count("F5"));
		}

		[Fact]
		public void DisplayAndViewerShowRowWithoutSave()
		{
			Browser b = Register("F6", "2026-11-09");
			// The same row through display mode and through viewer with the ActNro read from the
			// database.
			foreach (string url in new[] { Url("DSP", "F6", "2026-11-09"), "trnactividad.aspx?viewer," + Col("F6", "ActNro") })
			{
				b.Get(url);
				Assert.Equal(("Inicial F6", "09/11/2026", "08:00", "10:00", "10"), (b.Field("ACTDES"), b.Field("ACTFCH"), b.Field("ACTHORINI"), b.Field("ACTHORFIN"), b.Field("ACTPAVAN")));
				// Neither view has the Enter button.
				Assert.DoesNotContain("BTN_ENTER", b.Page);
			}
		}

		[Fact]
		public void AlteredHiddenValueIsForbidden()
		{
			Browser b = host.NewBrowser();
			// The changed ACTUSECOD must be refused with 403 and no row.
			b.Enter(Url("INS", "F7", "2026-11-10"), With(("ACTUSECOD", "U02")));
			Assert.Equal(HttpStatusCode.Forbidden, b.Status);
			Assert.Equal(0L, Count("F7"));
		}
	}
}
