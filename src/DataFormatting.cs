/*
 * Formats a composite string with the current culture without letting a bad template escape as a
 * FormatException. The exception is logged instead, and a fallback text is built.
 */
using System;
using System.Reflection;
using log4net;
using System.Globalization;

namespace ALTEVEL.Data
{
    public static class DataFormatting
    {
        public static string SafeFormat(this string formattedMessage, params object[] args)
        {
            string message = string.Empty;

            try
            {
                message = string.Format(CultureInfo.CurrentCulture, formattedMessage, args);
            }
            catch (FormatException fe)
            {
                Log.Error("Format exception (string.SafeFormat)", fe);

                // The fallback keeps the raw template and appends each argument after a comma, so
                // "{1} items" with argument 5 gives "{1} items, 5".
                message = string.Format(CultureInfo.CurrentCulture, "{0}", formattedMessage);

                foreach (object arg in args)
                {
                    message = string.Format(CultureInfo.CurrentCulture, "{0}, {1}", message, arg);
                }
            }

            return message;
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);        
    }
}
