using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace NetworkYelling
{
    class Hit
    {
        public String MachineName;
        public String MachineIDString;
        public System.ValueType When;
        public Hit(String machineName,
                   String machineIDString,
                   System.ValueType when)
        {
            MachineName = machineName;
            MachineIDString = machineIDString;
            When = when;
        }
    }

    class Receive
    {
        public static UdpClient m_udpClient;
        public static List<Hit> m_hits = new List<Hit>();
        public static Thread m_thread;
        public static uint m_mySerialNumber;
        public static int m_myMachineID;

        /*
         * Read the yells on our socket and record a hit for each one that carries
         * our serial number and comes from another machine (our own yells come
         * back to us). Ends when the socket is closed.
         */
        static public void Listen()
        {
            IPEndPoint from = null;
            Match m = null;
            try
            {
                while (true)
                {
                    m = Regex.Match(Encoding.ASCII.GetString(m_udpClient.Receive(ref from)),
                                    "^NetworkYelling:serial=(\\d+); machineName=([^;]*); machineID=(-?\\d+);");
                    if (m.Success && m.Groups[1].Value == m_mySerialNumber.ToString() &&
                        m.Groups[3].Value != m_myMachineID.ToString())
                    {
                        lock (m_hits)
                            m_hits.Add(new Hit(m.Groups[2].Value, m.Groups[3].Value, DateTime.Now));
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        static public int GetMyMachineID()
        {
            NetworkInterface[] nics = null;
            NetworkInterface nic = null;
            System.Net.NetworkInformation.PhysicalAddress physicalAddress = null;
            byte[] bytes = null;
            int result = 0;

            /*
             * Iterate over the list of network interfaces and find the IDs that
             * correspond to any active network adapters. Combine all the bytes
             * together to create a single integer by multiplying each byte by
             * a power of 256 and adding them all together.
             */
            nics = NetworkInterface.GetAllNetworkInterfaces();
            for (int n = 0; n < nics.Length; n++)
            {
                nic = nics[n];
                if (nic.OperationalStatus != OperationalStatus.Up)
                    continue;

                physicalAddress = nic.GetPhysicalAddress();
                    
                bytes = physicalAddress.GetAddressBytes();
                for (int i = 0; i < bytes.Length; i++)
                {
                    result = result + bytes[i] * (int)Math.Pow(256, i % 4);
                }
            }
            return result;
        }

    }

    public class NetworkYelling
    {
        public static UdpClient m_udpclient;
        public int m_port;
        public static IPEndPoint m_endpoint;
        public static IPAddress m_ipaddress;
        public static uint m_serialnumber;
        public bool Failed;

        /*
         * These functions are used to send and receive network notifications
         * between machines running Activate applications.
         */
        public static System.Timers.Timer m_timerYell;

        public NetworkYelling()
        {
            /*
             * Bind our sockets, start listening and start the yell timer. The
             * NETWORKYELLING_ADDRESS environment variable replaces the address.
             */
            try
            {
                m_ipAddressString = Environment.GetEnvironmentVariable("NETWORKYELLING_ADDRESS") ?? m_ipAddressString;
                m_ipaddress = IPAddress.Parse(m_ipAddressString);
                m_port = m_portBase + m_appCode;
                m_endpoint = new IPEndPoint(m_ipaddress, m_port);
                m_udpclient = new UdpClient();
                bool multicast = (m_ipaddress.GetAddressBytes()[0] & 0xF0) == 0xE0;
                Receive.m_udpClient = new UdpClient(new IPEndPoint(multicast ? IPAddress.Any : m_ipaddress, m_port));
                if (multicast)
                    Receive.m_udpClient.JoinMulticastGroup(m_ipaddress);
                Receive.m_mySerialNumber = m_serialnumber;
                Receive.m_myMachineID = Receive.GetMyMachineID();
                Receive.m_thread = new Thread(Receive.Listen);
                Receive.m_thread.IsBackground = true;
                Receive.m_thread.Start();
                m_timerYell = new System.Timers.Timer(m_yellInterval);
                m_timerYell.Elapsed += YellEvent;
                m_timerYell.Start();
            }
            catch (Exception)
            {
                Failed = true;
                Stop();
            }
        }

        /*
         * Stop yelling and listening.
         */
        public static void Stop()
        {
            m_timerYell?.Dispose();
            m_udpclient?.Close();
            Receive.m_udpClient?.Close();
            Receive.m_thread?.Join();
        }

        /*
         * Called when the application timer expires. We send out a yell and also
         *  adjust our timing based on our doubling schedule.
         */
        public static void YellEvent(object obj, ElapsedEventArgs e)
        {
            /*
             * If we have reached our limit, don't ajust our time. We will just keep
             * yelling at the same time interval.
             */
            m_yellInterval = m_yellInterval * 2;
            if (m_yellInterval > m_maxYellInterval)
            {
                m_yellInterval = m_maxYellInterval;
            }

            m_timerYell.Interval = m_yellInterval;

            Send();
        }
        /*
        * Return the name of the machine the application is running on.
        */
        public static String GetMyMachineName()
        {
            return System.Environment.MachineName;
        }
        public static String GetMyName()
        {
            return Environment.UserName;
        }
        /*
        * Send a yell. Note that this uses our UDP socket that is already
        * bound to the UDP endpoint. DotNet UdpClient is not your classic
        * UDP piece. It uses a TCP-like syntax so we can not "connect" and
        * then send. We have to target our packets or they won't go out
        * the wire.
        */
        public static void Send()
        {
            Byte[] sendBytes = null;
            String machineName = null;
            String message = null;

            machineName = System.Environment.MachineName;
            message = "NetworkYelling:" +
                   "serial=" +
                   m_serialnumber +
                   "; machineName=" +
                   machineName +
                   "; machineID=" +
                   Receive.GetMyMachineID() +
                   "; fullSerial=" +
                   m_serialnumber +
                   "; userName=" +
                   Environment.UserName +
                   ";";

            sendBytes = Encoding.ASCII.GetBytes(message);
            m_udpclient.Send(sendBytes, sendBytes.Length, m_endpoint);
        }
        public static string m_ipAddressString = "230.0.0.0";
        public static int m_portBase = 8887;
        public static int m_appCode = 1;
        public static int m_yellInterval = 1000000;
        public static int m_maxYellInterval = 86400000; /* Max once per day */
    }
}
