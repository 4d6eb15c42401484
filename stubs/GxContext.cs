// Stands in for the GeneXus .NET runtime (GxClasses): the context a generated object runs in, and GXProcedure.
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		int Gx_err { get; set; }
		IGxDataStore GetDataStore(string id);
		void AddDataStore(IGxDataStore ds);
		void CloseConnections();
		void SetSubmitInitialConfig(IGxContext context);
	}

	public class GxContext : IGxContext
	{
		readonly Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();
		public int Gx_err { get; set; }

		public IGxDataStore GetDataStore(string id)
		{
			IGxDataStore ds;
			dataStores.TryGetValue(id, out ds);
			return ds;
		}

		public void AddDataStore(IGxDataStore ds) { dataStores[ds.Id] = ds; }

		public void CloseConnections()
		{
			foreach (IGxDataStore ds in dataStores.Values)
				ds.CloseConnection();
		}

		// A submitted object runs on data stores of its own, set as the caller's are.
		public void SetSubmitInitialConfig(IGxContext context)
		{
			foreach (IGxDataStore ds in ((GxContext)context).dataStores.Values)
				AddDataStore(new GxDataStore(ds.Id, ds.ConnectionString));
		}
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;

	public abstract class GXProcedure
	{
		protected IGxContext context;
		public bool IsMain;

		public abstract void initialize();
		public abstract void cleanup();

		// A main program would end the process here; this one runs inside a host or a caller, which go on.
		protected void exitApplication() { }

		// The callback runs on a pool thread with the culture of the thread that queued it.
		protected WaitCallback PropagateCulture(WaitCallback callback)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
			return state =>
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
				callback(state);
			};
		}
	}
}
