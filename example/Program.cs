/*
 * Reads a board from the file named by the single argument, fills registration info from three of
 * its properties, plugs the board into a new DS1005Platform and registers it, then works through
 * IPmDS1005Platform as a script would. Each script call runs inside Print, so an exception becomes
 * one output line and the next call still runs. The reads of MemoryInfo and BoardDetails are the
 * only script calls made outside Print.
 */
using System;
using System.IO;
using Stubs;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects;

namespace Example
{
    /// <summary>
    /// Plays the host's part: creates the platform "SampleDS1005", plugs in the stand-in board read from
    /// the file named on the command line, registers it, and then uses it as a script does, through
    /// IPmDS1005Platform from its own thread.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument naming an existing file is required; otherwise the exit code is
            // 1 and no platform is created.
            if (args.Length != 1 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("No board file: " + string.Join(" ", args));
                return 1;
            }

            BoardDevice board = BoardDevice.Load(args[0]);
            // A missing property reads as null, which Convert.ToString turns into an empty string
            // and Convert.ToInt32 into 0; a PortAddress that the file held as non-numeric text
            // throws FormatException here, outside Print, and ends the run.
            var info = new PlatformRegisterInfo
            {
                SerialNumber = Convert.ToString(Read(board, "SerialNumber")),
                BoardName = Convert.ToString(Read(board, "BoardName")),
                PortAddress = Convert.ToInt32(Read(board, "PortAddress")),
            };
            var platform = new DS1005Platform { Name = "SampleDS1005", UniqueName = "SampleDS1005" };
            platform.Plug(board, info);
            ((IPlatformRegister)platform).Register(info);

            IPmDS1005Platform script = platform;
            Print("Connect", () => { script.Connect(); return "done"; });
            Print("ConnectionState", () => script.ConnectionState);
            Print("ConnectionType", () => script.ConnectionType);
            Print("NetClient", () => script.NetClient);
            // Fetched once and outside Print, so an exception from this getter is not caught; the
            // lambdas below all read the kept object.
            IPmDS1005MemoryInfo memory = script.MemoryInfo;
            Print("FlashEPROMSize", () => memory.FlashEPROMSize);
            Print("GlobalRAMSize", () => memory.GlobalRAMSize);
            Print("L2CacheSize", () => memory.L2CacheSize);
            IPmDS1005BoardDetails details = script.BoardDetails;
            Print("ProcessorTemperature", () => details.ProcessorTemperature);
            Print("ProcessorFrequency", () => details.ProcessorFrequency);
            Print("BusFrequency", () => details.BusFrequency);
            Print("PortAddress", () => details.PortAddress);
            Print("SerialNumber", () => details.SerialNumber);
            Print("ProcessorType", () => details.ProcessorType);
            Print("BoardVersion", () => details.BoardVersion);
            Print("ProcessorState", () => details.ProcessorState);
            Print("Disconnect", () => { script.Disconnect(); return "done"; });
            Print("ConnectionState", () => script.ConnectionState);
            // Returns 0 even when some lines printed an error.
            return 0;
        }

        /// <summary>
        /// The found or not-found result is dropped, so a name that the board lacks gives null.
        /// </summary>
        private static object Read(BoardDevice board, string name)
        {
            object value;
            board.GetProperty(name, out value);
            return value;
        }

        /// <summary>
        /// Prints one line: the value, or the error that the platform threw to the script.
        /// </summary>
        private static void Print(string name, Func<object> read)
        {
            try
            {
                Console.WriteLine(name + ": " + read());
            }
            catch (Exception ex)
            {
                Console.WriteLine(name + ": error: " + ex.Message);
            }
        }
    }
}
