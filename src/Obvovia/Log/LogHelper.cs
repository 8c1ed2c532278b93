/*
 * Writes exceptions as trace errors, prefixed with the full name of the type given at
 * construction, and rethrows them only on request.
 */
using System;
using System.Diagnostics;

namespace Obvovia.Log
{
    public class LogHelper
    {
        private string _typeName = string.Empty;

        public LogHelper(Type type)
        {
            _typeName = type.FullName;
        }

        public void Log(Exception ex)
        {
            Log(ex, false);
        }

        public void Log(Exception ex, bool throwException)
        {
            Trace.TraceError("{0}: {1}", _typeName, ex);
            if (throwException)
                throw ex;
        }
    }
}
