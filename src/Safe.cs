/*
 * Parses text to float or int, logging the stack trace and returning 0 when the text has the wrong
 * format. Only FormatException is caught, so null input still throws.
 */
using System;

namespace MeshManip
{
    class Safe
    {
        public static float ParseSingle(string s)
        {
			try {
	            return float.Parse(s);
			}
			catch (System.FormatException e)
			{
				Console.WriteLine("Exception - StackTrace: {0}", e.StackTrace);
				return 0f;
			}
        }

        public static int ParseInt32(string s)
        {
			try {
	            return int.Parse(s);
			}
			catch (System.FormatException e)
			{
				Console.WriteLine("Exception - StackTrace: {0}", e.StackTrace);
				return 0;
			}
        }
    }
}
