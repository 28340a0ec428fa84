/*
 * Holds the SQL and the parameter and column mappings for 37 numbered cursors over ACTACTI10 and
 * the tables it joins or looks up. getCursors wraps def[i] as cursor i, using a ForEachCursor or,
 * for the UPDATE and DELETE statements, an UpdateCursor. Before a cursor runs, setParameters
 * copies parms into the statement's positional parameters. After each fetched row, getResults
 * copies the columns into the buffer group that trnactividad's initialize registered under the
 * same number. The definition array, the two switches and that buffer list therefore share one
 * numbering, and inserting or removing a cursor shifts every later number in all four places.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs
{
	/// <summary>
	/// Serves pr_default. Unlike trnactividad__afprivado, it defines reads of single rows and
	/// lists, plus the insert, update and delete of ACTACTI10 rows.
	/// </summary>
	public class trnactividad__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Position i wraps def[i]. Cursor 20 is the INSERT, yet it is a ForEachCursor because its
		/// statement ends in SELECT SCOPE_IDENTITY() and so returns a row. Cursors 21 and 22 return
		/// no rows and use UpdateCursor.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new ForEachCursor(def[4])
			,new ForEachCursor(def[5])
			,new ForEachCursor(def[6])
			,new ForEachCursor(def[7])
			,new ForEachCursor(def[8])
			,new ForEachCursor(def[9])
			,new ForEachCursor(def[10])
			,new ForEachCursor(def[11])
			,new ForEachCursor(def[12])
			,new ForEachCursor(def[13])
			,new ForEachCursor(def[14])
			,new ForEachCursor(def[15])
			,new ForEachCursor(def[16])
			,new ForEachCursor(def[17])
			,new ForEachCursor(def[18])
			,new ForEachCursor(def[19])
			,new ForEachCursor(def[20])
			,new UpdateCursor(def[21])
			,new UpdateCursor(def[22])
			,new ForEachCursor(def[23])
			,new ForEachCursor(def[24])
			,new ForEachCursor(def[25])
			,new ForEachCursor(def[26])
			,new ForEachCursor(def[27])
			,new ForEachCursor(def[28])
			,new ForEachCursor(def[29])
			,new ForEachCursor(def[30])
			,new ForEachCursor(def[31])
			,new ForEachCursor(def[32])
			,new ForEachCursor(def[33])
			,new ForEachCursor(def[34])
			,new ForEachCursor(def[35])
			,new ForEachCursor(def[36])
			};
		}

		/// <summary>
		/// Static, so the definitions built on first use are shared by every instance of this
		/// helper.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Builds def once, on the first call while it is still null. Each prmT001N array lists its
		/// parameters in the order that setParameters binds them by position.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Each parameter entry holds a name, an SqlDbType and two size numbers, and
				// entries match SetParameter calls by position, so @ActNro here is parameter 1.
				// T001N2 reads one ACTACTI10 row by ActNro WITH (UPDLOCK), a SQL Server hint that
				// takes update locks on the rows read and holds them until the transaction ends.
				// T001N3 reads the same 13 columns without the hint.
				Object[] prmT001N2;
				prmT001N2 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				Object[] prmT001N3;
				prmT001N3 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				// T001N4, T001N12, T001N25 and T001N34 run the same ACMACTI10 lookup by CActCod
				// and share one case in getResults. The NChar length 16 here matches the width of
				// 16 that getResults passes when reading CActCod.
				Object[] prmT001N4;
				prmT001N4 = new Object[] {
				new Object[] {"@CActCod",SqlDbType.NChar,16,0}
				} ;
				// T001N5 and T001N6 query SEGUSUA10 by two different codes. They alias the three
				// name columns with an Act or ActReg prefix, so each lookup fills its own set of
				// fields.
				Object[] prmT001N5;
				prmT001N5 = new Object[] {
				new Object[] {"@ActUseCod",SqlDbType.NVarChar,20,0}
				} ;
				Object[] prmT001N6;
				prmT001N6 = new Object[] {
				new Object[] {"@ActRegUseCod",SqlDbType.NVarChar,20,0}
				} ;
				Object[] prmT001N7;
				prmT001N7 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0}
				} ;
				// T001N8 needs both keys to match in ACMTRAB20. The second key is nullable and may
				// be bound as SQL NULL by setParameters case 6.
				Object[] prmT001N8;
				prmT001N8 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@TActCod_ST",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N9;
				prmT001N9 = new Object[] {
				new Object[] {"@TrabCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N10;
				prmT001N10 = new Object[] {
				new Object[] {"@TTraCod",SqlDbType.NChar,10,0}
				} ;
				// T001N11 reads one row by ActNro. It inner-joins SEGUSUA10 twice, ACMACTI10, and
				// ACMTRAB10 on TrabCod_ST, and left-joins ACMTRAB10 via ACMACTI10.TrabCod,
				// ACMTTRA10 and ACMTRAB20. An unmatched inner join drops the row, so the cursor
				// returns nothing if, for example, the stored UseCod has no SEGUSUA10 row. An
				// unmatched left join only leaves that description column NULL.
				Object[] prmT001N11;
				prmT001N11 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				Object[] prmT001N12;
				prmT001N12 = new Object[] {
				new Object[] {"@CActCod",SqlDbType.NChar,16,0}
				} ;
				Object[] prmT001N13;
				prmT001N13 = new Object[] {
				new Object[] {"@TTraCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N14;
				prmT001N14 = new Object[] {
				new Object[] {"@TrabCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N15;
				prmT001N15 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@TActCod_ST",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N16;
				prmT001N16 = new Object[] {
				new Object[] {"@ActUseCod",SqlDbType.NVarChar,20,0}
				} ;
				Object[] prmT001N17;
				prmT001N17 = new Object[] {
				new Object[] {"@ActRegUseCod",SqlDbType.NVarChar,20,0}
				} ;
				Object[] prmT001N18;
				prmT001N18 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0}
				} ;
				// T001N19 returns ActNro only when a row with that number exists, so fetching a
				// row means the number is already stored.
				Object[] prmT001N19;
				prmT001N19 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				// T001N20 and T001N21 find the nearest stored numbers. With rows 3, 7 and 9 and
				// @ActNro = 7, T001N20 (greater, ascending, TOP 1) returns 9 and T001N21 (smaller,
				// descending, TOP 1) returns 3. With @ActNro = 9, T001N20 returns no row.
				Object[] prmT001N20;
				prmT001N20 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				Object[] prmT001N21;
				prmT001N21 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				// The INSERT lists 12 values in column order and omits ActNro. The trailing SELECT
				// SCOPE_IDENTITY() returns the identity value generated in the same scope, and
				// getResults case 20 stores it in the T001N22 ActNro buffer.
				Object[] prmT001N22;
				prmT001N22 = new Object[] {
				new Object[] {"@ActFch",SqlDbType.DateTime,8,0} ,
				new Object[] {"@ActEventId",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@ActFchReg",SqlDbType.DateTime,8,5} ,
				new Object[] {"@ActDes",SqlDbType.NVarChar,500,0} ,
				new Object[] {"@ActHorIni",SqlDbType.DateTime,0,5} ,
				new Object[] {"@ActHorFin",SqlDbType.DateTime,0,5} ,
				new Object[] {"@ActPAvan",SqlDbType.SmallInt,3,0} ,
				new Object[] {"@CActCod",SqlDbType.NChar,16,0} ,
				new Object[] {"@ActUseCod",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@ActRegUseCod",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@TActCod_ST",SqlDbType.NChar,10,0}
				} ;
				// The UPDATE uses the same 12 values plus @ActNro last for its WHERE clause.
				// setParameters adds that 13th parameter only for cursor 21.
				Object[] prmT001N23;
				prmT001N23 = new Object[] {
				new Object[] {"@ActFch",SqlDbType.DateTime,8,0} ,
				new Object[] {"@ActEventId",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@ActFchReg",SqlDbType.DateTime,8,5} ,
				new Object[] {"@ActDes",SqlDbType.NVarChar,500,0} ,
				new Object[] {"@ActHorIni",SqlDbType.DateTime,0,5} ,
				new Object[] {"@ActHorFin",SqlDbType.DateTime,0,5} ,
				new Object[] {"@ActPAvan",SqlDbType.SmallInt,3,0} ,
				new Object[] {"@CActCod",SqlDbType.NChar,16,0} ,
				new Object[] {"@ActUseCod",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@ActRegUseCod",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@TActCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				// T001N24 deletes by ActNro. Its single int is bound in setParameters case 22.
				Object[] prmT001N24;
				prmT001N24 = new Object[] {
				new Object[] {"@ActNro",SqlDbType.Int,8,0}
				} ;
				Object[] prmT001N25;
				prmT001N25 = new Object[] {
				new Object[] {"@CActCod",SqlDbType.NChar,16,0}
				} ;
				Object[] prmT001N26;
				prmT001N26 = new Object[] {
				new Object[] {"@TTraCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N27;
				prmT001N27 = new Object[] {
				new Object[] {"@TrabCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N28;
				prmT001N28 = new Object[] {
				new Object[] {"@ActUseCod",SqlDbType.NVarChar,20,0}
				} ;
				Object[] prmT001N29;
				prmT001N29 = new Object[] {
				new Object[] {"@ActRegUseCod",SqlDbType.NVarChar,20,0}
				} ;
				Object[] prmT001N30;
				prmT001N30 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N31;
				prmT001N31 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@TActCod_ST",SqlDbType.NChar,10,0}
				} ;
				// T001N32 has no parameters and lists every ActNro in ascending order. Cursor 30
				// accordingly has no case in setParameters.
				Object[] prmT001N32;
				prmT001N32 = new Object[] {
				} ;
				// T001N33 lists the TActCod and TActDes pairs in ACMTRAB20 for one TrabCod,
				// ordered by TActDes. Its parameter is named after the AV8TrabCod_ST variable.
				Object[] prmT001N33;
				prmT001N33 = new Object[] {
				new Object[] {"@AV8TrabCod_ST",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N34;
				prmT001N34 = new Object[] {
				new Object[] {"@CActCod",SqlDbType.NChar,16,0}
				} ;
				Object[] prmT001N35;
				prmT001N35 = new Object[] {
				new Object[] {"@TTraCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N36;
				prmT001N36 = new Object[] {
				new Object[] {"@TrabCod",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N37;
				prmT001N37 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0}
				} ;
				Object[] prmT001N38;
				prmT001N38 = new Object[] {
				new Object[] {"@TrabCod_ST",SqlDbType.NChar,10,0} ,
				new Object[] {"@TActCod_ST",SqlDbType.NChar,10,0}
				} ;
				// def[i] is cursor i and is named T001N(i+2): def[0] is T001N2, def[20] the INSERT
				// T001N22, def[21] the UPDATE T001N23 and def[22] the DELETE T001N24. The UPDATE
				// and DELETE use the shorter constructor, which takes only the SQL, the error mask
				// and the parameter list.
				def = new CursorDef[] {
					 new CursorDef("T001N2", "SELECT [ActNro], [ActFch], [ActEventId], [ActFchReg], [ActDes], [ActHorIni], [ActHorFin], [ActPAvan], [CActCod], [UseCod] AS ActUseCod, [ActRegUseCod], [TrabCod_ST], [TActCod_ST] FROM [ACTACTI10] WITH (UPDLOCK) WHERE [ActNro] = @ActNro ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N3", "SELECT [ActNro], [ActFch], [ActEventId], [ActFchReg], [ActDes], [ActHorIni], [ActHorFin], [ActPAvan], [CActCod], [UseCod] AS ActUseCod, [ActRegUseCod], [TrabCod_ST], [TActCod_ST] FROM [ACTACTI10] WHERE [ActNro] = @ActNro ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N4", "SELECT [CActDes], [CActFchIni], [CActFchFin], [CActFchRepr], [ActSupUseCod], [TTraCod], [TrabCod] FROM [ACMACTI10] WHERE [CActCod] = @CActCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N5", "SELECT [UseApePat] AS ActUseApePat, [UseApeMat] AS ActUseApeMat, [UseNom] AS ActUseNom FROM [SEGUSUA10] WHERE [UseCod] = @ActUseCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N5,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N6", "SELECT [UseApePat] AS ActRegUseApePat, [UseApeMat] AS ActRegUseApeMat, [UseNom] AS ActRegUseNom FROM [SEGUSUA10] WHERE [UseCod] = @ActRegUseCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N6,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N7", "SELECT [TrabDes] AS TrabDes_ST FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N7,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N8", "SELECT [TActDes] AS TActDes_ST FROM [ACMTRAB20] WHERE [TrabCod] = @TrabCod_ST AND [TActCod] = @TActCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N8,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N9", "SELECT [TrabDes] FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N9,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N10", "SELECT [TTraDes] FROM [ACMTTRA10] WHERE [TTraCod] = @TTraCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N10,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N11", "SELECT TM1.[ActNro], TM1.[ActFch], TM1.[ActEventId], TM1.[ActFchReg], T2.[UseApePat] AS ActUseApePat, T2.[UseApeMat] AS ActUseApeMat, T2.[UseNom] AS ActUseNom, T4.[CActDes], T4.[CActFchIni], T4.[CActFchFin], T5.[TrabDes], T6.[TTraDes], T7.[TrabDes] AS TrabDes_ST, T8.[TActDes] AS TActDes_ST, TM1.[ActDes], TM1.[ActHorIni], TM1.[ActHorFin], T3.[UseApePat] AS ActRegUseApePat, T3.[UseApeMat] AS ActRegUseApeMat, T3.[UseNom] AS ActRegUseNom, TM1.[ActPAvan], T4.[CActFchRepr], TM1.[CActCod], TM1.[UseCod] AS ActUseCod, TM1.[ActRegUseCod], TM1.[TrabCod_ST], TM1.[TActCod_ST], T4.[ActSupUseCod], T4.[TTraCod], T4.[TrabCod] FROM ((((((([ACTACTI10] TM1 INNER JOIN [SEGUSUA10] T2 ON T2.[UseCod] = TM1.[UseCod]) INNER JOIN [SEGUSUA10] T3 ON T3.[UseCod] = TM1.[ActRegUseCod]) INNER JOIN [ACMACTI10] T4 ON T4.[CActCod] = TM1.[CActCod]) LEFT JOIN [ACMTRAB10] T5 ON T5.[TrabCod] = T4.[TrabCod]) LEFT JOIN [ACMTTRA10] T6 ON T6.[TTraCod] = T4.[TTraCod]) INNER JOIN [ACMTRAB10] T7 ON T7.[TrabCod] = TM1.[TrabCod_ST]) LEFT JOIN [ACMTRAB20] T8 ON T8.[TrabCod] = TM1.[TrabCod_ST] AND T8.[TActCod] = TM1.[TActCod_ST]) WHERE TM1.[ActNro] = @ActNro ORDER BY TM1.[ActNro] ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N11,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N12", "SELECT [CActDes], [CActFchIni], [CActFchFin], [CActFchRepr], [ActSupUseCod], [TTraCod], [TrabCod] FROM [ACMACTI10] WHERE [CActCod] = @CActCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N12,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N13", "SELECT [TTraDes] FROM [ACMTTRA10] WHERE [TTraCod] = @TTraCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N13,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N14", "SELECT [TrabDes] FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N14,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N15", "SELECT [TActDes] AS TActDes_ST FROM [ACMTRAB20] WHERE [TrabCod] = @TrabCod_ST AND [TActCod] = @TActCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N15,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N16", "SELECT [UseApePat] AS ActUseApePat, [UseApeMat] AS ActUseApeMat, [UseNom] AS ActUseNom FROM [SEGUSUA10] WHERE [UseCod] = @ActUseCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N16,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N17", "SELECT [UseApePat] AS ActRegUseApePat, [UseApeMat] AS ActRegUseApeMat, [UseNom] AS ActRegUseNom FROM [SEGUSUA10] WHERE [UseCod] = @ActRegUseCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N17,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N18", "SELECT [TrabDes] AS TrabDes_ST FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N18,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N19", "SELECT [ActNro] FROM [ACTACTI10] WHERE [ActNro] = @ActNro ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N19,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N20", "SELECT TOP 1 [ActNro] FROM [ACTACTI10] WHERE ( [ActNro] > @ActNro) ORDER BY [ActNro] ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N20,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T001N21", "SELECT TOP 1 [ActNro] FROM [ACTACTI10] WHERE ( [ActNro] < @ActNro) ORDER BY [ActNro] DESC ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N21,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T001N22", "INSERT INTO [ACTACTI10]([ActFch], [ActEventId], [ActFchReg], [ActDes], [ActHorIni], [ActHorFin], [ActPAvan], [CActCod], [UseCod], [ActRegUseCod], [TrabCod_ST], [TActCod_ST]) VALUES(@ActFch, @ActEventId, @ActFchReg, @ActDes, @ActHorIni, @ActHorFin, @ActPAvan, @CActCod, @ActUseCod, @ActRegUseCod, @TrabCod_ST, @TActCod_ST); SELECT SCOPE_IDENTITY()", true, GxErrorMask.GX_NOMASK, false, this,prmT001N22,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N23", "UPDATE [ACTACTI10] SET [ActFch]=@ActFch, [ActEventId]=@ActEventId, [ActFchReg]=@ActFchReg, [ActDes]=@ActDes, [ActHorIni]=@ActHorIni, [ActHorFin]=@ActHorFin, [ActPAvan]=@ActPAvan, [CActCod]=@CActCod, [UseCod]=@ActUseCod, [ActRegUseCod]=@ActRegUseCod, [TrabCod_ST]=@TrabCod_ST, [TActCod_ST]=@TActCod_ST  WHERE [ActNro] = @ActNro", GxErrorMask.GX_NOMASK,prmT001N23)
					,new CursorDef("T001N24", "DELETE FROM [ACTACTI10]  WHERE [ActNro] = @ActNro", GxErrorMask.GX_NOMASK,prmT001N24)
					,new CursorDef("T001N25", "SELECT [CActDes], [CActFchIni], [CActFchFin], [CActFchRepr], [ActSupUseCod], [TTraCod], [TrabCod] FROM [ACMACTI10] WHERE [CActCod] = @CActCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N25,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N26", "SELECT [TTraDes] FROM [ACMTTRA10] WHERE [TTraCod] = @TTraCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N26,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N27", "SELECT [TrabDes] FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N27,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N28", "SELECT [UseApePat] AS ActUseApePat, [UseApeMat] AS ActUseApeMat, [UseNom] AS ActUseNom FROM [SEGUSUA10] WHERE [UseCod] = @ActUseCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N28,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N29", "SELECT [UseApePat] AS ActRegUseApePat, [UseApeMat] AS ActRegUseApeMat, [UseNom] AS ActRegUseNom FROM [SEGUSUA10] WHERE [UseCod] = @ActRegUseCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N29,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N30", "SELECT [TrabDes] AS TrabDes_ST FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N30,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N31", "SELECT [TActDes] AS TActDes_ST FROM [ACMTRAB20] WHERE [TrabCod] = @TrabCod_ST AND [TActCod] = @TActCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N31,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N32", "SELECT [ActNro] FROM [ACTACTI10] ORDER BY [ActNro] ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N32,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N33", "SELECT [TrabCod], [TActCod], [TActDes] FROM [ACMTRAB20] WHERE [TrabCod] = @AV8TrabCod_ST ORDER BY [TActDes] ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N33,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N34", "SELECT [CActDes], [CActFchIni], [CActFchFin], [CActFchRepr], [ActSupUseCod], [TTraCod], [TrabCod] FROM [ACMACTI10] WHERE [CActCod] = @CActCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N34,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N35", "SELECT [TTraDes] FROM [ACMTTRA10] WHERE [TTraCod] = @TTraCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N35,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N36", "SELECT [TrabDes] FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N36,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N37", "SELECT [TrabDes] AS TrabDes_ST FROM [ACMTRAB10] WHERE [TrabCod] = @TrabCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N37,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T001N38", "SELECT [TActDes] AS TActDes_ST FROM [ACMTRAB20] WHERE [TrabCod] = @TrabCod_ST AND [TActCod] = @TActCod_ST ", true, GxErrorMask.GX_NOMASK, false, this,prmT001N38,1, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row of a cursor into buf, where each buf[k] is a one-element array
		/// created in trnactividad's initialize and only slot 0 is written. Column numbers are
		/// 1-based in SELECT order. A nullable column is followed by wasNull of that same column.
		/// Cursors 21 and 22 have no case, so nothing is written for them.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// T001N2 and T001N3 select the same 13 columns, so they share one mapping. ActFch
				// is read as a date, while ActFchReg, ActHorIni and ActHorFin are read as
				// date-times. The NChar columns are read with getString and their width (CActCod
				// 16, TrabCod_ST and TActCod_ST 10), and the others with getVarchar.
				case 0 :
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(7);
					((short[]) buf[8])[0] = rslt.getShort(8);
					((bool[]) buf[9])[0] = rslt.wasNull(8);
					((string[]) buf[10])[0] = rslt.getString(9, 16);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((string[]) buf[12])[0] = rslt.getVarchar(11);
					((string[]) buf[13])[0] = rslt.getString(12, 10);
					((string[]) buf[14])[0] = rslt.getString(13, 10);
					((bool[]) buf[15])[0] = rslt.wasNull(13);
					return;
				// Case for the four ACMACTI10 lookups. Each column except ActSupUseCod gets a null
				// flag, so seven columns fill 13 slots, and the three date columns are read as
				// dates.
				case 2 :
				case 10 :
				case 23 :
				case 32 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((DateTime[]) buf[6])[0] = rslt.getGXDate(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((string[]) buf[8])[0] = rslt.getVarchar(5);
					((string[]) buf[9])[0] = rslt.getString(6, 10);
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((string[]) buf[11])[0] = rslt.getString(7, 10);
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					return;
				// Case for the six SEGUSUA10 name lookups. Each of the three names is read with a
				// width of 30 and followed by its null flag.
				case 3 :
				case 4 :
				case 14 :
				case 15 :
				case 26 :
				case 27 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 30);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getString(3, 30);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					return;
				// Case for the cursors that return one description column. It goes into buf[0]
				// with no null flag.
				case 5 :
				case 6 :
				case 7 :
				case 8 :
				case 11 :
				case 12 :
				case 13 :
				case 16 :
				case 24 :
				case 25 :
				case 28 :
				case 29 :
				case 33 :
				case 34 :
				case 35 :
				case 36 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Case for the joined read T001N11, which maps 30 columns into 45 slots because 15
				// columns carry a null flag. Buffer positions therefore run ahead of column
				// numbers. Column 11 (T5.TrabDes) lands in buf[17]: ten values plus seven flags,
				// for columns 3 and 5 to 10, come before it.
				case 9 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((string[]) buf[5])[0] = rslt.getString(5, 30);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getString(6, 30);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((string[]) buf[9])[0] = rslt.getString(7, 30);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((DateTime[]) buf[13])[0] = rslt.getGXDate(9);
					((bool[]) buf[14])[0] = rslt.wasNull(9);
					((DateTime[]) buf[15])[0] = rslt.getGXDate(10);
					((bool[]) buf[16])[0] = rslt.wasNull(10);
					((string[]) buf[17])[0] = rslt.getVarchar(11);
					((string[]) buf[18])[0] = rslt.getVarchar(12);
					((string[]) buf[19])[0] = rslt.getVarchar(13);
					((string[]) buf[20])[0] = rslt.getVarchar(14);
					((string[]) buf[21])[0] = rslt.getVarchar(15);
					((DateTime[]) buf[22])[0] = rslt.getGXDateTime(16);
					((DateTime[]) buf[23])[0] = rslt.getGXDateTime(17);
					((string[]) buf[24])[0] = rslt.getString(18, 30);
					((bool[]) buf[25])[0] = rslt.wasNull(18);
					((string[]) buf[26])[0] = rslt.getString(19, 30);
					((bool[]) buf[27])[0] = rslt.wasNull(19);
					((string[]) buf[28])[0] = rslt.getString(20, 30);
					((bool[]) buf[29])[0] = rslt.wasNull(20);
					((short[]) buf[30])[0] = rslt.getShort(21);
					((bool[]) buf[31])[0] = rslt.wasNull(21);
					((DateTime[]) buf[32])[0] = rslt.getGXDate(22);
					((bool[]) buf[33])[0] = rslt.wasNull(22);
					((string[]) buf[34])[0] = rslt.getString(23, 16);
					((string[]) buf[35])[0] = rslt.getVarchar(24);
					((string[]) buf[36])[0] = rslt.getVarchar(25);
					((string[]) buf[37])[0] = rslt.getString(26, 10);
					((string[]) buf[38])[0] = rslt.getString(27, 10);
					((bool[]) buf[39])[0] = rslt.wasNull(27);
					((string[]) buf[40])[0] = rslt.getVarchar(28);
					((string[]) buf[41])[0] = rslt.getString(29, 10);
					((bool[]) buf[42])[0] = rslt.wasNull(29);
					((string[]) buf[43])[0] = rslt.getString(30, 10);
					((bool[]) buf[44])[0] = rslt.wasNull(30);
					return;
				// Case for cursors that return one int: the existence check T001N19, the neighbour
				// queries T001N20 and T001N21, the identity returned by the INSERT, and the full
				// list T001N32.
				case 17 :
				case 18 :
				case 19 :
				case 20 :
				case 30 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Case for T001N33: two NChar codes of width 10 and a varchar description.
				case 31 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}

		/// <summary>
		/// Binds parms into positional parameters. A nullable value arrives as a bool flag followed
		/// by the value, and a true flag binds SQL NULL of the column's type instead of the value.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Case for cursors keyed only by ActNro: reads, the existence check, the neighbour
				// queries and the DELETE.
				case 0 :
				case 1 :
				case 9 :
				case 17 :
				case 18 :
				case 19 :
				case 22 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Case for cursors with a single non-nullable string key: CActCod, a user code,
				// TrabCod_ST, or the code used by T001N33.
				case 2 :
				case 3 :
				case 4 :
				case 5 :
				case 10 :
				case 14 :
				case 15 :
				case 16 :
				case 23 :
				case 26 :
				case 27 :
				case 28 :
				case 31 :
				case 32 :
				case 35 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				// Case for lookups with two keys: parms[0] is the first key, parms[1] the null
				// flag and parms[2] the second key. With parms = {"A", true, ""}, @TActCod_ST is
				// bound as NULL. Because "[TActCod] = NULL" is not true under standard SQL NULL
				// comparison, the lookup returns no row.
				case 6 :
				case 13 :
				case 29 :
				case 36 :
					stmt.SetParameter(1, (string)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , SqlDbType.NChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[2]);
					}
					return;
				// Case for lookups keyed by a nullable TrabCod or TTraCod: parms[0] is the flag
				// and parms[1] the value. A true flag therefore makes the lookup return no row.
				case 7 :
				case 8 :
				case 11 :
				case 12 :
				case 24 :
				case 25 :
				case 33 :
				case 34 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					return;
				// Case for the INSERT (20) and UPDATE (21), which share parameters 1 to 12.
				// Parameter 1 comes from parms[0], parameter 2 from parms[1] and parms[2] (flag,
				// then value), parameters 3 to 6 from parms[3] to parms[6], parameter 7 from
				// parms[7] and parms[8], parameters 8 to 11 from parms[9] to parms[12], and
				// parameter 12 from parms[13] and parms[14]. For example, parms[7] = false with
				// parms[8] = 50 binds @ActPAvan to 50.
				case 20 :
				case 21 :
					stmt.SetParameter(1, (DateTime)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[2]);
					}
					stmt.SetParameter(3, (DateTime)parms[3]);
					stmt.SetParameter(4, (string)parms[4]);
					stmt.SetParameter(5, (DateTime)parms[5]);
					stmt.SetParameter(6, (DateTime)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 7 , SqlDbType.SmallInt );
					}
					else
					{
						stmt.SetParameter(7, (short)parms[8]);
					}
					stmt.SetParameter(8, (string)parms[9]);
					stmt.SetParameter(9, (string)parms[10]);
					stmt.SetParameter(10, (string)parms[11]);
					stmt.SetParameter(11, (string)parms[12]);
					if ( (bool)parms[13] )
					{
						stmt.setNull( 12 , SqlDbType.NChar );
					}
					else
					{
						stmt.SetParameter(12, (string)parms[14]);
					}
					// Only the UPDATE has a 13th parameter, the ActNro in its WHERE clause.
					// parms[15] is therefore read for cursor 21 alone, and the INSERT's parms can
					// end at index 14.
					if ( cursor == 21 )
					{
						stmt.SetParameter(13, (int)parms[15]);
					}
					return;
			}
		}

	}

}
