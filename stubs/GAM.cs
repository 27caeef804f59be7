// Stand-in for GAM, the GeneXus Access Manager: a plain repository whose session logs are kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using GeneXus.Application;

namespace GeneXus.Programs.genexussecurity;
public class SdtGAMSessionLogsCountFilter
{
   public SdtGAMSessionLogsCountFilter( IGxContext context )
   {
   }

   public DateTime gxTpr_Datefrom { get; set; }

   public DateTime gxTpr_Dateto { get; set; }

}

public class SdtGAMRepository
{
   // The start time of each logged session.
   public static IEnumerable<DateTime> SessionLogs = new List<DateTime>( );

   public SdtGAMRepository( IGxContext context )
   {
   }

   public int getsessionlogscount( SdtGAMSessionLogsCountFilter filter )
   {
      return SessionLogs.Count( start => start >= filter.gxTpr_Datefrom && start < filter.gxTpr_Dateto) ;
   }

}
