// Stands in for the GeneXus runtime: the web session of the signed-in user.
namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get( string key ) ;
   }

   /// <summary>
   /// Sign-in is the web pages' part and is not here: a procedure run directly has no user
   /// signed in, so every key of its session reads empty.
   /// </summary>
   public class GxSession : IGxSession
   {
      public string Get( string key )
      {
         return "";
      }
   }
}
