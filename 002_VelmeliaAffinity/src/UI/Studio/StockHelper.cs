/*
 * Adds referral query parameters to a URL string: utm_source, set to either a placeholder token or
 * the application's internal name, then utm_medium=referral.
 */
using System.Text;

namespace Velmelia.Affinity.UI.Studio
{
    public static class StockHelper
    {
        public static string AddAttribution(string input, bool withToken)
        {
            // Input that already has utm_source comes back unchanged, so repeated calls add
            // nothing.
            if (input.Contains("utm_source"))
            {
                return input;
            }

            StringBuilder builder = new StringBuilder(input);

            // For example "a?b=1" gets "&" and "a" gets "?".
            if (input.Contains("?"))
            {
                builder.Append('&');
            }
            else
            {
                builder.Append('?');
            }

            if (withToken)
            {
                builder.Append("utm_source=$$__APPNAME__$$");
            }
            else
            {
                builder.Append("utm_source=");
                // Only spaces are percent-encoded; other characters in the name are copied as they
                // are.
                builder.Append(Application.Current.InternalName.Replace(" ", "%20"));
            }

            builder.Append("&utm_medium=referral");

            return builder.ToString();
        }
    }
}
