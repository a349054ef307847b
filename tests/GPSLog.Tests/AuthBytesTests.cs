using System.Linq;
using Xunit;

namespace GPSLog.Tests
{
    public class AuthBytesTests
    {
        [Fact]
        public void EachFlagLandsOnTheBitOfItsEventAndReadsBack()
        {
            DataStructure.ClsAuth auth = new DataStructure.ClsAuth();
            auth.SOS_Enable = true;   // IN1_H 0x4001: byte 0, bit 1
            auth.Install = true;      // INSTALL 0x4050: byte 10, bit 0
            auth.Ignition_On = true;  // IGNITION_ON 0x4090: byte 18, bit 0
            auth.Parking = true;      // STOP 0x4093: byte 18, bit 3
            byte[] expected = new byte[32];
            expected[0] = 0x02;
            expected[10] = 0x01;
            expected[18] = 0x09;

            Assert.Equal(expected, Program.AuthToOBD32Bytes(auth));
            Assert.Equal(expected.Take(16).ToArray(), Program.AuthTo16Bytes(auth));

            DataStructure.ClsAuth back = new DataStructure.ClsAuth();
            Program.BytesToAuth(expected, 0, back);
            Assert.True(back.SOS_Enable && back.Install && back.Ignition_On && back.Parking);
            Assert.Equal(4, back.Flags.Count(flag => flag));

            // The GPRS block at 4128 holds bytes 16..31 and reads back into the upper half only.
            DataStructure.ClsAuth upper = new DataStructure.ClsAuth();
            upper.SOS_Enable = true;
            Program.BytesToAuth(expected.Skip(16).ToArray(), 16, upper);
            Assert.True(upper.SOS_Enable && upper.Ignition_On && upper.Parking && !upper.Install);
        }
    }
}
