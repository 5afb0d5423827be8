using System;
using DhtWmcRes;

namespace LocalizeTest
{
    /// <summary>
    /// Prints every string resource name with its value, under the culture named by the first
    /// argument or, with no argument, under the current UI culture.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            LocalizedStringSource source = LocalizedStringSource.DefaultSource;
            string[] names = source.StringResourceNames;
            string[] values;
            try
            {
                values = source.GetLocalizedStringResourceValues(args.Length > 0 ? args[0] : null);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            for (int i = 0; i < names.Length; i++)
            {
                Console.WriteLine(names[i] + " = " + values[i]);
            }
            return 0;
        }
    }
}
