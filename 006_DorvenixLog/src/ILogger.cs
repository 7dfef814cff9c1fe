/*
 * Declares a logging contract with six severity levels. Each level has a plain-message overload
 * and an exception overload whose extra message is optional and defaults to null.
 */
using System;

namespace Dorvenix.Log
{
    public interface ILogger
    {
        void Trace(string message);
        void Trace(Exception ex, string message = null);
        void Debug(string message);
        void Debug(Exception ex, string message = null);
        void Info(string message);
        void Info(Exception ex, string message = null);
        void Warn(string message);
        void Warn(Exception ex, string message = null);
        void Error(string message);
        void Error(Exception ex, string message = null);
        void Fatal(string message);
        void Fatal(Exception ex, string message = null);
    }
}
