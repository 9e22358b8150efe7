/*
 * Offers an Assert that throws ApplicationException with a fixed message whenever its condition is
 * false, in any build.
 */
using System;

namespace WorkstreamPlatform_WebRole
{
    // Supporting class for element assertion
    public static class MyDebug
    {      
        public static void Assert(bool condition)
        {
            if (!condition)
            {
                throw new ApplicationException("Assertion violated");
            }
        }
    }
}
