// Stand-in for the generator runtime's utilities (namespace GeneXus.Utils): string, number and date
// helpers in the forms this project calls, and the context's local formats (day/month/year dates).
using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string RTrim( string s)
      {
         return (s ?? "").TrimEnd();
      }

      public static string LTrim( string s)
      {
         return (s ?? "").TrimStart();
      }

      public static string Trim( string s)
      {
         return (s ?? "").Trim();
      }

      public static int StrCmp( string a, string b)
      {
         return string.CompareOrdinal(RTrim(a), RTrim(b));
      }

      public static int Len( string s)
      {
         return (s ?? "").Length;
      }

      public static string Lower( string s)
      {
         return (s ?? "").ToLowerInvariant();
      }

      public static string Str( decimal value, int length, int decimals)
      {
         return NToC(value, length, decimals, ".", "");
      }

      public static string NToC( decimal value, int length, int decimals, string point, string thousands)
      {
         return Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture).Replace(".", point).PadLeft(length);
      }

      public static string LTrimStr( decimal value, int length, int decimals)
      {
         return LTrim(NToC(value, length, decimals, ".", ""));
      }

      public static string PadL( string s, int length, string fill)
      {
         return (s ?? "").PadLeft(length, fill[0]);
      }

      public static string Substring( string s, int start, int length)
      {
         s = s ?? "";
         if ( start < 1 || start > s.Length )
            return "";
         return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string point)
      {
         decimal value;
         return decimal.TryParse(StringUtil.Trim(s).Replace(point, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
      }
   }

   public static class DateTimeUtil
   {
      public static int Day( DateTime d)
      {
         return d == DateTime.MinValue ? 0 : d.Day;
      }

      public static int Month( DateTime d)
      {
         return d == DateTime.MinValue ? 0 : d.Month;
      }

      public static DateTime ServerNow( IGxContext context, IGxDataStore store)
      {
         // Returns this machine's local time and ignores the context and store, whereas the
         // runtime's ServerNow reads the clock of the database server behind the store.
         return DateTime.Now;
      }

      public static string FormatDateParm( DateTime d)
      {
         return d == DateTime.MinValue ? "" : d.ToString("yyyyMMdd");
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e)
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   public class LocalUtil
   {
      static readonly string[] dateFormats = { "dd/MM/yyyy", "yyyy-MM-dd", "yyyyMMdd" };

      public string DToC( DateTime d, int format, string separator)
      {
         // The format argument is ignored here, so dates always come out day/month/year; in the
         // runtime it chooses the order of day, month and year.
         return d == DateTime.MinValue ? "" : d.ToString("dd'" + separator + "'MM'" + separator + "'yyyy");
      }

      public DateTime CToD( string s, int format)
      {
         DateTime d;
         return DateTime.TryParseExact(StringUtil.Trim(s), dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
      }

      public DateTime ParseDateParm( string s)
      {
         return CToD(s, 0);
      }

      public decimal CToN( string s, string point, string thousands)
      {
         return NumberUtil.Val(StringUtil.Trim(s).Replace(thousands, ""), point);
      }

      // Pictures such as "ZZZZZZZZZ9": the number right-aligned in the picture's width.
      public string Format( decimal value, string picture)
      {
         return value.ToString("0", CultureInfo.InvariantCulture).PadLeft(picture.Length);
      }
   }
}
