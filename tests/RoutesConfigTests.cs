/*
 * The tests drive SelectAndReadRadioControl by finding its child controls by name, and they drive
 * XcmpController against Stubs radios that each have their own loopback address. The route tests
 * write a table file that the route program from Support.UseRouteStandIn reads and edits, then
 * check the file's lines. The XCMP tests check what the radio recorded: hex lines received, GOB
 * resets, shutdowns and the active start vector. The controllers are singletons, so each test
 * disconnects or closes radios in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garlevik;
using Garlevik.Controller;
using Garlevik.Route;
using Garlevik.Xcmp.Messages;
using RoutesConfig.Controller;
using RoutesConfig.View.Controls;
using Stubs;
using Xunit;

namespace Tests
{
    public class RoutesConfigTests
    {
        /// <summary>
        /// Only LocalIPAddress is set; tests that need more call GetCurrentRadioInfo on the result
        /// first.
        /// </summary>
        static RadioInfo At(string ip)
        {
            RadioInfo radio = new RadioInfo();
            radio.LocalIPAddress = IPAddress.Parse(ip);
            return radio;
        }

        /// <summary>
        /// Searching all children finds nested controls; Single throws if the name is missing or
        /// occurs twice.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A user's click: the box toggles, then its Click handler runs.
        /// </summary>
        static void Click(CheckBox box)
        {
            // OnClick is protected, so reflection is needed. Setting Checked directly raises
            // CheckedChanged but not Click.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Reads radio 0x0902 from the stand-in on 127.0.9.2 and shows the control in a form. Once
        /// its radio detection has ended (WMI is absent: an empty list, Refresh enabled again), the
        /// radio is selected and the panel awaited.
        /// </summary>
        static SelectAndReadRadioControl ShowWithRadio(Form form)
        {
            Radio stand = Support.StartRadio("127.0.9.2");
            RadioInfo radio;
            try
            {
                radio = RadioInfoController.Instance.GetRadioInfo(IPAddress.Parse("127.0.9.2"), 127, 127);
            }
            finally
            {
                // The radio is stopped even when the read throws.
                stand.Stop();
            }
            // Nothing here observes the callback, so an empty one is passed.
            SelectAndReadRadioControl control = new SelectAndReadRadioControl(c => { });
            form.Controls.Add(control);
            // The control is shown in a real window; Wait below pumps its messages so its updates
            // can run.
            form.Show();
            CustomButtom refresh = Find<CustomButtom>(control, "btnRefresh");
            ListBox list = Find<RadiosControl>(control, "radiosControl1").Controls.OfType<ListBox>().Single();
            // Wait's result is ignored here; the assert on the next line is what fails on a
            // timeout.
            Support.Wait(() => refresh.Enabled);
            Assert.True(refresh.Enabled);
            Assert.Empty(list.Items);

            // Detection found no radios, so the radio read above is added to the list by hand.
            // Selecting it loads the panel.
            list.Items.Add(radio);
            list.SelectedIndex = 0;
            Label id = Find<Label>(control, "lblRadioIDvalue");
            // The ID label turning non-empty marks the panel as loaded; on a timeout, the caller's
            // label asserts fail.
            Support.Wait(() => id.Text != string.Empty);
            return control;
        }

        [Fact]
        public void SelectedRadioShowsItsDataTicksItsRoutesAndTheBoxesAddAndRemoveThem()
        {
            string table = Support.UseRouteStandIn();
            // Turning the cache off makes each route check read the file as it was just written.
            Route.Instance.UseCache = false;
            // CAI network 12, the control's default (only table entries here): CAI+1 and the group
            // route through the radio, CAI+2 through another gateway.
            File.WriteAllText(table, "13.0.0.0 255.0.0.0 127.0.9.2 1\n225.0.0.0 255.0.0.0 127.0.9.2 1\n14.0.0.0 255.0.0.0 127.0.9.5 1\n");
            using (Form form = new Form())
            {
                SelectAndReadRadioControl control = ShowWithRadio(form);
                try
                {
                    Assert.Equal(new[] { "2306", "SN0902", "127.0.9.2" },
                        new[] { "lblRadioIDvalue", "lblRadioSerialValue", "lblRadioIPvalue" }.Select(n => Find<Label>(control, n).Text));
                    Assert.Equal(new[] { false, true, false, true },
                        new[] { "cbCAI", "cbCAI1", "cbCAI2", "cbCAIGroup" }.Select(n => Find<CheckBox>(control, n).Checked));

                    CheckBox cai = Find<CheckBox>(control, "cbCAI");
                    Click(cai);
                    Assert.Contains("12.0.0.0 255.0.0.0 127.0.9.2 1", File.ReadAllLines(table));
                    Click(cai);
                    Assert.DoesNotContain(File.ReadAllLines(table), l => l.StartsWith("12.0.0.0 "));
                    // Three lines remain, so the clicks added and removed only that one line.
                    Assert.Equal(3, File.ReadAllLines(table).Length);
                }
                finally
                {
                    // CloseRadios runs even if an assert fails, so the next test starts with no
                    // radio open.
                    control.CloseRadios();
                }
            }
        }

        [Fact]
        public void InvalidCaiNetworkTurnsTheBoxRedAndClearsThePanel()
        {
            string table = Support.UseRouteStandIn();
            Route.Instance.UseCache = false;
            File.WriteAllText(table, "13.0.0.0 255.0.0.0 127.0.9.2 1\n");
            using (Form form = new Form())
            {
                SelectAndReadRadioControl control = ShowWithRadio(form);
                try
                {
                    CheckBox cai1 = Find<CheckBox>(control, "cbCAI1");
                    Assert.True(cai1.Checked);
                    TextBox network = Find<TextBox>(control, "tbCAINetwork");
                    // 127 is outside 1-126.
                    network.Text = "127";
                    // An invalid network marks both the box and its label red, unchecks CAI+1,
                    // disables the routes panel and clears the radio data.
                    Assert.Equal(Color.Red, network.ForeColor);
                    Assert.Equal(Color.Red, Find<Label>(control, "lblCAINetwork").ForeColor);
                    Assert.False(cai1.Checked);
                    Assert.False(Find<Panel>(control, "pRoutes").Enabled);
                    Assert.Equal(string.Empty, Find<Label>(control, "lblRadioIDvalue").Text);

                    // 126 is valid: its route can be added, but 127 (loopback) and 128 cannot.
                    network.Text = "126";
                    // A valid network reloads the panel; the ID label filling again shows this.
                    Assert.True(Support.Wait(() => Find<Label>(control, "lblRadioIDvalue").Text != string.Empty));
                    Assert.Equal(new[] { true, false, false, true },
                        new[] { "cbCAI", "cbCAI1", "cbCAI2", "cbCAIGroup" }.Select(n => Find<CheckBox>(control, n).Enabled));
                    Click(Find<CheckBox>(control, "cbCAI"));
                    Assert.Contains("126.0.0.0 255.0.0.0 127.0.9.2 1", File.ReadAllLines(table));
                    network.Text = "12";
                    Assert.True(Support.Wait(() => Find<Label>(control, "lblRadioIDvalue").Text != string.Empty));
                    Assert.True(cai1.Enabled && cai1.Checked && Find<CheckBox>(control, "cbCAI2").Enabled);
                }
                finally
                {
                    control.CloseRadios();
                }
            }
        }

        /// <summary>
        /// Each hex line is a 16-byte data record of zeros at address i*16. For example, i = 2
        /// gives ":10002000", then 32 zeros, then "F0".
        /// </summary>
        [Fact]
        public void FlashWaitsForConfirmationThenSendsEveryHexLineAndResetsTheGob()
        {
            Radio stand = Support.StartRadio("127.0.9.3", "--app", "thirdparty");
            string hex = Path.GetTempFileName();
            // 25 lines go out as 10, 10 and 5.
            string[] lines = Enumerable.Range(0, 25).Select(i => string.Format(":10{0:X4}00{1}F0", i * 16, new string('0', 32))).ToArray();
            File.WriteAllLines(hex, lines);
            // The queue records statuses in the order the callback reports them, for the sequence
            // check below.
            ConcurrentQueue<Status> statuses = new ConcurrentQueue<Status>();
            try
            {
                // Cancelled at the confirmation: nothing reaches the radio.
                Assert.Throws<Exception>(() => XcmpController.Instance.Flash(At("127.0.9.3"), hex, AppType.ThirdPart, s =>
                {
                    if (s == Status.FlashingRadio) XcmpController.Instance.FlashContinue(false);
                }));
                // The pause lets any late hex line arrive before the radio is checked for none.
                Thread.Sleep(200);
                Assert.Empty(stand.HexLines);

                // The image type matches the running application, so flashing starts at once.
                XcmpController.Instance.Flash(At("127.0.9.3"), hex, AppType.ThirdPart, s =>
                {
                    statuses.Enqueue(s);
                    if (s == Status.FlashingRadio) XcmpController.Instance.FlashContinue(true);
                });
                // A GOB reset is the last step the radio sees, so waiting for it waits for the
                // whole flash.
                Support.Wait(() => stand.GobResets == 1);
                Assert.Equal(lines, stand.HexLines);
                // There is one SendingHEXFile for each of the three batches.
                Assert.Equal(new[] { Status.DoesNotNeedSettingBeginAddress, Status.FlashingRadio, Status.SendingHEXFile,
                    Status.SendingHEXFile, Status.SendingHEXFile, Status.EndFlashingRadio }, statuses.ToArray());
                Assert.Equal(1, stand.GobResets);
            }
            finally
            {
                // Disconnect runs even on failure, so the shared controller starts the next test
                // disconnected.
                XcmpController.Instance.Disconnect();
                stand.Stop();
                File.Delete(hex);
            }
        }

        [Fact]
        public void UpdateBeginAddressSetsTheOtherStartVectorAndResetsTheGob()
        {
            // Radio firmware 1.6.11, the last that resets only the GOB.
            Radio stand = Support.StartRadio("127.0.9.4", "--app", "thirdparty", "--radio-fw", "R01.06.11");
            try
            {
                RadioInfo radio = At("127.0.9.4");
                // GetCurrentRadioInfo fills the RadioInfo that UpdateBeginAddress is then given.
                XcmpController.Instance.GetCurrentRadioInfo(radio);
                XcmpController.Instance.UpdateBeginAddress(StartVectorAddress.TpaBase, radio, s => { });
                Support.Wait(() => stand.GobResets == 1);
                // The radio runs the third-party app, and the begin address moves to the OSE start
                // vector.
                Assert.Equal(StartVectorAddress.OseBase, stand.ActiveApp);
                Assert.Equal(1, stand.GobResets);
                // No shutdown means this firmware takes the reset-only path, unlike the next test.
                Assert.Equal(0, stand.Shutdowns);
            }
            finally
            {
                XcmpController.Instance.Disconnect();
                stand.Stop();
            }
        }

        [Fact]
        public void ForceBootModeStartsTheBootloaderAndShutsDownANewerRadio()
        {
            // Radio firmware above 1.6.11 is shut down instead of resetting the GOB.
            Radio stand = Support.StartRadio("127.0.9.5", "--app", "thirdparty", "--radio-fw", "R01.07.00");
            try
            {
                RadioInfo radio = At("127.0.9.5");
                XcmpController.Instance.GetCurrentRadioInfo(radio);
                // ForceBootMode is given a RadioInfo filled with the newer firmware version.
                XcmpController.Instance.ForceBootMode(GobFunction.ForceBootMode, radio, s => { });
                Support.Wait(() => stand.Shutdowns == 1);
                // The radio now starts at the GOB bootloader and is shut down instead of having
                // its GOB reset.
                Assert.Equal(StartVectorAddress.GobBootLoader, stand.ActiveApp);
                Assert.Equal(1, stand.Shutdowns);
                Assert.Equal(0, stand.GobResets);
            }
            finally
            {
                XcmpController.Instance.Disconnect();
                stand.Stop();
            }
        }
    }
}
