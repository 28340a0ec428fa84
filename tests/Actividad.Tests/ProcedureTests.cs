/*
 * Calls the transaction's procedures directly, outside HTTP, on the database file the fixture set
 * up. Activity seeds rows with raw SQL. Dates go in at midnight and hours on 0001-01-01, the same
 * shape the procedures are given through Hour. Each test works on its own event ids (P100 to
 * P499), and tests that change seeded task rows put them back in finally.
 */
using System;
using System.Linq;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Actividad.Tests
{
	// The procedures as the transaction calls them, each with its own context and connection.
	[Collection("host")]
	public class ProcedureTests
	{
		readonly HostFixture host;
		public ProcedureTests(HostFixture host) { this.host = host; }

		/// <summary>
		/// Hours are passed as times on day 0001-01-01, the day Activity stores them on.
		/// </summary>
		static DateTime Hour(int h, int m) => new DateTime(1, 1, 1, h, m, 0);

		long Activity(string ev, string fch, string ini, string fin, int avance, string task, string user)
		{
			// Values are put straight into the SQL; ActNro is left to the database and read back
			// by event id, so ev must be unique.
			host.Exec("INSERT INTO ACTACTI10 (ActFch, ActEventId, ActDes, ActHorIni, ActHorFin, ActPAvan, CActCod, UseCod, ActRegUseCod) VALUES ('"
				+ fch + " 00:00:00', '" + ev + "', 'prueba', '0001-01-01 " + ini + ":00', '0001-01-01 " + fin + ":00', " + avance + ", '" + task + "', '" + user + "', '" + user + "')");
			return (long)host.Scalar("SELECT ActNro FROM ACTACTI10 WHERE ActEventId = '" + ev + "'");
		}

		[Theory]
		[InlineData("INS", "2026-12-10", "T001 T003")]   // open tasks of U01 in their window (T003 by its reprogrammed date); not T002, closed
		[InlineData("INS", "2028-01-10", "")]            // after every window
		[InlineData("UPD", "2028-01-10", "T001 T002 T003")] // any date and state, still only U01's
		[InlineData("DSP", "2028-01-10", "T001 T001 T002 T003")] // any user: U02's assignment of T001 too
		public void Tareas_of_the_user_by_mode(string mode, string date, string expected)
		{
			GXBaseCollection<SdtSDTACT_TAREAS> tareas;
			// Codes are trimmed and joined by spaces, so an empty list yields an empty string.
			new dpact_tareas( ).execute(mode, DateTime.Parse(date), "U01", out tareas);
			Assert.Equal(expected, string.Join(" ", tareas.Select(t => t.gxTpr_Cactcod.Trim())));
		}

		// Existing: P01 on 2026-10-07 from 09:00 to 11:00 (event P100).
		[Theory]
		[InlineData("P101", "P01", 7, 8, 0, 9, 30, 1)]    // end inside
		[InlineData("P101", "P01", 7, 10, 0, 12, 0, 1)]   // start inside
		[InlineData("P101", "P01", 7, 8, 0, 12, 0, 1)]    // covers it
		[InlineData("P101", "P01", 7, 7, 0, 9, 0, 0)]     // ends where it starts
		[InlineData("P101", "P01", 7, 11, 0, 12, 0, 0)]   // starts where it ends
		[InlineData("P100", "P01", 7, 8, 0, 12, 0, 0)]    // the same activity
		[InlineData("P101", "P02", 7, 8, 0, 12, 0, 0)]    // another user
		[InlineData("P101", "P01", 8, 8, 0, 12, 0, 0)]    // another day
		public void Validar_horario_reports_overlaps(string ev, string user, int day, int h1, int m1, int h2, int m2, short code)
		{
			// Each InlineData row runs as a separate test, so whichever row runs first inserts
			// P100 and the rest reuse it.
			if ((long)host.Scalar("SELECT COUNT(*) FROM ACTACTI10 WHERE ActEventId = 'P100'") == 0)
				Activity("P100", "2026-10-07", "09:00", "11:00", 10, "P000", "P01");
			// Day and hours come from the row: day 7 from 08:00 to 09:30 ends inside 09:00-11:00
			// and gives code 1.
			new pract_validar_horario( ).execute(ev, new DateTime(2026, 10, day), Hour(h1, m1), Hour(h2, m2), user, out string msg, out short cod);
			Assert.Equal(code, cod);
			// The message is set only with code 1 and quotes the existing activity's hours.
			Assert.Equal(code == 1 ? "Ya existe una actividad que se cruza en esas horas (Actividad existente desde 09:00 hasta 11:00 horas)" : "", msg);
		}

		[Fact]
		public void Avance_and_estado_of_the_task()
		{
			// Both values are kept so finally can write them back as SQL text.
			object evol = host.Scalar("SELECT EstadoEvol FROM ACMACTI20 WHERE CActCod = 'T003' AND UseCod = 'U01'");
			object estado = host.Scalar("SELECT CactEstado FROM ACMACTI10 WHERE CActCod = 'T003'");
			try
			{
				// the state the caller gives, not the % of the latest activity
				Activity("P300", "2030-10-12", "09:00", "10:00", 47, "T003", "U01");
				// P301 lies on an earlier day than P300 with 20 %.
				Activity("P301", "2030-10-11", "09:00", "10:00", 20, "T003", "U01");
				// The third argument is the percentage stored in EstadoEvol, whatever the
				// activities hold.
				new pract_actualizar_avance( ).execute("T003", "U01", 20);
				Assert.Equal(20L, host.Scalar("SELECT EstadoEvol FROM ACMACTI20 WHERE CActCod = 'T003' AND UseCod = 'U01'"));
				new pract_consultar_avance( ).execute("T003", "U01", out short avance);
				Assert.Equal(20, avance);

				// Only T003 is named, and T002 is checked to hold 3 after the call.
				new pract_actualiza_estado_tarea( ).execute("T003");
				Assert.Equal(2L, host.Scalar("SELECT CactEstado FROM ACMACTI10 WHERE CActCod = 'T003'"));
				Assert.Equal(3L, host.Scalar("SELECT CactEstado FROM ACMACTI10 WHERE CActCod = 'T002'"));
			}
			finally
			{
				host.Exec("DELETE FROM ACTACTI10 WHERE ActEventId IN ('P300', 'P301')");
				host.Exec("UPDATE ACMACTI20 SET EstadoEvol = " + evol + " WHERE CActCod = 'T003' AND UseCod = 'U01'");
				host.Exec("UPDATE ACMACTI10 SET CactEstado = " + estado + " WHERE CActCod = 'T003'");
			}
		}

		[Fact]
		public void Retornar_id_finds_the_activity_of_the_event()
		{
			try
			{
				Activity("P400", "2026-10-14", "09:00", "10:00", 0, "P000", "P01");
				long nro = Activity("P401", "2026-10-14", "10:00", "11:00", 0, "P000", "P01");
				// found is an int while nro is a long; Assert.Equal compares them as long.
				new pract_retornar_id( ).execute("P401", out int found);
				Assert.Equal(nro, found);
				// An event with no activity gives 0.
				new pract_retornar_id( ).execute("P499", out found);
				Assert.Equal(0, found);
			}
			finally
			{
				host.Exec("DELETE FROM ACTACTI10 WHERE ActEventId IN ('P400', 'P401')");
			}
		}
	}
}
