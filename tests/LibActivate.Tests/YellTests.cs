/*
 * Runs a NetworkYelling instance on the loopback address with serial 1234, then checks which
 * received yells count as hits and how the yell interval backs off. The serial, the hit list and
 * the timer are static and shared with the receiver, so the constructor clears the hits under
 * their lock and Dispose stops the statics.
 */
using System;
using System.Threading;
using NetworkYelling;
using Xunit;
using Yelling = NetworkYelling.NetworkYelling;

namespace LibActivate.Tests
{
    public class YellTests : IDisposable
    {
        private readonly Yelling yelling;

        public YellTests()
        {
            Environment.SetEnvironmentVariable("NETWORKYELLING_ADDRESS", "127.0.0.1");
            Yelling.m_serialnumber = 1234;
            lock (Receive.m_hits)
                Receive.m_hits.Clear();
            yelling = new Yelling();
        }

        public void Dispose() => Yelling.Stop();

        [Fact]
        public void YellWithOurSerialFromAnotherMachineIsAHit_OtherSerialIsNot()
        {
            Assert.False(yelling.Failed);
            // Shifting our machine ID makes our own yells look as if they came from another
            // machine; only the one carrying our serial should be recorded.
            Receive.m_myMachineID = Receive.GetMyMachineID() + 1;
            Yelling.m_serialnumber = 99;
            Yelling.Send();
            Yelling.m_serialnumber = 1234;
            Yelling.Send();
            // Waits up to five seconds for the first hit, then a further 200 ms so that a second,
            // unwanted hit would have time to arrive.
            for (int i = 0; i < 50 && Receive.m_hits.Count == 0; i++)
                Thread.Sleep(100);
            Thread.Sleep(200);
            lock (Receive.m_hits)
            {
                Hit hit = Assert.Single(Receive.m_hits);
                Assert.Equal(Environment.MachineName, hit.MachineName);
                Assert.Equal(Receive.GetMyMachineID().ToString(), hit.MachineIDString);
            }
        }

        [Fact]
        public void OwnYellIsNotAHit_YellEventDoublesIntervalUpToMax()
        {
            Yelling.m_yellInterval = 1000;
            // Each tick doubles both the stored interval and the timer's; starting one below the
            // maximum, the doubled value is capped at the maximum.
            Yelling.YellEvent(null, null);
            Assert.Equal(2000, Yelling.m_yellInterval);
            Assert.Equal(2000, Yelling.m_timerYell.Interval);
            Yelling.m_yellInterval = Yelling.m_maxYellInterval - 1;
            Yelling.YellEvent(null, null);
            Assert.Equal(Yelling.m_maxYellInterval, Yelling.m_yellInterval);
            Thread.Sleep(300);
            Assert.Empty(Receive.m_hits);
        }
    }
}
