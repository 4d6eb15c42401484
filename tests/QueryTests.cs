/*
 * Runs the grid query against a real PostgreSQL database, named by the Default connection string
 * in the config file. Each test's constructor inserts five fixed rows, and ON CONFLICT DO NOTHING
 * skips rows already present, so every test sees the same data set; parallel test runs are
 * switched off for the assembly. The tests check key order, NULL columns read as empty values, the
 * optional search, paging by start and count, and that executeSubmit returns before its query has
 * run.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using GeneXus.Utils;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class QueryTests
{
   static readonly string connectionString = ConfigurationManager.ConnectionStrings["Default"].ConnectionString;

   // Contractor C1: policy POL-1 three times (inserted out of key order, one with its other columns NULL) and POL-2;
   // contractor C2: POL-1.
   public QueryTests()
   {
      using (NpgsqlConnection cn = Open())
         new NpgsqlCommand(@"INSERT INTO PCPoliza VALUES (3, 'C1', 'POL-1', 1, 7, 'Ana', '2024-04-01'), (1, 'C1', 'POL-1', 2, 7, 'Ana', '2024-03-05'),
            (2, 'C1', 'POL-1', NULL, NULL, NULL, NULL), (4, 'C1', 'POL-2', 0, 7, 'Ana', '2024-01-01'), (5, 'C2', 'POL-1', 0, 8, 'Bo', '2024-01-01')
            ON CONFLICT DO NOTHING", cn).ExecuteNonQuery();
   }

   static NpgsqlConnection Open()
   {
      NpgsqlConnection cn = new NpgsqlConnection(connectionString);
      cn.Open();
      return cn;
   }

   /// <summary>
   /// Queries C1's POL-1 rows with the given search, start and count, and keeps only the ids in the
   /// order returned.
   /// </summary>
   static long[] Ids(string search, long start, long count)
   {
      return new portalcorredorpolizas_level_detail_datagrid().executeUdp(0, "C1", "POL-1", search, start, count, 0).Select(i => i.gxTpr_Pcpolizaid).ToArray();
   }

   [Fact]
   public void ListsTheContractorsPolicyRowsInKeyOrder()
   {
      GXBaseCollection<SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> rows = new portalcorredorpolizas_level_detail_datagrid().executeUdp(0, "C1", "POL-1", "", 0, 0, 0);
      // Id 1 comes first though it was inserted second, so rows come back in key order, not in
      // insertion order.
      Assert.Equal(new long[] { 1, 2, 3 }, rows.Select(i => i.gxTpr_Pcpolizaid));
      SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item row = rows[0];
      Assert.Equal(new object[] { "C1", "POL-1", (short)2, 7L, "Ana", new DateTime(2024, 3, 5) }, new object[] { row.gxTpr_Pcontratantecodidentificador, row.gxTpr_Ppolizanumero, row.gxTpr_Ppolizaendosonumeros, row.gxTpr_Pcorredorid, row.gxTpr_Pcontratantenombrecompleto, row.gxTpr_Ppolizafechaemision });
      row = rows[1];
      // Id 2 has every column but its key and the two searched columns NULL; these read as 0, the
      // empty string and DateTime.MinValue.
      Assert.Equal(new object[] { (short)0, 0L, "", DateTime.MinValue }, new object[] { row.gxTpr_Ppolizaendosonumeros, row.gxTpr_Pcorredorid, row.gxTpr_Pcontratantenombrecompleto, row.gxTpr_Ppolizafechaemision });
   }

   [Fact]
   public void SearchesThePolicyNumberOnlyWhenGiven()
   {
      Assert.Equal(new long[] { 1, 2, 3 }, Ids("POL", 0, 0));
      Assert.Empty(Ids("X", 0, 0));
      // POL matches POL-1 as part of the number and X matches nothing. A search of only spaces
      // filters nothing, as an empty one does.
      Assert.Equal(new long[] { 1, 2, 3 }, Ids("  ", 0, 0));
   }

   [Fact]
   public void PagesWithStartAndCount()
   {
      // start skips rows and count caps the page. Start 1 with count 1 gives id 2. Start 2 with
      // count 5 gives only id 3, as just three rows match. Start 3 leaves none. Count 0 sets no
      // cap.
      Assert.Equal(new long[] { 2 }, Ids("", 1, 1));
      Assert.Equal(new long[] { 3 }, Ids("", 2, 5));
      Assert.Empty(Ids("", 3, 0));
   }

   [Fact]
   public void SubmitRunsTheQueryOnAPoolThreadWithTheCallersSettings()
   {
      GxContext caller = new GxContext();
      // Application Name tags the submitted query's connection so pg_stat_activity can find it.
      caller.AddDataStore(new GxDataStore("Default", connectionString + ";Application Name=submitted"));
      using (NpgsqlConnection cn = Open())
      using (NpgsqlTransaction tx = cn.BeginTransaction())
      {
         // LOCK TABLE takes its default exclusive mode, held until the transaction ends, so the
         // submitted query's read of the table has to wait.
         new NpgsqlCommand("LOCK TABLE PCPoliza", cn, tx).ExecuteNonQuery();
         GXBaseCollection<SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> rows;
         new portalcorredorpolizas_level_detail_datagrid(caller).executeSubmit(0, "C1", "POL-1", "", 0, 0, 0, out rows);
         // executeSubmit has returned; its query waits for the table on a connection of the caller's settings.
         NpgsqlCommand waiting = new NpgsqlCommand("SELECT count(*) FROM pg_locks JOIN pg_stat_activity USING (pid) WHERE NOT granted AND application_name = 'submitted'", cn, tx);
         // Waits up to ten seconds for one ungranted lock on the tagged connection. Had
         // executeSubmit run the query on the calling thread, it would have blocked on the lock
         // and never reached this line.
         Assert.True(SpinWait.SpinUntil(() => (long)waiting.ExecuteScalar() == 1, 10000));
      }
   }
}
