/*
 * One result row: a day, as its date at midnight, and that day's session count.
 */
using System;
using GeneXus.Application;

namespace GeneXus.Security.Backend;
public class SdtGAM_GetTotalSessionsByDaySDT_Item
{
   public SdtGAM_GetTotalSessionsByDaySDT_Item( IGxContext context )
   {
   }

   public DateTime gxTpr_Date { get; set; }

   public long gxTpr_Sessions { get; set; }

}
