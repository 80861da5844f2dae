/*
 * Carries the exception behind a client's ConnectionError event; handlers must cast EventArgs to
 * it.
 */
using System;

namespace ObjectOrienctedTcp
{
    public class ExceptionEventArgs : EventArgs
    {
        public Exception Exception;
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
