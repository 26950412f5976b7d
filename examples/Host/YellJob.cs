// Job 11, LAN yelling: Host.exe yell SERIAL [SECONDS]. Starts NetworkYelling (address from NETWORKYELLING_ADDRESS,
// set it to 127.0.0.1), yells at once, prints each hit until Enter or SECONDS.
using System;
using System.Threading.Tasks;
using NetworkYelling;
using Yelling = NetworkYelling.NetworkYelling;

namespace Host
{
    internal static class YellJob
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2 || !uint.TryParse(args[1], out var serial))
            {
                Console.Error.WriteLine("usage: Host.exe yell SERIAL [SECONDS]");
                return 2;
            }
            // The serial is a static field, set before the instance is created.
            Yelling.m_serialnumber = serial;
            var yelling = new Yelling();
            if (yelling.Failed)
            {
                Console.Error.WriteLine("yell: could not start on " + Yelling.m_ipAddressString + " port " + (Yelling.m_portBase + Yelling.m_appCode));
                return 1;
            }
            Console.WriteLine("yelling serial " + serial + " to " + Yelling.m_endpoint + " as machine " + Receive.m_myMachineID);
            Yelling.Send();
            // Completes after SECONDS or, without them, once a line is read; ReadLine runs on a
            // pool thread, so the loop below keeps printing meanwhile.
            Task stop = args.Length > 2 ? Task.Delay(int.Parse(args[2]) * 1000) : Task.Run(() => Console.ReadLine());
            bool done;
            int shown = 0;
            do
            {
                // True once stop completes; that last pass still prints the hits that came in
                // before it.
                done = stop.Wait(200);
                // shown carries over between passes, so each hit prints once: with 2 shown and 5
                // in the list, hits 2 to 4 print now.
                lock (Receive.m_hits)
                    for (; shown < Receive.m_hits.Count; shown++)
                        Console.WriteLine("hit: " + Receive.m_hits[shown].MachineName + " machine " + Receive.m_hits[shown].MachineIDString + " at " + Receive.m_hits[shown].When);
            } while (!done);
            Yelling.Stop();
            return 0;
        }
    }
}
