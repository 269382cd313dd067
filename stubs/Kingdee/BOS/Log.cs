// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using Kingdee.BOS;

namespace Kingdee.BOS.Log
{
    /// <summary>
    /// The platform's log: this stand-in writes each entry as one line to standard output.
    /// </summary>
    public static class LoggerWithContext
    {
        public static void Info(Context ctx, string title, string message)
        {
            Console.WriteLine("INFO [" + title + "] " + message);
        }
    }
}
