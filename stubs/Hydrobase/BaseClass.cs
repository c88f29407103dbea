// Stand-in for the outside Hydrobase library's error handler, which is not in this code base:
// writes the exception to standard error.
using System;

namespace Hydrobase
{
    public class BaseClass
    {
        public static void errorhandling(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }
}
