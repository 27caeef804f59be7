/*
 * Builds a list with one item per calendar day in a date range, each holding that day's
 * session-log count from the GAM repository. execute stores the bounds, calls initialize to reset
 * the working fields, then runs executePrivate. executePrivate walks the days from From to To,
 * narrows a shared filter to a one-day window, and asks the repository for the count. executeUdp
 * returns the filled collection directly, and executeSubmit runs the same work on a fresh instance
 * through Submit. cleanup closes connections only when the instance created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.Backend;
public class gam_gettotalsessionsbydayproc : GXProcedure
{
   private int AV15i ;
   private DateTime AV10From ;
   private DateTime AV11To ;
   private DateTime AV12Date ;
   private GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> aP2_Sessions ;
   private GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> AV9Sessions ;
   private GeneXus.Programs.genexussecurity.SdtGAMSessionLogsCountFilter AV8GAMSessionLogsCountFilter ;
   private SdtGAM_GetTotalSessionsByDaySDT_Item AV14SessionsItem ;

   public gam_gettotalsessionsbydayproc( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      IsMain = true;
      context.SetDefaultTheme("GAMDesignSystem", true);
   }

   public gam_gettotalsessionsbydayproc( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( DateTime aP0_From ,
                        DateTime aP1_To ,
                        out GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> aP2_Sessions )
   {
      this.AV10From = aP0_From;
      this.AV11To = aP1_To;
      this.AV9Sessions = new GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item>( context, "Item", "GAMExample") ;
      initialize();
      executePrivate();
      // The collection handed back is the one created in initialize, since that call replaced the
      // one assigned before it, and executePrivate filled it.
      aP2_Sessions=this.AV9Sessions;
   }

   public GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> executeUdp( DateTime aP0_From ,
                                                                             DateTime aP1_To )
   {
      execute(aP0_From, aP1_To, out aP2_Sessions);
      return AV9Sessions ;
   }

   public void executeSubmit( DateTime aP0_From ,
                              DateTime aP1_To ,
                              out GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> aP2_Sessions )
   {
      gam_gettotalsessionsbydayproc objgam_gettotalsessionsbydayproc;
      objgam_gettotalsessionsbydayproc = new gam_gettotalsessionsbydayproc();
      objgam_gettotalsessionsbydayproc.AV10From = aP0_From;
      objgam_gettotalsessionsbydayproc.AV11To = aP1_To;
      objgam_gettotalsessionsbydayproc.AV9Sessions = new GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item>( context, "Item", "GAMExample") ;
      objgam_gettotalsessionsbydayproc.context.SetSubmitInitialConfig(context);
      objgam_gettotalsessionsbydayproc.initialize();
      Submit( executePrivateCatch,objgam_gettotalsessionsbydayproc);
      aP2_Sessions=this.AV9Sessions;
   }

   void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((gam_gettotalsessionsbydayproc)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         // The exception is logged and then rethrown, so the failure still reaches the caller.
         GXUtil.SaveToEventLog("GeneXus 18 U2 - Trunk", e);
         throw ;
      }
   }

   void executePrivate( )
   {
      // Dropping the time makes every window start at midnight.
      AV12Date = DateTimeUtil.ResetTime( AV10From ) ;
      AV15i = 1 ;
      // The loop is inclusive of both ends: From at day 1 10:00 and To at day 3 08:00 give a DDiff
      // of 2, so 3 iterations. If To falls before From, the bound is at most 0 and no items are
      // added.
      while ( AV15i <= DateTimeUtil.DDiff( DateTimeUtil.ResetTime( AV11To), DateTimeUtil.ResetTime( AV10From)) + 1 )
      {
         // The same filter object is reused on every pass, and only its two dates are overwritten.
         AV8GAMSessionLogsCountFilter.gxTpr_Datefrom = DateTimeUtil.ResetTime( AV12Date);
         // The window runs from this day's midnight to the next day's midnight.
         AV8GAMSessionLogsCountFilter.gxTpr_Dateto = DateTimeUtil.ResetTime( DateTimeUtil.DAdd( AV12Date, 1));
         AV14SessionsItem = new SdtGAM_GetTotalSessionsByDaySDT_Item(context);
         AV14SessionsItem.gxTpr_Date = AV12Date;
         AV14SessionsItem.gxTpr_Sessions = new GeneXus.Programs.genexussecurity.SdtGAMRepository(context).getsessionlogscount(AV8GAMSessionLogsCountFilter);
         AV9Sessions.Add(AV14SessionsItem, 0);
         AV12Date = DateTimeUtil.DAdd( AV12Date, 1);
         AV15i = AV15i+1;
      }
      cleanup();
   }

   public override void cleanup( )
   {
      CloseOpenCursors();
      // IsMain is true only after the parameterless constructor, which made its own context.
      if ( IsMain )
      {
         context.CloseConnections();
      }
      ExitApp();
   }

   protected void CloseOpenCursors( )
   {
   }

   public override void initialize( )
   {
      AV9Sessions = new GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item>( context, "Item", "GAMExample");
      AV12Date = DateTime.MinValue;
      // The filter must exist before executePrivate writes its dates.
      AV8GAMSessionLogsCountFilter = new GeneXus.Programs.genexussecurity.SdtGAMSessionLogsCountFilter(context);
      AV14SessionsItem = new SdtGAM_GetTotalSessionsByDaySDT_Item(context);
      context.Gx_err = 0;
   }

}
