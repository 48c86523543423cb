// Stand-in for the generator runtime's procedure base (namespace GeneXus.Procedure). Work queued
// by executeSubmit goes through PropagateCulture, which also counts it, so that the one-request host
// (and the tests) can wait for it before they end, as a running web server would.
using System.Threading;
using GeneXus.Application;
using GeneXus.Encryption;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      public IGxContext context;
      protected bool IsMain;
      static int submitted;
      static readonly object submittedLock = new object();

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
      }

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      protected void exitApplication( )
      {
      }

      protected string Decrypt64( string text, string key)
      {
         return Crypto.Decrypt64(text, key);
      }

      protected WaitCallback PropagateCulture( WaitCallback work)
      {
         System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         lock ( submittedLock ) submitted++;
         return state =>
         {
            try
            {
               Thread.CurrentThread.CurrentCulture = culture;
               work(state);
            }
            finally
            {
               lock ( submittedLock )
               {
                  submitted--;
                  Monitor.PulseAll(submittedLock);
               }
            }
         };
      }

      public static void WaitSubmitted( )
      {
         lock ( submittedLock )
            while ( submitted > 0 )
               Monitor.Wait(submittedLock);
      }
   }
}
