using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms and the static settings of the plug-ins are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Pump
    {
        /// <summary>Handles the thread's window messages until done() or the time runs out.</summary>
        public static bool Until(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public static string NewFolder()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
