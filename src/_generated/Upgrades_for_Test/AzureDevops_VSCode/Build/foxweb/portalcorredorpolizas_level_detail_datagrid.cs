/*
 * Returns one page of policy rows for a data grid, read from the PCPoliza table through PostgreSQL
 * and packed into a collection of grid items. A caller hands in filter values and paging bounds,
 * either directly or through the REST service class with a GET request. execute stores these in
 * fields, initialize builds the result buffers and the data store provider, and executePrivate
 * runs the query and copies each row into a new item. The helper class at the end builds the SQL
 * text at run time, deciding whether to add a LIKE clause, and fills the shared buffer arrays for
 * each row read. Because the steps pass state through instance fields, initialize has to run
 * before executePrivate.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.PostgreSql;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
namespace GeneXus.Programs
{
	/// <summary>
	/// Keeps the inputs, the current row and the output collection in instance fields, which
	/// execute, initialize and executePrivate read and write in turn.
	/// </summary>
	public class portalcorredorpolizas_level_detail_datagrid : GXProcedure
	{
		/// <summary>
		/// Standalone form: builds its own context, loads the data stores and sets IsMain, so
		/// cleanup closes the context's connections when the query ends.
		/// </summary>
		public portalcorredorpolizas_level_detail_datagrid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Nested form: reuses the caller's context and leaves IsMain false, so cleanup leaves the
		/// shared connections open for the caller.
		/// </summary>
		public portalcorredorpolizas_level_detail_datagrid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. start is the row offset and count is the page size, where zero
		/// means no limit (see the SQL built in the helper class). The filled collection comes back
		/// through the out parameter.
		/// </summary>
		public void execute( long aP0_PCCorredorId ,
                           string aP1_PContratanteCodIdentificador ,
                           string aP2_PPolizaNumero ,
                           string aP3_cPPolizaNumero ,
                           long aP4_start ,
                           long aP5_count ,
                           int aP6_gxid ,
                           out GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> aP7_GXM2RootCol )
		{
			this.A31PCCorredorId = aP0_PCCorredorId;
			this.A121PContratanteCodIdentificador = aP1_PContratanteCodIdentificador;
			this.A123PPolizaNumero = aP2_PPolizaNumero;
			this.AV14cPPolizaNumero = aP3_cPPolizaNumero;
			this.AV16start = aP4_start;
			this.AV17count = aP5_count;
			this.AV15gxid = aP6_gxid;
			// A fresh, empty collection is made for each call, so items from an earlier call are
			// not carried over.
			this.AV18GXM2RootCol = new GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item>( context, "PortalCorredorPolizas_Level_Detail_DataGridSdt.Item", "") ;
			// initialize must come before executePrivate, because it creates pr_default and the
			// row buffers that the query loop reads.
			initialize();
			executePrivate();
			// The out value is the same object that executePrivate filled.
			aP7_GXM2RootCol=this.AV18GXM2RootCol;
		}

		/// <summary>
		/// Same as execute, but returns the collection. The out target is the aP7 field, and the
		/// returned value is that same collection object.
		/// </summary>
		public GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> executeUdp( long aP0_PCCorredorId ,
                                                                                                                     		  string aP1_PContratanteCodIdentificador ,
                                                                                                                     		  string aP2_PPolizaNumero ,
                                                                                                                     		  string aP3_cPPolizaNumero ,
                                                                                                                     		  long aP4_start ,
                                                                                                                     		  long aP5_count ,
                                                                                                                     		  int aP6_gxid )
		{
         execute(aP0_PCCorredorId, aP1_PContratanteCodIdentificador, aP2_PPolizaNumero, aP3_cPPolizaNumero, aP4_start, aP5_count, aP6_gxid, out this.aP7_GXM2RootCol);
			return AV18GXM2RootCol ;
		}

		/// <summary>
		/// Runs the query on a thread-pool thread against a new instance built with the
		/// parameterless constructor, and returns at once without waiting for the work to finish.
		/// </summary>
		public void executeSubmit( long aP0_PCCorredorId ,
                                 string aP1_PContratanteCodIdentificador ,
                                 string aP2_PPolizaNumero ,
                                 string aP3_cPPolizaNumero ,
                                 long aP4_start ,
                                 long aP5_count ,
                                 int aP6_gxid ,
                                 out GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> aP7_GXM2RootCol )
		{
			portalcorredorpolizas_level_detail_datagrid objportalcorredorpolizas_level_detail_datagrid;
			objportalcorredorpolizas_level_detail_datagrid = new portalcorredorpolizas_level_detail_datagrid();
			objportalcorredorpolizas_level_detail_datagrid.A31PCCorredorId = aP0_PCCorredorId;
			objportalcorredorpolizas_level_detail_datagrid.A121PContratanteCodIdentificador = aP1_PContratanteCodIdentificador;
			objportalcorredorpolizas_level_detail_datagrid.A123PPolizaNumero = aP2_PPolizaNumero;
			objportalcorredorpolizas_level_detail_datagrid.AV14cPPolizaNumero = aP3_cPPolizaNumero;
			objportalcorredorpolizas_level_detail_datagrid.AV16start = aP4_start;
			objportalcorredorpolizas_level_detail_datagrid.AV17count = aP5_count;
			objportalcorredorpolizas_level_detail_datagrid.AV15gxid = aP6_gxid;
			objportalcorredorpolizas_level_detail_datagrid.AV18GXM2RootCol = new GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item>( context, "PortalCorredorPolizas_Level_Detail_DataGridSdt.Item", "") ;
			// Gives the worker's own context the submit settings taken from this instance's
			// context.
			objportalcorredorpolizas_level_detail_datagrid.context.SetSubmitInitialConfig(context);
			objportalcorredorpolizas_level_detail_datagrid.initialize();
			// The worker instance is the state object that executePrivateCatch casts back and
			// runs.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objportalcorredorpolizas_level_detail_datagrid);
			// The out value is this instance's AV18GXM2RootCol, not the worker's collection, which
			// is filled later on the other thread.
			aP7_GXM2RootCol=this.AV18GXM2RootCol;
		}

		/// <summary>
		/// Logs any failure from the background run under "Upgrades for Test" and then rethrows it
		/// on the pool thread.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((portalcorredorpolizas_level_detail_datagrid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw e ;
			}
		}

		/// <summary>
		/// Runs the single cursor: sets the paging bounds, builds the dynamic statement, executes
		/// it and turns each row into one grid item. It then closes the cursor and calls cleanup.
		/// </summary>
		void executePrivate( )
		{
         // The cast narrows the long offset to int, so values outside the int range are not kept
         // intact. For example, start 40 gives OFFSET 40.
         GXPagingFrom2 = (int)(AV16start);
         // count becomes the LIMIT. A count of 0 or a negative count makes the SQL CASE yield
         // NULL, so every row after the offset is returned.
         GXPagingTo2 = (int)(AV17count);
         // Passes the three values that conditional_P00002 receives through getDynamicStatement to
         // choose the WHERE clauses. Their order must match that method's parameters.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV14cPPolizaNumero ,
                                              A123PPolizaNumero ,
                                              A121PContratanteCodIdentificador } ,
                                              new int[]{
                                              7, 7, 10, 7, 10
                                              }
         });
         // Builds the prefix pattern: a cPPolizaNumero of "12  " is trimmed to "12" and becomes
         // "12%", matching any number that starts with 12. The execute call below binds values in
         // the ParDef order from getCursors, with each nullable value preceded by its null flag.
         lV14cPPolizaNumero = StringUtil.Concat( StringUtil.RTrim( AV14cPPolizaNumero), "%", "");
         /* Using cursor P00002 */
         pr_default.execute(0, new Object[] {n121PContratanteCodIdentificador, A121PContratanteCodIdentificador, n123PPolizaNumero, A123PPolizaNumero, lV14cPPolizaNumero, GXPagingFrom2, GXPagingTo2, GXPagingTo2});
         // Each pass reads the values that getResults placed in element 0 of the P00002 buffers.
         // readNext refills them, and the loop stops when the cursor status becomes 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A98PCPolizaId = P00002_A98PCPolizaId[0];
            A124PPolizaEndosoNumeros = P00002_A124PPolizaEndosoNumeros[0];
            // Null flags are captured for each column, but only the values are copied into the
            // item.
            n124PPolizaEndosoNumeros = P00002_n124PPolizaEndosoNumeros[0];
            A105PCorredorId = P00002_A105PCorredorId[0];
            n105PCorredorId = P00002_n105PCorredorId[0];
            A122PContratanteNombreCompleto = P00002_A122PContratanteNombreCompleto[0];
            n122PContratanteNombreCompleto = P00002_n122PContratanteNombreCompleto[0];
            A132PPolizaFechaEmision = P00002_A132PPolizaFechaEmision[0];
            n132PPolizaFechaEmision = P00002_n132PPolizaFechaEmision[0];
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt = new GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item(context);
            // The item is added before its properties are set. The assignments below fill the same
            // object the collection already holds.
            AV18GXM2RootCol.Add(AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt, 0);
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Pcpolizaid = A98PCPolizaId;
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Ppolizafechaemision = A132PPolizaFechaEmision;
            // The number and the identifier come from the inputs, not from the row buffers. The
            // WHERE clause only admits rows whose columns equal those inputs.
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Ppolizanumero = A123PPolizaNumero;
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Ppolizaendosonumeros = A124PPolizaEndosoNumeros;
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Pcorredorid = A105PCorredorId;
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Pcontratantecodidentificador = A121PContratanteCodIdentificador;
            AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt.gxTpr_Pcontratantenombrecompleto = A122PContratanteNombreCompleto;
            pr_default.readNext(0);
         }
         // The cursor is closed before cleanup, which also closes the context's connections when
         // IsMain is set.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Closes connections only for the standalone form (IsMain true), then calls exitApplication.
      /// executePrivate ends with this call, and the REST service calls it once more after execute.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the working strings, creates one-element buffer arrays and hands them to a new
      /// DataStoreProvider together with the helper class. The array order must match the buf
      /// indexes used in getResults.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         lV14cPPolizaNumero = "";
         P00002_A121PContratanteCodIdentificador = new string[] {""} ;
         P00002_n121PContratanteCodIdentificador = new bool[] {false} ;
         P00002_A123PPolizaNumero = new string[] {""} ;
         P00002_n123PPolizaNumero = new bool[] {false} ;
         P00002_A98PCPolizaId = new long[1] ;
         P00002_A124PPolizaEndosoNumeros = new short[1] ;
         P00002_n124PPolizaEndosoNumeros = new bool[] {false} ;
         P00002_A105PCorredorId = new long[1] ;
         P00002_n105PCorredorId = new bool[] {false} ;
         P00002_A122PContratanteNombreCompleto = new string[] {""} ;
         P00002_n122PContratanteNombreCompleto = new bool[] {false} ;
         P00002_A132PPolizaFechaEmision = new DateTime[] {DateTime.MinValue} ;
         P00002_n132PPolizaFechaEmision = new bool[] {false} ;
         A122PContratanteNombreCompleto = "";
         A132PPolizaFechaEmision = DateTime.MinValue;
         AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt = new GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item(context);
         pr_default = new DataStoreProvider(context, new portalcorredorpolizas_level_detail_datagrid__default(),
            new Object[][] {
                new Object[] {
               P00002_A121PContratanteCodIdentificador, P00002_n121PContratanteCodIdentificador, P00002_A123PPolizaNumero, P00002_n123PPolizaNumero, P00002_A98PCPolizaId, P00002_A124PPolizaEndosoNumeros, P00002_n124PPolizaEndosoNumeros, P00002_A105PCorredorId, P00002_n105PCorredorId, P00002_A122PContratanteNombreCompleto,
               P00002_n122PContratanteNombreCompleto, P00002_A132PPolizaFechaEmision, P00002_n132PPolizaFechaEmision
               }
            }
         );
         // Clears the context error code before the query runs.
         context.Gx_err = 0;
      }

      private short A124PPolizaEndosoNumeros ;
      private int AV15gxid ;
      /// <summary>
      /// Row offset for the OFFSET parameter, copied from AV16start.
      /// </summary>
      private int GXPagingFrom2 ;
      /// <summary>
      /// Page size, bound twice in the LIMIT CASE expression.
      /// </summary>
      private int GXPagingTo2 ;
      private long A31PCCorredorId ;
      private long AV16start ;
      private long AV17count ;
      private long A98PCPolizaId ;
      private long A105PCorredorId ;
      private string scmdbuf ;
      private DateTime A132PPolizaFechaEmision ;
      /// <summary>
      /// Null flags, either sent with the nullable query parameters or read back for result
      /// columns.
      /// </summary>
      private bool n121PContratanteCodIdentificador ;
      private bool n123PPolizaNumero ;
      private bool n124PPolizaEndosoNumeros ;
      private bool n105PCorredorId ;
      private bool n122PContratanteNombreCompleto ;
      private bool n132PPolizaFechaEmision ;
      private string A121PContratanteCodIdentificador ;
      private string A123PPolizaNumero ;
      private string AV14cPPolizaNumero ;
      /// <summary>
      /// The LIKE pattern: AV14cPPolizaNumero, right-trimmed, plus a trailing percent sign.
      /// </summary>
      private string lV14cPPolizaNumero ;
      private string A122PContratanteNombreCompleto ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      private GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> aP7_GXM2RootCol ;
      /// <summary>
      /// Collection returned to callers; each row read in executePrivate adds one item.
      /// </summary>
      private GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> AV18GXM2RootCol ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers shared with pr_default; getResults overwrites element 0 for each row.
      /// </summary>
      private string[] P00002_A121PContratanteCodIdentificador ;
      private bool[] P00002_n121PContratanteCodIdentificador ;
      private string[] P00002_A123PPolizaNumero ;
      private bool[] P00002_n123PPolizaNumero ;
      private long[] P00002_A98PCPolizaId ;
      private short[] P00002_A124PPolizaEndosoNumeros ;
      private bool[] P00002_n124PPolizaEndosoNumeros ;
      private long[] P00002_A105PCorredorId ;
      private bool[] P00002_n105PCorredorId ;
      private string[] P00002_A122PContratanteNombreCompleto ;
      private bool[] P00002_n122PContratanteNombreCompleto ;
      private DateTime[] P00002_A132PPolizaFechaEmision ;
      private bool[] P00002_n132PPolizaFechaEmision ;
      /// <summary>
      /// Item being filled for the current row; a new one replaces it on each pass of the loop.
      /// </summary>
      private SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item AV19GXM1PortalCorredorPolizas_Level_Detail_DataGridSdt ;
   }

   /// <summary>
   /// REST wrapper that exposes the procedure as a GET call answering with JSON. Concurrent calls
   /// are allowed, and each request builds its own worker instance.
   /// </summary>
   [ServiceContract(Namespace = "GeneXus.Programs.portalcorredorpolizas_level_detail_datagrid_services")]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class portalcorredorpolizas_level_detail_datagrid_services : GxRestService
   {
      /// <summary>
      /// All query values arrive as strings in the URL. The numeric ones are parsed below, while
      /// the three text values pass through unchanged.
      /// </summary>
      [OperationContract]
      [WebInvoke(Method = "GET" ,
         BodyStyle = WebMessageBodyStyle.Bare ,
         ResponseFormat = WebMessageFormat.Json ,
         UriTemplate = "/?PCCorredorId={PCCorredorId}&PContratanteCodIdentificador={PContratanteCodIdentificador}&PPolizaNumero={PPolizaNumero}&cPPolizaNumero={cPPolizaNumero}&start={start}&count={count}&gxid={gxid}")]
      public GxGenericCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item_RESTInterface> execute( string PCCorredorId ,
                                                                                                                                   string PContratanteCodIdentificador ,
                                                                                                                                   string PPolizaNumero ,
                                                                                                                                   string cPPolizaNumero ,
                                                                                                                                   string start ,
                                                                                                                                   string count ,
                                                                                                                                   string gxid )
      {
         GxGenericCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item_RESTInterface> gxreturn = new GxGenericCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item_RESTInterface>();
         try
         {
            // When header processing fails, the method returns null without running the query.
            if ( ! ProcessHeaders("portalcorredorpolizas_level_detail_datagrid") )
            {
               return null ;
            }
            portalcorredorpolizas_level_detail_datagrid worker = new portalcorredorpolizas_level_detail_datagrid(context) ;
            // RunAsMain decides whether the worker's cleanup closes the connections of the
            // service's context.
            worker.IsMain = RunAsMain ;
            long aP0_PCCorredorId = 0;
            // Parsed with "." as the decimal separator and then cast to long; for example, "15"
            // gives 15.
            aP0_PCCorredorId = (long)(NumberUtil.Val( PCCorredorId, "."));
            long aP4_start = 0;
            aP4_start = (long)(NumberUtil.Val( start, "."));
            long aP5_count = 0;
            aP5_count = (long)(NumberUtil.Val( count, "."));
            int aP6_gxid = 0;
            aP6_gxid = (int)(NumberUtil.Val( gxid, "."));
            // This empty collection is replaced by the out argument of execute.
            GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item> aP7_GXM2RootCol = new GXBaseCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item>();
            worker.execute(aP0_PCCorredorId, PContratanteCodIdentificador, PPolizaNumero, cPPolizaNumero, aP4_start, aP5_count, aP6_gxid, out aP7_GXM2RootCol);
            worker.cleanup( );
            // Wraps the items in their REST interface form for the JSON response.
            gxreturn = new GxGenericCollection<GeneXus.Programs.SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item_RESTInterface>(aP7_GXM2RootCol);
            return gxreturn;
         }
         catch ( Exception e )
         {
            // Errors are handed to WebException, and execution then falls through to return null.
            // Cleanup runs in every case.
            WebException(e);
         }
         finally
         {
            Cleanup();
         }
         return null;
      }
   }

   /// <summary>
   /// Supplies the dynamic SQL text and the row reader for cursor P00002 to the data store
   /// provider.
   /// </summary>
   public class portalcorredorpolizas_level_detail_datagrid__default : DataStoreHelperBase
   {
      /// <summary>
      /// Builds the SELECT text from the filter values and returns it paired with a flag array. The
      /// two equality conditions are always added.
      /// </summary>
      protected Object[] conditional_P00002( IGxContext context ,
                                             string AV14cPPolizaNumero ,
                                             string A123PPolizaNumero ,
                                             string A121PContratanteCodIdentificador )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[6];
         Object[] GXv_Object2 = new Object[2];
         // The column order here fixes positions 1 to 7, which getResults reads.
         scmdbuf = "SELECT PContratanteCodIdentificador, PPolizaNumero, PCPolizaId, PPolizaEndosoNumeros, PCorredorId, PContratanteNombreCompleto, PPolizaFechaEmision FROM PCPoliza";
         AddWhere(sWhereString, "(PContratanteCodIdentificador = ( :PContratanteCodIdentificador))");
         AddWhere(sWhereString, "(PPolizaNumero = ( :PPolizaNumero))");
         // The LIKE clause is added only when cPPolizaNumero is non-blank after right-trimming; ""
         // or "   " leaves it out.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14cPPolizaNumero)) )
         {
            AddWhere(sWhereString, "(PPolizaNumero like :lV14cPPolizaNumero)");
         }
         else
         {
            // When the LIKE clause is left out, this flags slot 2, which matches the third ParDef,
            // the pattern parameter.
            GXv_int1[2] = 1;
         }
         scmdbuf += sWhereString;
         // Ordering by PCPolizaId keeps the row order fixed, so successive offsets page through
         // the same sequence.
         scmdbuf += " ORDER BY PCPolizaId";
         // Paging example: start 20 with count 10 gives OFFSET 20 LIMIT 10. Count 0 gives LIMIT
         // NULL, which in PostgreSQL returns all remaining rows.
         scmdbuf += " OFFSET :GXPagingFrom2 LIMIT CASE WHEN :GXPagingTo2 > 0 THEN :GXPagingTo2 ELSE NULL END";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Called by the provider with the constraint values passed to dynParam, in the same order.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         return conditional_P00002(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] );
      }

      /// <summary>
      /// Declares the six parameters of the single cursor in binding order. GXPagingTo2 appears
      /// twice because the LIMIT expression uses it twice.
      /// </summary>
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor(new ParDef[] {
          new ParDef("PContratanteCodIdentificador"){Nullable=true} ,
          new ParDef("PPolizaNumero"){Nullable=true} ,
          new ParDef("lV14cPPolizaNumero") ,
          new ParDef("GXPagingFrom2") ,
          new ParDef("GXPagingTo2") ,
          new ParDef("GXPagingTo2")
          })
       };
      }

      /// <summary>
      /// Copies one row into the shared buffers. For each nullable column n, the value goes into
      /// one slot and its null flag into the next. PCPolizaId, at column 3, has no flag.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
         ((bool[]) buf[1])[0] = rslt.wasNull(1);
         ((string[]) buf[2])[0] = rslt.getVarchar(2);
         ((bool[]) buf[3])[0] = rslt.wasNull(2);
         ((long[]) buf[4])[0] = rslt.getLong(3);
         ((short[]) buf[5])[0] = rslt.getShort(4);
         ((bool[]) buf[6])[0] = rslt.wasNull(4);
         ((long[]) buf[7])[0] = rslt.getLong(5);
         ((bool[]) buf[8])[0] = rslt.wasNull(5);
         ((string[]) buf[9])[0] = rslt.getVarchar(6);
         ((bool[]) buf[10])[0] = rslt.wasNull(6);
         ((DateTime[]) buf[11])[0] = rslt.getGXDate(7);
         ((bool[]) buf[12])[0] = rslt.wasNull(7);
      }
   }

}
