/*
 * Holds the result of a range request: the range's fields as plain properties, plus a list of
 * blocks, each with an installation id, a from and a to number and a count. Neither constructor
 * keeps its context argument.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// A CAES range with the blocks of it that are pending for an installation.
   /// </summary>
   public class SdtSDT_CAES
   {
      public SdtSDT_CAES( IGxContext context )
      {
      }

      public long gxTpr_Caeruce { get; set; }
      public short gxTpr_Caetcfe { get; set; }
      /// <summary>
      /// Strings start as "" rather than null. The tests expect an empty result to keep Caednro at
      /// 0 and the block list empty.
      /// </summary>
      public string gxTpr_Caeserie { get; set; } = "";
      public int gxTpr_Caednro { get; set; }
      public int gxTpr_Caehnro { get; set; }
      public long gxTpr_Caena { get; set; }
      public DateTime gxTpr_Caefa { get; set; }
      public DateTime gxTpr_Caefvd { get; set; }
      public short gxTpr_Caescaeespecial { get; set; }
      public short gxTpr_Caescausalcaeesp { get; set; }
      public int gxTpr_Caeuas { get; set; }
      public string gxTpr_Caeestado { get; set; } = "";
      /// <summary>
      /// Get-only and created with the object, so blocks are added to this one list and it is never
      /// null.
      /// </summary>
      public GXBaseCollection<SdtSDT_CAES_CAESInstalacionItem> gxTpr_Caesinstalacion { get; } = new GXBaseCollection<SdtSDT_CAES_CAESInstalacionItem>();
   }

   public class SdtSDT_CAES_CAESInstalacionItem
   {
      public SdtSDT_CAES_CAESInstalacionItem( IGxContext context )
      {
      }

      public string gxTpr_Caeempresainstalacionid { get; set; } = "";
      public int gxTpr_Caeinstalaciondnumero { get; set; }
      public int gxTpr_Caeinstalacionhnumero { get; set; }
      public int gxTpr_Caeinstalacionuas { get; set; }
   }

}
