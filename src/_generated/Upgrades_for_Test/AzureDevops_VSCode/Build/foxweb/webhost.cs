// The start: does the web host's part, serving the REST service with WCF's WebServiceHost.
using System;
using System.ServiceModel.Web;
using System.Threading;
namespace GeneXus.Programs
{
   public class webhost
   {
      /// <summary>
      /// The service listens at baseUrl plus /rest/PortalCorredorPolizas_Level_Detail_DataGrid; a
      /// trailing slash on baseUrl is dropped first so the joined path has one slash. The host is
      /// returned open, for the caller to close.
      /// </summary>
      public static WebServiceHost Start( string baseUrl )
      {
         WebServiceHost host = new WebServiceHost(typeof(portalcorredorpolizas_level_detail_datagrid_services), new Uri( baseUrl.TrimEnd('/') + "/rest/PortalCorredorPolizas_Level_Detail_DataGrid"));
         host.Open( );
         return host ;
      }

      public static void Main( string[] args )
      {
         WebServiceHost host = Start( args.Length > 0 ? args[0] : "http://localhost:8080");
         Console.WriteLine( "Serving " + host.BaseAddresses[0] + " until stopped");
         // The main thread blocks forever while the open host serves requests.
         Thread.Sleep( Timeout.Infinite);
      }
   }
}
