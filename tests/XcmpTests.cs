/*
 * RadioInfoController.GetRadioInfo reads a radio's data from a Stubs radio on its own loopback
 * address. The tests check each RadioInfo field, and "Can not be read" wherever the radio lacks a
 * GOB or a version. With nothing listening, the read gives the defaults. Each started radio is
 * stopped in finally.
 */
using System.Net;
using Garlevik;
using Garlevik.Controller;
using Stubs;
using Xunit;

namespace Tests
{
    public class XcmpTests
    {
        [Fact]
        public void GetRadioInfoReadsIdSerialVersionsActiveAppAndType()
        {
            // These options replace StartRadio's defaults for GOB hardware, active app and radio
            // type; the ID, serial and firmware versions stay at the defaults.
            Radio radio = Support.StartRadio("127.0.3.1", "--gob-hw", "H01.02", "--app", "thirdparty", "--type", "portable");
            try
            {
                RadioInfo ri = RadioInfoController.Instance.GetRadioInfo(IPAddress.Parse("127.0.3.1"), 127, 127);
                Assert.Equal(2306, ri.ID);
                Assert.Equal("SN0902", ri.SerialNumber);
                Assert.Equal("R01.06.05", ri.RadioFwVer);
                Assert.Equal("H01.02", ri.GobHWVer);
                Assert.Equal("R02.00.01", ri.GobFWVer);
                Assert.Equal(StartVectorAddress.ThirdParty, ri.GOBActiveApp);
                Assert.Equal(RadioType.PORTABLE, ri.Type);
                Assert.Equal(IPAddress.Parse("127.0.9.2"), ri.CaiIPAddress);
            }
            finally
            {
                radio.Stop();
            }
        }

        [Fact]
        public void RadioWithoutGobOrWithoutVersionsGivesCanNotBeRead()
        {
            // The GOB hardware version is set but there is no GOB, so both GOB versions still read
            // "Can not be read". With no --type option, MOBILE is read.
            Radio radio = Support.StartRadio("127.0.3.2", "--gob", "no", "--gob-hw", "H01.02");
            // This radio is built directly rather than through StartRadio, so it has only an ID
            // and a serial and no firmware versions.
            Radio bare = new Radio(Program.Options(new[] { "--ip", "127.0.3.3", "--id", "7", "--serial", "SN7" }));
            bare.Start();
            try
            {
                RadioInfo ri = RadioInfoController.Instance.GetRadioInfo(IPAddress.Parse("127.0.3.2"), 127, 127);
                Assert.Equal("R01.06.05", ri.RadioFwVer);
                Assert.Equal("Can not be read", ri.GobHWVer);
                Assert.Equal("Can not be read", ri.GobFWVer);
                Assert.Equal(StartVectorAddress.Unknown, ri.GOBActiveApp);
                Assert.Equal(RadioType.MOBILE, ri.Type);

                // A radio that answers no version ends the chain at its firmware.
                ri = RadioInfoController.Instance.GetRadioInfo(IPAddress.Parse("127.0.3.3"), 127, 127);
                // The ID is still read even though the version chain stops.
                Assert.Equal(7, ri.ID);
                Assert.Equal("Can not be read", ri.RadioFwVer);
                Assert.Equal("Can not be read", ri.GobHWVer);
            }
            finally
            {
                radio.Stop();
                bare.Stop();
            }
        }

        [Fact]
        public void SilentAddressLeavesTheDefaults()
        {
            RadioInfo ri = RadioInfoController.Instance.GetRadioInfo(IPAddress.Parse("127.0.3.9"), 127, 127);
            Assert.Equal(0, ri.ID);
            // Unlike the version fields, the serial number has no fallback text and stays null.
            Assert.Null(ri.SerialNumber);
            Assert.Equal("Can not be read", ri.RadioFwVer);
            Assert.Equal(StartVectorAddress.Unknown, ri.GOBActiveApp);
            Assert.Equal(RadioType.UNKNOWN, ri.Type);
        }
    }
}
