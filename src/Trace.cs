using System;

namespace SelvatroToCivil3DIEPlugin
{
    /// <summary>
    /// Trace output of the wrappers.
    /// </summary>
    public static class Trace
    {
        public static void Message(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }
    }
}
