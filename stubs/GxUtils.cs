// Stand-in for the GeneXus runtime's utilities, which can't be had here: only what the
// generated procedures call, written from those callers.
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string RTrim( string s )
      {
         return (s ?? "").TrimEnd(' ');
      }

      public static string Trim( string s )
      {
         return (s ?? "").Trim(' ');
      }

      // Compares as character columns do: trailing blanks don't count.
      public static int StrCmp( string s1, string s2 )
      {
         return Math.Sign(string.CompareOrdinal(RTrim(s1), RTrim(s2)));
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( IGxContext context )
      {
         return DateTime.Today;
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   public class GXBaseCollection<T> : List<T>
   {
      public GXBaseCollection( )
      {
      }

      public GXBaseCollection( IGxContext context, string name, string nameSpace )
      {
      }
   }
}
