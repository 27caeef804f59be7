// Stand-in for the GeneXus runtime: only the members that this project calls.
// This procedure opens no data store, theme or connection, so the members for those do nothing.
using System;
using System.Collections.Generic;
using System.Threading;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      void SetDefaultTheme( string theme, bool isDefault );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      public short Gx_err { get; set; }

      public void SetDefaultTheme( string theme, bool isDefault )
      {
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
      }

      public void CloseConnections( )
      {
      }

   }

}

namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      public static void LoadDataStores( GeneXus.Application.IGxContext context )
      {
      }

   }

}

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected GeneXus.Application.IGxContext context ;
      protected bool IsMain ;

      public abstract void initialize( );

      public abstract void cleanup( );

      // Leaves the process running: a submitted copy is a main one too.
      protected void ExitApp( )
      {
      }

      protected void Submit( WaitCallback method ,
                             object state )
      {
         ThreadPool.QueueUserWorkItem( method, state);
      }

   }

}

namespace GeneXus.Utils
{
   public class GXBaseCollection<T> : List<T>
   {
      public GXBaseCollection( GeneXus.Application.IGxContext context ,
                               string type ,
                               string ns )
      {
      }

      // The procedure passes index 0: the item goes at the end.
      public void Add( T item ,
                       int idx )
      {
         Add( item);
      }

   }

   public static class DateTimeUtil
   {
      public static DateTime ResetTime( DateTime dt )
      {
         return dt.Date ;
      }

      public static DateTime DAdd( DateTime dt ,
                                   int days )
      {
         return dt.AddDays( days) ;
      }

      // Whole days from the second date to the first.
      public static int DDiff( DateTime dt1 ,
                               DateTime dt2 )
      {
         return (dt1 - dt2).Days ;
      }

   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source ,
                                         Exception e )
      {
         Console.Error.WriteLine( source + ": " + e);
      }

   }

}
