using System;
using System.Linq;
using Busylight;

namespace Demo
{
    /// <summary>
    /// Does the calling program's part: plugs in stand-in lights and drives them through CLowerBLSdk.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Arguments: how many lights to plug in, then color codes.
        /// </summary>
        public static void Main(string[] args)
        {
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.ConsoleTraceListener());
            for (int i = 0; i < int.Parse(args[0]); i++)
            {
                SDK.AttachedDevices.Add(new BusylightDevice());
            }
            CWrapLowerBLSdk.CLowerBLSdk sdk = new CWrapLowerBLSdk.CLowerBLSdk();
            sdk.WlBlInit();
            Console.WriteLine("connected: " + sdk.WlIsBlConnect());
            foreach (string code in args.Skip(1))
            {
                sdk.WlLightOn(int.Parse(code));
                Console.WriteLine(code + ": " + Colors());
            }
            sdk.WlLightOff();
            Console.WriteLine("off: " + Colors());
            sdk.WlBlUnInit();
        }

        /// <summary>
        /// The attached lights' colors, space-separated.
        /// </summary>
        private static string Colors()
        {
            return string.Join(" ", SDK.AttachedDevices.Select(d => d.Color));
        }
    }
}
