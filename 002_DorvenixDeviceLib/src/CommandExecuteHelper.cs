/*
 * Runs one device command as a BackgroundWorker DoWork handler. It checks the sender and argument,
 * opens a connection by the device's serial number, runs the command and stores a
 * CommandExecuteHelperResult in e.Result. Command progress is forwarded through the worker, with
 * the device as user state. Failures are logged and rethrown, so the worker reports them in its
 * completion event. The finally block logs a closing line on every path once the indent has been
 * raised.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Dorvenix.Log;
using Dorvenix.FirmwareLib;
using Debug = System.Diagnostics.Debug;

namespace Dorvenix.DeviceLib
{
    public static class CommandExecuteHelper
    {
        public static void DoExecute(object sender, DoWorkEventArgs e)
        {
            LogService logService = LogServiceFactory.Instance();

            // Both checks throw before Debug.IndentLevel is raised and outside the try, so the
            // finally block's decrement always pairs with an increment.
            BackgroundWorker bw = sender as BackgroundWorker;
            if (bw == null)
            {
                throw new ArgumentException("Sender must be a BackgroundWorker.");
            }

            CommandExecuteHelperArgument argument = e.Argument as CommandExecuteHelperArgument;
            if (argument == null)
            {
                throw new ArgumentException("DoWorkEventArgs argument is not the correct type.", "e");
            }

            Debug.IndentLevel++;

            logService.Trace($"Start to execute command {argument.CommandType}...");
            logService.Info($"Start to execute command {argument.CommandType}...");
            Record record = null;
            try
            {
                ConnectedDevice device = argument.ConnectedDevice;
                using (var connection = ConnectionFactory.GetConnection(device.SerialNo))
                {
                    connection.Open();

                    logService.Trace($"Connection to device {device.SerialNo} opened successfully");
                    logService.Info($"Connection to device {device.SerialNo} opened successfully");

                    using (Command command = connection.GetCommand(argument.CommandType))
                    {
                        // ReportProgress throws InvalidOperationException when the worker does not
                        // report progress, hence the check. The device is passed as userState.
                        command.ProgressChanged +=
                            (obj, ea) =>
                            {
                                if (bw.WorkerReportsProgress)
                                {
                                    bw.ReportProgress(ea.ProgressPercentage, argument.ConnectedDevice);
                                }
                            };

                        command.Parameters = argument.Parameters;

                        logService.Trace($"Command object with type { argument.CommandType } created successfully");

                        // DoesCommandReturnRecord picks the call. For no-result commands, record
                        // stays null; it feeds the closing message below.
                        if (argument.DoesCommandReturnRecord)
                        {
                            record = command.ExecuteRecord();
                        }
                        else
                        {
                            command.ExecuteNoResult();
                        }
                    }
                }

                // Built only after both using blocks have disposed the command and connection, so
                // e.Result is set only when execution did not throw.
                var commandExecuteResult = new CommandExecuteHelperResult(device, record, argument.Parameters);
                e.Result = commandExecuteResult;
            }
            catch(Exception ex)
            {
                logService.Trace($"Execution of command {argument.CommandType} was failed. {ex.Message}");
                logService.Info($"Execution of command {argument.CommandType} was failed. {ex.Message}");
                throw;
            }
            finally
            {
                Debug.IndentLevel--;
                // Example: a record-returning command that gave null logs "finished with errors,
                // result record is null".
                string executionMessage = !argument.DoesCommandReturnRecord ?
                    "successfully" :
                    record != null ? "successfully with valid result record" : "with errors, result record is null";
                logService.Trace($"Execution of command {argument.CommandType} was finished {executionMessage}");
                logService.Info($"Execution of command {argument.CommandType} was finished {executionMessage}");
            }
        }
    }
}
