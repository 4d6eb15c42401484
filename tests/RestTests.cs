/*
 * Calls the REST service over HTTP, on the same rows the query tests insert; the constructor adds
 * them by creating a QueryTests. Each call starts a host on a free port, sends one GET and hands
 * back the body and the status, reading the body of an error response too.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using GeneXus.Programs;
using Xunit;

public class RestTests
{
   public RestTests() { new QueryTests(); }

   static string Get(string query, out HttpStatusCode status)
   {
      // Binding port 0 lets the system choose a free port. The listener then releases it so the
      // host can take it.
      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      string url = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port;
      free.Stop();
      using (webhost.Start(url))
      {
         WebRequest request = WebRequest.Create(url + "/rest/PortalCorredorPolizas_Level_Detail_DataGrid/?PCCorredorId=0&PContratanteCodIdentificador=C1&PPolizaNumero=POL-1&" + query + "&gxid=1");
         HttpWebResponse response;
         try { response = (HttpWebResponse)request.GetResponse(); }
         catch (WebException e) { response = (HttpWebResponse)e.Response; }
         status = response.StatusCode;
         using (StreamReader body = new StreamReader(response.GetResponseStream()))
            return body.ReadToEnd();
      }
   }

   [Fact]
   public void AnswersThePageAsAJsonArray()
   {
      HttpStatusCode status;
      // With count left empty there is no cap, and start 1 skips id 1, so ids 2 and 3 come back.
      // Id 2's NULL columns show as 0, the empty string and 0001-01-01.
      string body = Get("cPPolizaNumero=POL&start=1&count=", out status);
      Assert.Equal(HttpStatusCode.OK, status);
      Assert.Equal("[{\"PCPolizaId\":2,\"PPolizaFechaEmision\":\"0001-01-01\",\"PPolizaNumero\":\"POL-1\",\"PPolizaEndosoNumeros\":0,\"PCorredorId\":0,\"PContratanteCodIdentificador\":\"C1\",\"PContratanteNombreCompleto\":\"\"}," +
         "{\"PCPolizaId\":3,\"PPolizaFechaEmision\":\"2024-04-01\",\"PPolizaNumero\":\"POL-1\",\"PPolizaEndosoNumeros\":1,\"PCorredorId\":7,\"PContratanteCodIdentificador\":\"C1\",\"PContratanteNombreCompleto\":\"Ana\"}]", body);
   }

   [Fact]
   public void AnswersAnErrorOfTheDatabaseWithStatus500()
   {
      HttpStatusCode status;
      // A start of -1 makes the query fail, and the failure reaches the client as status 500.
      Get("cPPolizaNumero=&start=-1&count=1", out status);
      Assert.Equal(HttpStatusCode.InternalServerError, status);
   }
}
