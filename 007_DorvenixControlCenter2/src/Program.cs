/*
 * Turns the command-line arguments into a CommandLineOption and a file name, then runs MainForm
 * with them on an STA thread after setting visual styles and a handler for UI-thread exceptions. A
 * single argument is a file to load. Two arguments need a switch (/o, /f, /p or /r, in either
 * case) followed by the file name. Any other count, or an unknown switch, leaves the option None
 * and the file name empty.
 */
using System;
using System.Windows.Forms;

using Dorvenix.Log;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// Represents the command line options we support.
    /// </summary>
    public enum CommandLineOption
    {
        None,
        LoadVccFile,
        UpdateSC1Firmware,
        UpdateSpeedPuckFirmware,
        UpdateProStartFirmware
    }

    /// <summary>
    /// The Program class is the main entry point for the Dorvenix Control Center application.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The handler is attached before Application.Run, so exceptions thrown on the UI
            // thread while the form runs reach it.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(new ApplicationExceptionHandler().OnThreadException);

            CommandLineOption option = CommandLineOption.None;
            string filename = string.Empty;
            switch (args.Length)
            {
                case 1:
                    option = CommandLineOption.LoadVccFile;
                    filename = args[0];
                    break;

                case 2:
                    switch (args[0])
                    {
                        case "/o":
                        case "/O":
                            option = CommandLineOption.LoadVccFile;
                            filename = args[1];
                            break;

                        case "/f":
                        case "/F":
                            option = CommandLineOption.UpdateSC1Firmware;
                            filename = args[1];
                            break;

                        case "/p":
                        case "/P":
                            option = CommandLineOption.UpdateSpeedPuckFirmware;
                            filename = args[1];
                            break;

                        case "/r":
                        case "/R":
                            option = CommandLineOption.UpdateProStartFirmware;
                            filename = args[1];
                            break;
                    }
                    break;
            }

            Application.Run(new MainForm(option, filename));
        }
    }
}
