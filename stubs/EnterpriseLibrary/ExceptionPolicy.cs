// Stand-in for Enterprise Library's ExceptionPolicy (not served by any package registry):
// applies the policy named by the caller. Every policy writes the exception to the trace log;
// "LogOnly Policy" then reports that the exception is handled, "Rethrow Policy" that the caller
// should rethrow. An unknown policy name throws (the caller shows it as an unexpected exception).
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            bool rethrow;
            switch (policyName)
            {
                case "LogOnly Policy":
                    rethrow = false;
                    break;
                case "Rethrow Policy":
                    rethrow = true;
                    break;
                default:
                    throw new ArgumentException("The policy '" + policyName + "' is not defined.", "policyName");
            }
            Trace.TraceError("{0:o} [{1}] {2}", DateTime.Now, policyName, exceptionToHandle);
            Trace.Flush();
            return rethrow;
        }
    }
}
