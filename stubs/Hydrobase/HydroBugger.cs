// Stand-in for the outside error reporter HydroBugger, which is not in this code base:
// only the member that the parts call, writing each report to standard error.
using System;

namespace HydroBugger
{
    public class HydroBugger
    {
        public void TakeTheException2(Exception exception, string name, string version)
        {
            Console.Error.WriteLine(name + " " + version + ": " + exception);
        }
    }
}
