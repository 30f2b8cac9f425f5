/*
 * A binding converter that shortens text to at most Length characters, starting at StartIndex. It
 * adds an ellipsis only when the full Length fits inside the text. Text no longer than Length,
 * null text and empty text are returned unchanged. ConvertBack returns the value unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Studio
{
   public class SubstringConverter : IValueConverter
   {
      public int StartIndex { get; set; }

      public int Length { get; set; }

      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         string text = value as string;
         if (string.IsNullOrEmpty(text))
            return text;

         if (text.Length <= Length)
            return text;

         // With StartIndex 2 and Length 5, the text "abcdef" has 6 characters, fewer than 7, so
         // the result is "cdef". The text "abcdefghij" gives "cdefg…".
         if (text.Length < StartIndex + Length)
            return text.Substring(Math.Min(StartIndex, text.Length));

         // Here StartIndex plus Length is within the text, so Substring does not throw.
         return text.Substring(StartIndex, Length) + "…";
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return value;
      }
   }
}
