// Stand-in for the GeneXus .NET runtime (no registry serves it): the utilities, collection and
// message list that this project's files call.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Utils
{
   public static class NumberUtil
   {
      /// <summary>The number that the text holds, 0 when it holds none.</summary>
      public static decimal Val( string text, string decimalPoint )
      {
         return decimal.TryParse(text.Trim().Replace(decimalPoint, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value) ? value : 0;
      }
   }

   public static class StringUtil
   {
      /// <summary>The value with the decimals asked, right-aligned to the length.</summary>
      public static string Str( decimal value, int length, int decimals )
      {
         return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime ResetTime( DateTime value ) => value.Date;

      public static DateTime TAdd( DateTime value, int seconds ) => value.AddSeconds(seconds);

      public static DateTime Today( IGxContext context ) => DateTime.Today;

      /// <summary>The clock of the data store's database server.</summary>
      public static DateTime ServerNow( IGxContext context, string dataStore )
      {
         using ( Npgsql.NpgsqlCommand cmd = ((GxDataStore)context.GetDataStore(dataStore)).Command("SELECT LOCALTIMESTAMP") )
         {
            return (DateTime)cmd.ExecuteScalar();
         }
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
      /// <summary>Index 0, the only one called, appends.</summary>
      public void Add( T item, int index )
      {
         Add(item);
      }
   }

   /// <summary>Writes each message to the console.</summary>
   public class MessageList
   {
      public void addItem( string text )
      {
         Console.WriteLine(text);
      }
   }
}
