/*
 * Implements that contract on top of an NLog Logger, with a public on/off switch per level that is
 * checked before any work is done. Plain Info, Warn, Error and Fatal messages pass through
 * LogMessage, which repeats Warn, Error and Fatal at Debug level. Exception overloads join the
 * caller's message with every chained exception message. Warn, Error and Fatal write that joined
 * text at their own level and also send it, with the stack traces, to Debug. Trace and Debug put
 * the message and the stack traces into a single entry at their own level, and Info writes the
 * joined text with no stack traces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NLog;
using NLog.Config;

namespace Dorvenix.Log
{
    public class LogService : ILogger
    {
        /// <summary>
        /// Receives every entry this class writes; it is set once by the constructor.
        /// </summary>
        private readonly Logger _logger;

        /// <summary>
        /// Uses the NLog logger named "LogService" and leaves the current NLog configuration
        /// unchanged.
        /// </summary>
        public LogService()
            : this(LogManager.GetLogger("LogService"))
        {
        }

        public LogService(Logger logger, string configFileName = null)
        {
            // Assigning LogManager.Configuration replaces the configuration for the whole process,
            // so every NLog logger is affected, not only this one.
            if (!String.IsNullOrEmpty(configFileName))
                LogManager.Configuration = new XmlLoggingConfiguration(configFileName, true);

            // All switches start on, so filtering is left to the NLog rules until a caller turns a
            // level off.
            _logger = logger;
            IsTraceEnabled = true;
            IsDebugEnabled = true;
            IsInfoEnabled = true;
            IsWarnEnabled = true;
            IsErrorEnabled = true;
            IsFatalEnabled = true;
        }

        /// <summary>
        /// These switches act before NLog's own level rules, so a level switched off here is
        /// dropped even if NLog would write it.
        /// </summary>
        public bool IsTraceEnabled { get; set; }

        public bool IsDebugEnabled { get; set; }

        public bool IsInfoEnabled { get; set; }

        public bool IsWarnEnabled { get; set; }

        public bool IsErrorEnabled { get; set; }

        public bool IsFatalEnabled { get; set; }

        public void Trace(string message)
        {
            if (!IsTraceEnabled)
                return;

            // Trace and Debug call NLog directly instead of going through LogMessage, so their
            // entries are never repeated.
            _logger.Log(LogLevel.Trace, message);
        }

        public void Trace(Exception ex, string message = null)
        {
            if (!IsTraceEnabled)
                return;

            string errorMessage = GetFullErrorMessage(ex, message);
            string stackTrace = GetFullStackTrace(ex);

            // Layout is the joined message, a blank line, then the stack traces, all in one Trace
            // entry.
            Trace(string.Format("{0}\r\n\r\n{1}\r\n", errorMessage, stackTrace));
        }

        public void Debug(string message)
        {
            if (!IsDebugEnabled)
                return;

            _logger.Log(LogLevel.Debug, message);
        }

        public void Debug(Exception ex, string message = null)
        {
            if (!IsDebugEnabled)
                return;

            string errorMessage = GetFullErrorMessage(ex, message);
            string stackTrace = GetFullStackTrace(ex);

            Debug(string.Format("{0}\r\n\r\n{1}\r\n", errorMessage, stackTrace));
        }

        public void Info(string message)
        {
            if (!IsInfoEnabled)
                return;

            LogMessage(message, LogLevel.Info);
        }

        public void Info(Exception ex, string message = null)
        {
            if (!IsInfoEnabled)
                return;

            // Info is the only exception overload that writes no stack trace anywhere.
            LogException(ex, message, LogLevel.Info);
        }

        public void Warn(string message)
        {
            if (!IsWarnEnabled)
                return;

            LogMessage(message, LogLevel.Warn);
        }

        public void Warn(Exception ex, string message = null)
        {
            if (!IsWarnEnabled)
                return;

            // Warn, Error and Fatal share this path, so each produces two entries: one at its own
            // level and one at Debug.
            LogExceptionWithStack(ex, message, LogLevel.Warn);
        }

        public void Error(string message)
        {
            if (!IsErrorEnabled)
                return;

            LogMessage(message, LogLevel.Error);
        }

        public void Error(Exception ex, string message = null)
        {
            if (!IsErrorEnabled)
                return;

            LogExceptionWithStack(ex, message, LogLevel.Error);
        }

        public void Fatal(string message)
        {
            if (!IsFatalEnabled)
                return;

            LogMessage(message, LogLevel.Fatal);
        }

        public void Fatal(Exception ex, string message = null)
        {
            if (!IsFatalEnabled)
                return;

            LogExceptionWithStack(ex, message, LogLevel.Fatal);
        }

        private void LogMessage(string message, LogLevel logLevel)
        {
            _logger.Log(logLevel, message);
            // NLog levels compare by ordinal, so only Warn, Error and Fatal pass this test. The
            // Debug copy is dropped when IsDebugEnabled is false.
            if (logLevel > LogLevel.Info)
            {
                Debug(message);
            }
        }

        private void LogException(Exception ex, string message, LogLevel logLevel)
        {
            string errorMessage = GetFullErrorMessage(ex, message);
            _logger.Log(logLevel, errorMessage);
        }
        
        private void LogExceptionWithStack(Exception ex, string message, LogLevel logLevel)
        {
            string errorMessage = GetFullErrorMessage(ex, message);
            _logger.Log(logLevel, errorMessage);

            // Log the stack trace or other details to the debug log, but not marked as error
            string fullStackTrace = GetFullStackTrace(ex);
            // Debug applies its own switch, so the stack traces vanish when IsDebugEnabled is
            // false, while the entry above is still written.
            Debug(string.Format("{0}\r\n\r\n{1}\r\n", errorMessage, fullStackTrace));
        }

        /// <summary>
        /// Expects a non-null ex, because ex.Message is read with no check. For example, message
        /// "Save failed", ex.Message "Write error" and an inner "Disk full" give "Save failed.
        /// Write error. Disk full".
        /// </summary>
        protected static string GetFullErrorMessage(Exception ex, string message)
        {
            var fullErrorMessage = new StringBuilder();

            if (!string.IsNullOrEmpty(message))
                fullErrorMessage.AppendFormat("{0}. ", message);

            fullErrorMessage.Append(ex.Message);

            Exception innerEx = ex.InnerException;
            while (innerEx != null)
            {
                // Adds a period only when one is missing, so an inner message that already ends in
                // "." is not doubled.
                if (!fullErrorMessage.ToString().EndsWith("."))
                    fullErrorMessage.Append(".");

                fullErrorMessage.Append(" ");
                fullErrorMessage.Append(innerEx.Message);

                innerEx = innerEx.InnerException;
            }

            return fullErrorMessage.ToString();
        }

        /// <summary>
        /// Pushing from outer to inner and then popping reverses the chain. For an exception A
        /// wrapping B, B's trace comes first and A's last. A null StackTrace adds only a line
        /// break.
        /// </summary>
        private static string GetFullStackTrace(Exception ex)
        {
            var stackTraces = new Stack<Exception>();
            stackTraces.Push(ex);

            Exception innerEx = ex.InnerException;
            while (innerEx != null)
            {
                stackTraces.Push(innerEx);
                innerEx = innerEx.InnerException;
            }

            var fullStackTrace = new StringBuilder();
            while (stackTraces.Count > 0)
            {
                Exception exToTrace = stackTraces.Pop();
                fullStackTrace.AppendLine(exToTrace.StackTrace);
            }

            return fullStackTrace.ToString();
        }
    }
}
