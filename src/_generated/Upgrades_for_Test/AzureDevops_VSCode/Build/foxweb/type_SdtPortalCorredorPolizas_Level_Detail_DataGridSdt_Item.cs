/*
 * Carries one row of the policy grid and its JSON form. The plain item holds the seven column
 * values. The REST interface wraps one item and passes every property read and write through to
 * it, so both views share the same values. The DataMember names and orders fix the field names and
 * their sequence in the JSON object, as the body the REST test expects shows.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using GeneXus.Application;
namespace GeneXus.Programs
{
   public class SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item
   {
      public SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item( IGxContext context )
      {
         this.context = context;
      }

      public long gxTpr_Pcpolizaid { get; set; }
      public DateTime gxTpr_Ppolizafechaemision { get; set; }
      public string gxTpr_Ppolizanumero { get; set; }
      public short gxTpr_Ppolizaendosonumeros { get; set; }
      public long gxTpr_Pcorredorid { get; set; }
      public string gxTpr_Pcontratantecodidentificador { get; set; }
      public string gxTpr_Pcontratantenombrecompleto { get; set; }
      protected IGxContext context ;
   }

   [DataContract( Name = "PortalCorredorPolizas_Level_Detail_DataGridSdt.Item" , Namespace = "Upgrades for Test" )]
   public class SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item_RESTInterface
   {
      /// <summary>
      /// The item is a class, so it is held by reference and not copied; changes made through
      /// either object show in the other.
      /// </summary>
      public SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item_RESTInterface( SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item psdt )
      {
         sdt = psdt ;
      }

      [DataMember( Name = "PCPolizaId" , Order = 0 )]
      public long gxTpr_Pcpolizaid
      {
         get { return sdt.gxTpr_Pcpolizaid ; }
         set { sdt.gxTpr_Pcpolizaid = value ; }
      }

      [DataMember( Name = "PPolizaFechaEmision" , Order = 1 )]
      public string gxTpr_Ppolizafechaemision
      {
         // The date goes out as yyyy-MM-dd whatever the server's culture. An empty date,
         // DateTime.MinValue, comes out as 0001-01-01, which is what a row whose date column is
         // NULL shows in the REST test.
         get { return sdt.gxTpr_Ppolizafechaemision.ToString( "yyyy-MM-dd", CultureInfo.InvariantCulture) ; }
         // Text not exactly in yyyy-MM-dd form, a time part included, makes ParseExact throw
         // FormatException, and null throws ArgumentNullException.
         set { sdt.gxTpr_Ppolizafechaemision = DateTime.ParseExact( value, "yyyy-MM-dd", CultureInfo.InvariantCulture) ; }
      }

      [DataMember( Name = "PPolizaNumero" , Order = 2 )]
      public string gxTpr_Ppolizanumero
      {
         get { return sdt.gxTpr_Ppolizanumero ; }
         set { sdt.gxTpr_Ppolizanumero = value ; }
      }

      [DataMember( Name = "PPolizaEndosoNumeros" , Order = 3 )]
      public short gxTpr_Ppolizaendosonumeros
      {
         get { return sdt.gxTpr_Ppolizaendosonumeros ; }
         set { sdt.gxTpr_Ppolizaendosonumeros = value ; }
      }

      [DataMember( Name = "PCorredorId" , Order = 4 )]
      public long gxTpr_Pcorredorid
      {
         get { return sdt.gxTpr_Pcorredorid ; }
         set { sdt.gxTpr_Pcorredorid = value ; }
      }

      [DataMember( Name = "PContratanteCodIdentificador" , Order = 5 )]
      public string gxTpr_Pcontratantecodidentificador
      {
         get { return sdt.gxTpr_Pcontratantecodidentificador ; }
         set { sdt.gxTpr_Pcontratantecodidentificador = value ; }
      }

      [DataMember( Name = "PContratanteNombreCompleto" , Order = 6 )]
      public string gxTpr_Pcontratantenombrecompleto
      {
         get { return sdt.gxTpr_Pcontratantenombrecompleto ; }
         set { sdt.gxTpr_Pcontratantenombrecompleto = value ; }
      }

      private SdtPortalCorredorPolizas_Level_Detail_DataGridSdt_Item sdt ;
   }
}
