// Counts the sessions of each day from FROM to TO, given the start time of each logged session.
using System;
using System.Linq;
using GeneXus.Programs.genexussecurity;
using GeneXus.Security.Backend;
using GeneXus.Utils;

// Every argument after FROM and TO is one session start time, parsed with the current culture.
SdtGAMRepository.SessionLogs = args.Skip( 2).Select( DateTime.Parse).ToList( );
new gam_gettotalsessionsbydayproc( ).execute( DateTime.Parse( args[0]), DateTime.Parse( args[1]), out GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> sessions);
foreach ( SdtGAM_GetTotalSessionsByDaySDT_Item item in sessions )
{
   Console.WriteLine( item.gxTpr_Date.ToString( "yyyy-MM-dd") + " " + item.gxTpr_Sessions);
}
