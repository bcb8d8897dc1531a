using System;
using System.Collections.Generic;
using GeneXus.Application;
namespace GeneXus.Programs {
   /// <summary>
   /// Domain CActPrio: a task's priority and its text.
   /// </summary>
   public class gxdomaincactprio
   {
      private static Dictionary<short, string> domain = new Dictionary<short, string>();

      static gxdomaincactprio( )
      {
         domain[1] = "Alta";
         domain[2] = "Media";
         domain[3] = "Baja";
      }

      /// <summary>
      /// The text of a priority, or "" for a value outside the domain.
      /// </summary>
      public static string getDescription( IGxContext context ,
                                           short key )
      {
         string value;
         return (domain.TryGetValue( key, out value) ? value : "");
      }
   }

}
