using System;
using System.Globalization;

namespace Tests
{
    static class Culture
    {
        // Runs body with the given culture as the current one, "" keeping the machine's own.
        internal static void Run(string name, Action body)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            if (name != "")
                CultureInfo.CurrentCulture = new CultureInfo(name);
            try
            {
                body();
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
