using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Converters
{
    /// <summary>
    /// Formats how long ago a time was, relative to the current UTC time. The value must be a
    /// DateTimeOffset or the cast throws.
    /// </summary>
    public class LastAccessTimeToStringConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets the format string to be applied if file was accessed less than a minute ago.
        /// </summary>
        public string SecondsFormatString { get; set; }

        /// <summary>
        /// Gets or sets the format string to be applied if file was accessed less the hour ago.
        /// </summary>
        public string MinutesFormatString { get; set; }

        /// <summary>
        /// Gets or sets the format string to be applied if file was accessed less than two hours ago.
        /// </summary>
        public string OneHourFormatString { get; set; }

        /// <summary>
        /// Gets or sets the format string to be applied if file was accessed more than two hours ago.
        /// </summary>
        public string HoursFormatString { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTimeOffset accessTime = ((DateTimeOffset)value);
            DateTimeOffset current = DateTimeOffset.UtcNow;
            string result;

            if (current.Subtract(accessTime).TotalSeconds < 60 * 60 * 24)
            {
                // Whole hours, truncated. 150 minutes gives 2 and uses HoursFormatString; 90
                // minutes gives 1 and uses OneHourFormatString.
                int elapsedTime = (int)(current.Subtract(accessTime).TotalSeconds / 3600);
                if (elapsedTime == 0)
                {
                    elapsedTime = (int)(current.Subtract(accessTime).TotalSeconds / 60) % 60;
                    // Anything under two whole minutes counts as seconds. 119 seconds gives 1 and
                    // uses SecondsFormatString; 45 minutes gives 45 for MinutesFormatString.
                    if (elapsedTime <= 1)
                    {
                        result = SecondsFormatString;
                    }
                    else
                    {
                        result = string.Format(MinutesFormatString, elapsedTime);
                    }
                }
                else if (elapsedTime == 1)
                {
                    result = OneHourFormatString;
                }
                else
                {
                    result = string.Format(HoursFormatString, elapsedTime);
                }
            }
            else
            {
                // Older than 24 hours shows weekday, month and day, formatted with the current
                // thread culture rather than the culture argument.
                result = accessTime.ToString("dddd, MMM d");
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
