/*
 * Three shared static string-to-integer dictionaries, each null until assigned.
 */
using System.Collections.Generic;

class LookupTables
{
    internal static Dictionary<string, int> FirstLookup;
    internal static Dictionary<string, int> SecondLookup;
    internal static Dictionary<string, int> ThirdLookup;
}
