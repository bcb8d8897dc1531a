// Stands in for the GeneXus runtime: the base class of the generated procedures.
using System.Globalization;
using System.Threading;
using GeneXus.Application;
namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;

      public abstract void initialize( ) ;

      public abstract void cleanup( ) ;

      /// <summary>
      /// Run from a page, this would end the request. A procedure that is run directly hands
      /// its outputs back to its caller after cleanup, so nothing ends here.
      /// </summary>
      protected void exitApplication( )
      {
      }

      /// <summary>
      /// Runs the callback on the worker thread under the caller's culture.
      /// </summary>
      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         return state => {
            CultureInfo.CurrentCulture = culture;
            callback( state);
         };
      }
   }
}
