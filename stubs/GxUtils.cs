// Stands in for the GeneXus .NET runtime (GxClasses): collections, string and number functions, the REST service base.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.ServiceModel.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
	public class GXBaseCollection<T> : List<T>
	{
		public GXBaseCollection() { }
		/// <summary>
		/// The arguments are ignored in this stub; the GeneXus collection keeps the item type name
		/// and namespace for XML serialization.
		/// </summary>
		public GXBaseCollection(IGxContext context, string type, string nameSpace) { }

		// Positions start at 1; 0 appends.
		public void Add(T item, int index)
		{
			if (index == 0)
				Add(item);
			else
				Insert(index - 1, item);
		}
	}

	// A JSON array on the wire; each item of a procedure's collection becomes the T built from it.
	public class GxGenericCollection<T> : List<T>
	{
		public GxGenericCollection() { }
		public GxGenericCollection(IEnumerable items)
		{
			foreach (Object item in items)
				Add((T)Activator.CreateInstance(typeof(T), item));
		}
	}

	public static class StringUtil
	{
		public static string Concat(string a, string b, string separator) { return a + separator + b; }
		public static string RTrim(string s) { return (s ?? "").TrimEnd(' '); }
	}

	public static class NumberUtil
	{
		// 0 when s holds no number.
		public static decimal Val(string s, string decimalPoint)
		{
			decimal value;
			decimal.TryParse(s, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = decimalPoint }, out value);
			return value;
		}
	}

	public static class GXUtil
	{
		// No event log here: the entry goes to standard error.
		public static void SaveToEventLog(string source, Exception e) { Console.Error.WriteLine(source + ": " + e); }
	}

	public class GxRestService
	{
		protected IGxContext context = new GxContext();
		protected bool RunAsMain = true;

		public GxRestService() { DataStoreUtil.LoadDataStores(context); }

		// The object is not secured: no header to check.
		protected bool ProcessHeaders(string name) { return true; }

		protected void WebException(Exception e)
		{
			OutgoingWebResponseContext response = WebOperationContext.Current.OutgoingResponse;
			response.StatusCode = HttpStatusCode.InternalServerError;
			response.StatusDescription = e.Message;
		}

		protected void Cleanup() { context.CloseConnections(); }
	}
}
