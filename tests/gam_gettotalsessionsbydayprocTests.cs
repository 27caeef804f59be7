/*
 * Each test replaces the static SessionLogs shared with the repository stub, then runs the
 * procedure and checks either the per-day rows it returns or, for a submitted run, when the logs
 * get read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs.genexussecurity;
using GeneXus.Security.Backend;
using GeneXus.Utils;
using Xunit;

public class gam_gettotalsessionsbydayprocTests
{
   [Fact]
   public void CountsTheSessionsOfEachDay( )
   {
      // Both Dec 1 sessions count although FROM is 15:30, so FROM's time of day is ignored; the
      // Dec 3 midnight session shows TO's day is included, and the Nov 30 one falls outside.
      SdtGAMRepository.SessionLogs = new[] { new DateTime( 2026, 12, 1, 9, 0, 0), new DateTime( 2026, 12, 1, 23, 59, 0), new DateTime( 2026, 12, 3), new DateTime( 2026, 11, 30, 23, 59, 0) };
      new gam_gettotalsessionsbydayproc( ).execute( new DateTime( 2026, 12, 1, 15, 30, 0), new DateTime( 2026, 12, 3), out GXBaseCollection<SdtGAM_GetTotalSessionsByDaySDT_Item> sessions);
      Assert.Equal( new[] { (new DateTime( 2026, 12, 1), 2L), (new DateTime( 2026, 12, 2), 0L), (new DateTime( 2026, 12, 3), 1L) }, sessions.Select( item => (item.gxTpr_Date, item.gxTpr_Sessions)));
   }

   [Fact]
   public void ToBeforeFromGivesNoDays( )
   {
      // A TO before FROM yields no rows, not an error.
      Assert.Empty( new gam_gettotalsessionsbydayproc( new GxContext( )).executeUdp( new DateTime( 2026, 12, 2), new DateTime( 2026, 12, 1)));
   }

   [Fact]
   public void SubmitReturnsAtOnceAndCountsOnAnotherThread( )
   {
      ManualResetEventSlim released = new ManualResetEventSlim( );
      ManualResetEventSlim read = new ManualResetEventSlim( );
      // Nothing is read until enumeration starts, which then blocks until released, so when the
      // logs are read can be observed and held back.
      IEnumerable<DateTime> Logs( )
      {
         released.Wait( TimeSpan.FromSeconds( 10));
         read.Set( );
         yield break;
      }
      SdtGAMRepository.SessionLogs = Logs( );
      new gam_gettotalsessionsbydayproc( ).executeSubmit( new DateTime( 2026, 12, 1), new DateTime( 2026, 12, 1), out _);
      // Submit must have returned without enumerating the logs; that happens on a pool thread once
      // released.
      Assert.False( read.IsSet);
      released.Set( );
      Assert.True( read.Wait( TimeSpan.FromSeconds( 10)));
   }

}
