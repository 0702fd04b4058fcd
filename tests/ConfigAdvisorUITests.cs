using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.View;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.View.Controls;
using Garlevik;
using Garlevik.Route;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Screens and controllers of the configuration advisor, behind the licence check (which the
    /// stand-in always refuses). The PC side is 127.0.8.2, the local radio 127.0.8.1 and the field
    /// radios 127.0.6.x on CAI network 127 (radio 0x0605 is 127.0.6.5); ports are this file's own.
    /// </summary>
    static class Advisor
    {
        public const string Pc = "127.0.8.2", LocalRadio = "127.0.8.1";
        public const int ArsPort = 46005, TmsPort = 46007, LrrpPort = 46001, DdmsPort = 46000, PnPort = 46444;

        /// <summary>
        /// CAI networks 127 and this file's ports, in memory; nothing connected, no radios.
        /// </summary>
        public static void Reset()
        {
            RadioController.Instance.DisconnectAll();
            SettingsController s = SettingsController.Instance;
            s.CaiNetwork = s.CaiGroupNetwork = 127;
            s.ArsPort = ArsPort;
            s.TmsPort = TmsPort;
            s.LrrpPort = LrrpPort;
            s.DdmsPort = DdmsPort;
            s.PNPort = PnPort;
        }

        /// <summary>
        /// A control station whose PC side is Pc, as discovery on the USB interface would give it.
        /// </summary>
        public static void ControlStation(RadioInfo local)
        {
            Reset();
            local.PeripheralIPAddress = IPAddress.Parse(Pc);
            Assert.True(RadioController.Instance.SetControlStationForSettingsScreen(local));
            RadioController.Instance.SetSystemConfiguration(SystemConfig.CONTROL_STATION);
        }

        public static void ControlStation()
        {
            RadioInfo local = new RadioInfo(0x0801, 127, 127, "local");
            local.LocalIPAddress = IPAddress.Parse(LocalRadio);
            ControlStation(local);
        }

        /// <summary>
        /// The route the reachability and location checks look for: CAI network 127 through the
        /// local radio, in the route stand-in's table.
        /// </summary>
        public static void RouteThroughLocalRadio()
        {
            Support.UseRouteStandIn();
            Route.Instance.UseCache = false;
            Route.Instance.AddRouteToSystem(new RadioRoute { ip1 = "127.0.0.0", mask = "255.0.0.0", ip2 = LocalRadio, metric = "1" }, false);
        }

        public static FieldRadio Radio(string ip, params string[] pairs)
        {
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "ars-port", ArsPort.ToString() }, { "tms-port", TmsPort.ToString() }, { "lrrp-port", LrrpPort.ToString() }, { "pc", Pc }
            };
            for (int i = 0; i < pairs.Length; i += 2)
            {
                options[pairs[i]] = pairs[i + 1];
            }
            return new FieldRadio(IPAddress.Parse(ip), options);
        }

        /// <summary>
        /// A screen with its window handle, so the events it posts to itself arrive in Wait.
        /// </summary>
        public static T Screen<T>() where T : Control, new()
        {
            T screen = new T();
            IntPtr handle = screen.Handle;
            return screen;
        }

        /// <summary>
        /// Runs the UI thread's events until done, for at most ms milliseconds.
        /// </summary>
        public static bool Wait(Func<bool> done, int ms = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
            return done();
        }

        /// <summary>
        /// Calls a screen's handler as its button would.
        /// </summary>
        public static void Click(object screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
        }

        public static ListView List(Control screen)
        {
            return Controls(screen).OfType<ListView>().First();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in Controls(c))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// The radio IDs a screen's radio list shows.
        /// </summary>
        public static string[] Shown(Control screen)
        {
            return List(screen).Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text != "FAKE").Select(i => i.Text).ToArray();
        }

        public static void Select(Control screen, int radioId)
        {
            List(screen).Items.Cast<ListViewItem>().First(i => i.Text == radioId.ToString()).Selected = true;
        }

        public static RadioAdvisor Remote(int radioId)
        {
            return RadioController.Instance.StoreRemote.First(r => r.Radio.ID == radioId);
        }
    }

    public class ConfigAdvisorUITests
    {
        [Fact]
        public void StartShowsTheSplashThenTheLicenceRefusesAndLoadStillBuildsEveryScreen()
        {
            List<Exception> errors = new List<Exception>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            string refused = null;
            System.Windows.Forms.Timer closeBox = new System.Windows.Forms.Timer { Interval = 100 };
            closeBox.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Authorization Failed").ToArray())
                {
                    refused = box.Text;
                    box.Close();
                }
            };
            FrmMain main = new FrmMain();
            Form splash = (Form)typeof(FrmMain).GetField("splash", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            try
            {
                Assert.True(Advisor.Wait(() => splash.Visible), "splash shown");
                closeBox.Start();
                Application.Run(main);
            }
            finally
            {
                closeBox.Stop();
                Application.ThreadException -= onError;
                splash.BeginInvoke(new Action(splash.Close));
            }

            Assert.Equal("Authorization Failed", refused);
            Assert.Empty(errors);
            foreach (string screen in new[] { "_arsControl", "_ddmsControl", "_pnControl", "_reachabilityControl", "_sendTextMsgControl", "_receiveTextMsgControl", "_requestLocationControl", "_sideButtonsConnectPlus" })
            {
                Assert.NotNull(typeof(FrmMain).GetField(screen, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main));
            }
        }

        [Fact]
        public void SettingsAreSavedAndLoadedBack()
        {
            Type settingsType = typeof(SettingsController).Assembly.GetType("ConfigAdvisorUI.Properties.Settings");
            ApplicationSettingsBase stored = (ApplicationSettingsBase)settingsType.GetProperty("Default").GetValue(null);
            SettingsController s = SettingsController.Instance;
            try
            {
                // Save keeps its own ranges (CAI network 1-126), so these values pass it.
                s.CaiNetwork = 100;
                s.CaiGroupNetwork = 230;
                s.PingTimeout = 21;
                s.TmsTimeout = 22;
                s.LrrpTimeout = 23;
                s.DdmsIP = "127.0.8.30";
                s.XRCPort = 46555;
                s.PNPort = 46556;
                s.TmsPort = 46557;
                Assert.True(s.Save());

                // The next start: the stored values read again, into a new controller.
                stored.Reload();
                SettingsController next = (SettingsController)Activator.CreateInstance(typeof(SettingsController), true);
                Assert.Equal(new object[] { (byte)100, (byte)230, 21, 22, 23, "127.0.8.30", 46555, 46556, 46557 },
                    new object[] { next.CaiNetwork, next.CaiGroupNetwork, next.PingTimeout, next.TmsTimeout, next.LrrpTimeout, next.DdmsIP, next.XRCPort, next.PNPort, next.TmsPort });

                // A network outside Save's ranges is refused, and stays in memory only.
                s.CaiNetwork = 127;
                Assert.False(s.Save());
                stored.Reload();
                Assert.Equal((byte)100, ((SettingsController)Activator.CreateInstance(typeof(SettingsController), true)).CaiNetwork);
            }
            finally
            {
                stored.Reset();
                Advisor.Reset();
            }
        }

        [Fact]
        public void RadiosAddedByHandAppearAndAreRemoved()
        {
            Advisor.ControlStation();
            CheckReachabilityControl screen = Advisor.Screen<CheckReachabilityControl>();
            RadiosControl radios = Advisor.Controls(screen).OfType<RadiosControl>().Single();
            radios.ShowDeleteItem = true;
            TextBox add = Advisor.Controls(radios).OfType<TextBox>().Single();

            // Blanks are skipped, and so is 0, which is no radio ID; a repeated radio is listed once.
            add.Text = "1541,,0,1543,1541";
            Advisor.Click(radios, "btnAdd_Click");
            Assert.Equal(new[] { "1541", "1543" }, Advisor.Shown(screen));
            Assert.Equal(IPAddress.Parse("127.0.6.5"), Advisor.Remote(1541).Radio.CaiIPAddress);

            Advisor.Select(screen, 1543);
            Advisor.Click(radios, "pbDeleteItem_Click");
            Assert.Equal(new[] { "1541" }, Advisor.Shown(screen));
            Assert.Equal(new[] { 1541 }, RadioController.Instance.StoreRemote.Select(r => r.Radio.ID).ToArray());
            Advisor.Reset();
        }
    }
}
