using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.View;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.View.Controls;
using Garlevik;
using Garlevik.Controller;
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
        public static void Settings()
        {
            // Connections left by an earlier test are dropped first, so the next Connect or
            // CreateConnections starts from none.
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
            // Settings runs first, so a control station always starts with nothing connected and
            // this file's ports.
            Settings();
            local.PeripheralIPAddress = IPAddress.Parse(Pc);
            // The radio has to be accepted as the control station before the system configuration
            // is switched to CONTROL_STATION.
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
        /// After a test: nothing connected, and a control station set, so that radios the
        /// controllers still hear from other tests' stand-ins are only listed.
        /// </summary>
        public static void Reset()
        {
            DetachScreens();
            ControlStation();
        }

        /// <summary>
        /// Screens subscribe to the controllers' events for good; a test's screens are taken off
        /// them, so later stand-ins reach none (their error handlers open message boxes).
        /// </summary>
        static void DetachScreens()
        {
            // Screens subscribe to events of these singletons; an event declared as a field keeps
            // its handlers in a private instance field of a delegate type, which is what the loop
            // below looks for.
            object[] controllers = { ArsUtility.Instance, DdmsUtility.Instance, PresenceNotifierUtility.Instance, TextUtility.Instance, LrrpUtility.Instance, PingController.Instance, RadioController.Instance };
            foreach (object controller in controllers)
            {
                foreach (FieldInfo field in controller.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    Delegate handlers = (Delegate)field.GetValue(controller);
                    // A field with no handlers holds null and gets an empty list; the loop runs
                    // over a snapshot while handlers is rebuilt.
                    foreach (Delegate handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
                    {
                        // Only handlers whose target is a Control go: screens and their child
                        // controls. Handlers on other objects, such as the lambdas tests add and
                        // remove themselves, stay.
                        if (handler.Target is Control)
                        {
                            // Delegate.Remove returns a new delegate, or null once the last
                            // handler is gone.
                            handlers = Delegate.Remove(handlers, handler);
                        }
                    }
                    field.SetValue(controller, handlers);
                }
            }
        }

        /// <summary>
        /// The route the reachability and location checks look for: CAI network 127 through the
        /// local radio, in the route stand-in's table.
        /// </summary>
        public static void RouteThroughLocalRadio()
        {
            Support.UseRouteStandIn();
            Route.Instance.UseCache = false;
            Route.Instance.AddRouteToSystem(new RadioRoute { destination = "127.0.0.0", mask = "255.0.0.0", gateway = LocalRadio, metric = "1" }, false);
        }

        /// <summary>
        /// A screen with its window handle, so the events it posts to itself arrive in Wait.
        /// </summary>
        public static T Screen<T>() where T : Control, new()
        {
            T screen = new T();
            // Reading Handle creates the window handle; the value itself is not used.
            IntPtr handle = screen.Handle;
            return screen;
        }

        /// <summary>
        /// Calls a screen's handler as its button would.
        /// </summary>
        public static void Click(object screen, string handler)
        {
            // The handler is looked up by name among non-public instance methods and called with a
            // null sender; an unknown name gives a null method and a NullReferenceException here.
            screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs act while a timer closes the message boxes it opens (modal, as the screens' error
        /// handlers show them); returns how many were closed.
        /// </summary>
        public static int ClosingBoxes(Action act)
        {
            int closed = 0;
            // A Windows Forms timer ticks on this thread's message loop, which keeps running while
            // a modal box is open, so a tick can close the box act is waiting on.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A snapshot is taken because closing a form changes OpenForms; each form closed
                // counts once.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    closed++;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Stopped even when act throws, so the timer cannot close boxes that later tests
                // open.
                timer.Stop();
            }
            return closed;
        }

        public static ListView List(Control screen)
        {
            // The search is depth-first, each control before its children; First throws if the
            // screen has no ListView.
            return Controls(screen).OfType<ListView>().First();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                // Recursion also yields the children's children, so controls nested in panels are
                // found.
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
            // Rows whose second column reads "FAKE" are left out; the rest give their first
            // column, the radio ID, in the list's order.
            return List(screen).Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text != "FAKE").Select(i => i.Text).ToArray();
        }

        public static void Select(Control screen, int radioId)
        {
            // Selecting the row is how a test picks the radio that the handler it calls next works
            // on; First throws if no row shows that ID.
            List(screen).Items.Cast<ListViewItem>().First(i => i.Text == radioId.ToString()).Selected = true;
        }

        public static RadioAdvisor Remote(int radioId)
        {
            // Looks the radio up in StoreRemote, where AddRadio puts radios, and throws if it is
            // not there.
            return RadioController.Instance.StoreRemote.First(r => r.Radio.ID == radioId);
        }
    }

    public class ConfigAdvisorUITests
    {
        [Fact]
        public void StartShowsTheSplashThenTheLicenceRefusesAndLoadStillBuildsEveryScreen()
        {
            List<Exception> errors = new List<Exception>();
            // Exceptions thrown on the message loop go to this list instead of the default error
            // dialog; the test requires none.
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
            // The splash is a private field, read by reflection because the test checks that it is
            // visible and has to close it at the end.
            Form splash = (Form)typeof(FrmMain).GetField("splash", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            try
            {
                Assert.True(Support.Wait(() => splash.Visible), "splash shown");
                Assert.NotNull(splash.Controls.OfType<PictureBox>().Single().Image);
                // The timer starts only now, because its ticks need the message loop that Run
                // starts.
                closeBox.Start();
                // Run blocks until main is closed, so the test only goes on if the refused licence
                // leads to the main form closing.
                Application.Run(main);
            }
            finally
            {
                closeBox.Stop();
                Application.ThreadException -= onError;
                // Close is posted with BeginInvoke, so it runs on the thread that owns the splash.
                splash.BeginInvoke(new Action(splash.Close));
                Advisor.Reset();
            }

            Assert.Equal("Authorization Failed", refused);
            Assert.Empty(errors);
            // Each screen field must be set even though the licence was refused, so Load has built
            // all eight screens.
            foreach (string screen in new[] { "_arsControl", "_ddmsControl", "_pnControl", "_reachabilityControl", "_sendTextMsgControl", "_receiveTextMsgControl", "_requestLocationControl", "_sideButtonsConnectPlus" })
            {
                Assert.NotNull(typeof(FrmMain).GetField(screen, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main));
            }

            // A licence ready to start closes the splash from the main form's thread during Load;
            // with the framework's cross-thread check on (as under a debugger) that must hold.
            FrmMain next = new FrmMain();
            Form nextSplash = (Form)typeof(FrmMain).GetField("splash", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(next);
            Assert.True(Support.Wait(() => nextSplash.Visible), "splash shown");
            // Creating the handle here makes this thread the form's owner, so the handler called
            // below runs on the main form's own thread.
            IntPtr handle = next.Handle;
            bool crossThreadCheck = Control.CheckForIllegalCrossThreadCalls;
            // The switch is static and affects the whole process: while it is on, using a control
            // from a thread other than its owner throws InvalidOperationException. It is put back
            // in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // The ready-to-start handler is private and takes only EventArgs, so it is invoked
                // by reflection.
                typeof(FrmMain).GetMethod("licensing_OnReadyToStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(next, new object[] { EventArgs.Empty });
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = crossThreadCheck;
                next.Dispose();
            }
            // Waited for rather than asserted at once, because the close may run later, on the
            // splash's own thread.
            Assert.True(Support.Wait(() => !nextSplash.Visible), "splash closed");
        }

        [Fact]
        public void SettingsAreSavedAndLoadedBack()
        {
            Type settingsType = typeof(SettingsController).Assembly.GetType("ConfigAdvisorUI.Properties.Settings");
            // Default is the settings object the advisor stores its values in; Reload and Reset
            // below act on it.
            ApplicationSettingsBase stored = (ApplicationSettingsBase)settingsType.GetProperty("Default").GetValue(null);
            SettingsController s = SettingsController.Instance;
            try
            {
                // Save keeps its own ranges (CAI network 1-126), so these values pass it.
                s.CaiNetwork = 100;
                s.CaiGroupNetwork = 230;
                // Each value is different, so a value read back into the wrong property fails the
                // comparison below.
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
                // The constructor is not public; Activator with nonPublic true builds a new
                // controller, which reads the values that Reload has just taken from storage.
                SettingsController next = (SettingsController)Activator.CreateInstance(typeof(SettingsController), true);
                // The two networks are bytes, so the expected values are cast: Assert.Equal
                // compares the arrays element by element with Equals, and an int 100 does not
                // equal a byte 100.
                Assert.Equal(new object[] { (byte)100, (byte)230, 21, 22, 23, "127.0.8.30", 46555, 46556, 46557 },
                    new object[] { next.CaiNetwork, next.CaiGroupNetwork, next.PingTimeout, next.TmsTimeout, next.LrrpTimeout, next.DdmsIP, next.XRCPort, next.PNPort, next.TmsPort });

                // A network outside Save's ranges is refused, and stays in memory only.
                s.CaiNetwork = 127;
                // 127 is above 126, so Save returns false.
                Assert.False(s.Save());
                stored.Reload();
                // A new controller still reads 100, while the singleton keeps 127 in memory.
                Assert.Equal((byte)100, ((SettingsController)Activator.CreateInstance(typeof(SettingsController), true)).CaiNetwork);
            }
            finally
            {
                // Reset puts the stored values back to their defaults, so later tests and runs do
                // not start with these values.
                stored.Reset();
                Advisor.Reset();
            }
        }

        [Fact]
        public void RadiosAddedByHandAppearAndAreRemoved()
        {
            // Before an environment is chosen, a radio takes the CAI networks of the settings.
            Advisor.Settings();
            // With no environment chosen, AddRadio derives the address from the settings' CAI
            // network, 127.
            RadioController.Instance.SetSystemConfiguration(SystemConfig.NONE);
            RadioController.Instance.AddRadio(new[] { "1541" });
            // 1541 is 0x0605: high byte 6 and low byte 5 give 127.0.6.5.
            Assert.Equal(IPAddress.Parse("127.0.6.5"), Advisor.Remote(1541).Radio.CaiIPAddress);

            Advisor.ControlStation();
            CheckReachabilityControl screen = Advisor.Screen<CheckReachabilityControl>();
            RadiosControl radios = Advisor.Controls(screen).OfType<RadiosControl>().Single();
            radios.ShowDeleteItem = true;
            // The add field is the only TextBox inside RadiosControl; Single throws if there is
            // another.
            TextBox add = Advisor.Controls(radios).OfType<TextBox>().Single();

            // Blanks are skipped, and so is 0, which is no radio ID; a repeated radio is listed once.
            add.Text = "1541,,0,1543,1541";
            Advisor.Click(radios, "btnAdd_Click");
            Assert.Equal(new[] { "1541", "1543" }, Advisor.Shown(screen));
            Assert.Equal(IPAddress.Parse("127.0.6.5"), Advisor.Remote(1541).Radio.CaiIPAddress);
            // Sorted, the radios go by ID.
            List<RadioAdvisor> sorted = new List<RadioAdvisor> { Advisor.Remote(1543), Advisor.Remote(1541) };
            // Sort uses RadioAdvisor's own comparison: given 1543 and then 1541, it gives 1541,
            // 1543.
            sorted.Sort();
            Assert.Equal(new[] { 1541, 1543 }, sorted.Select(r => r.Radio.ID).ToArray());

            Advisor.Select(screen, 1543);
            // Deleting the selected row removes the radio from StoreRemote too, not just from the
            // list.
            Advisor.Click(radios, "pbDeleteItem_Click");
            Assert.Equal(new[] { "1541" }, Advisor.Shown(screen));
            Assert.Equal(new[] { 1541 }, RadioController.Instance.StoreRemote.Select(r => r.Radio.ID).ToArray());

            // Without the add slot the first radio is at index 0, and a click on it counts.
            radios.ShowAddItem = false;
            int clicks = 0;
            radios.OnLvRadiosClick += () => clicks++;
            Advisor.Select(screen, 1541);
            // lvRadios_Click is called with the ListView as sender, as a click on the list calls
            // it; the handler added above counts the event.
            typeof(RadiosControl).GetMethod("lvRadios_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(radios, new object[] { Advisor.List(screen), EventArgs.Empty });
            Assert.Equal(1, clicks);
            Advisor.Reset();
        }
    }

    /// <summary>
    /// A control station with field radios on CAI network 127: ARS, texts, location, reachability.
    /// </summary>
    public class ConfigAdvisorUIFieldTests
    {
        [Fact]
        public void ControlStationStartsArsAndTextAndTheArsScreenListsRegisteringAndAnsweringRadios()
        {
            // The local radio is read over XNL at its address, as the settings screen's list has it.
            Radio localRadio = Support.StartRadio(Advisor.LocalRadio, "--id", "2049", "--serial", "CS0801");
            RadioInfo local;
            try
            {
                local = RadioInfoController.Instance.GetRadioInfo(IPAddress.Parse(Advisor.LocalRadio), 127, 127);
            }
            finally
            {
                localRadio.Stop();
            }
            Assert.Equal(new object[] { 2049, "CS0801" }, new object[] { local.ID, local.SerialNumber });
            // The radio that was read becomes the control station, with Pc as its PC side.
            Advisor.ControlStation(local);
            ArsControl screen = Advisor.Screen<ArsControl>();
            ConcurrentQueue<string> reports = new ConcurrentQueue<string>();
            FieldRadio registering = Support.FieldRadioAt("127.0.6.5", "register", "");
            FieldRadio answering = Support.FieldRadioAt("127.0.6.7", "csbk", "");
            registering.OnReport += reports.Enqueue;
            try
            {
                RadioController.Instance.CreateConnections();
                // The ARS and text services have to be up before the radio registers.
                Assert.True(Support.Wait(() => ArsUtility.Instance.IsConnected && TextUtility.Instance.IsConnected));

                registering.Start();
                Assert.True(Support.Wait(() => Advisor.Shown(screen).Contains("1541")));
                Assert.True(Support.Wait(() => reports.Contains("ARS registration acknowledged by " + Advisor.Pc)));

                // Radios 1542-1544: only 1543 (127.0.6.7) answers.
                answering.Start();
                screen.UpdateRadiosList();
                Advisor.Controls(screen).First(c => c.Name == "txSearchStart").Text = "1542";
                Advisor.Controls(screen).First(c => c.Name == "txSearchEnd").Text = "1544";
                Advisor.Click(screen, "btnSearch_Click");
                Assert.True(Support.Wait(() => Advisor.Shown(screen).Contains("1543")));
                // A pause, so that any further radio would be listed before the exact list is
                // compared.
                Thread.Sleep(500);
                Assert.Equal(new[] { "1541", "1543" }, Advisor.Shown(screen));
                Assert.True(RadioController.Instance.StoreRemoteDiscovery.Single(r => r.Radio.ID == 1543).Csbk);
            }
            finally
            {
                registering.Stop();
                answering.Stop();
                Advisor.Reset();
            }
        }

        [Fact]
        public void IndividualTextIsAckedAndASilentRadioTimesOut()
        {
            Advisor.ControlStation();
            SendIndividualTextMsgControl screen = Advisor.Screen<SendIndividualTextMsgControl>();
            ConcurrentQueue<string> reports = new ConcurrentQueue<string>();
            FieldRadio radio = Support.FieldRadioAt("127.0.6.5", "ack", "");
            radio.OnReport += reports.Enqueue;
            try
            {
                radio.Start();
                TextUtility.Instance.Connect();
                TextUtility.Instance.StartListen();
                RadioController.Instance.AddRadio(new[] { "1541", "1542" });
                screen.UpdateRadiosList();

                Advisor.Select(screen, 1541);
                Advisor.Click(screen, "btnSend_Click");
                Assert.True(Support.Wait(() => Advisor.Remote(1541).IndividualTextMsgStatus == RadioTestStatus.Successfully_Tested));
                Assert.Contains(reports, r => r.StartsWith("TMS text from " + Advisor.Pc) && r.EndsWith("text \"Default individual message.\""));

                // Nothing listens on 127.0.6.6; the wait is cut to a second once the text is out.
                Advisor.Select(screen, 1542);
                Advisor.Click(screen, "btnSend_Click");
                SettingsController.Instance.TmsTimeout = 1;
                Assert.True(Support.Wait(() => Advisor.Remote(1542).IndividualTextMsgStatus == RadioTestStatus.Unsuccessfully_Tested));
            }
            finally
            {
                radio.Stop();
                Advisor.Reset();
            }
        }

        [Fact]
        public void GroupTextGoesToTheGroupAddressAndTextsFromRadiosShowOnTheReceiveScreen()
        {
            Advisor.ControlStation();
            RadioController.Instance.Topology = RepeaterTopology.Conventional;
            SendGroupTextMsgControl group = Advisor.Screen<SendGroupTextMsgControl>();
            ReceiveTextMsgControl receive = Advisor.Screen<ReceiveTextMsgControl>();
            ConcurrentQueue<string> reports = new ConcurrentQueue<string>();
            // Group 1545 on group network 127 is 127.0.6.9.
            FieldRadio member = Support.FieldRadioAt("127.0.6.9");
            // Radio 1541 sends "Hello PC" to the PC as soon as it starts.
            FieldRadio sender = Support.FieldRadioAt("127.0.6.5", "send-text", "Hello PC");
            member.OnReport += reports.Enqueue;
            try
            {
                // Text service not connected: nothing is sent, the reason is shown in a box and
                // the send can be tried again.
                TextBox groupField = Advisor.Controls(group).OfType<TextBox>().Single();
                groupField.Text = "1545";
                // Exactly one box is opened: the send fails because the text service is not
                // connected.
                Assert.Equal(1, Advisor.ClosingBoxes(() => Advisor.Click(group, "btnSend_Click")));
                Assert.True(groupField.Enabled && Advisor.Controls(group).First(c => c.Name == "btnSend").Enabled);

                // Local MNIS that is not running: the error stays, and no success follows.
                RadioController.Instance.SetSystemConfiguration(SystemConfig.LOCAL_MNIS);
                SettingsController.Instance.CaiNetwork = SettingsController.Instance.CaiGroupNetwork = 127;
                Advisor.Click(group, "btnSend_Click");
                Assert.False(((System.Windows.Forms.Timer)typeof(SendGroupTextMsgControl).GetField("_timer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(group)).Enabled);
                // Back to a control station before the sends that are meant to succeed.
                Advisor.ControlStation();

                member.Start();
                TextUtility.Instance.Connect();
                TextUtility.Instance.StartListen();

                Advisor.Click(group, "btnSend_Click");
                // The member at the group address gets the screen's default group text from the
                // PC.
                Assert.True(Support.Wait(() => reports.Any(r => r.StartsWith("TMS text from " + Advisor.Pc) && r.EndsWith("text \"Default group message.\""))));

                sender.Start();
                Assert.True(Support.Wait(() => Advisor.List(receive).Items.Count == 1));
                ListViewItem shown = Advisor.List(receive).Items[0];
                // Columns 1, 2 and 5 hold the sender's ID, the port and the text; 1541 is the
                // sender at 127.0.6.5.
                Assert.Equal(new[] { "1541", Advisor.TmsPort.ToString(), "Hello PC" }, new[] { shown.SubItems[1].Text, shown.SubItems[2].Text, shown.SubItems[5].Text });

                // A port another program holds for itself alone: the reconnect fails, and OK stays
                // on for another try once the result icon is gone.
                using (Socket taken = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
                {
                    // With ExclusiveAddressUse, this socket holds Pc:46017, so the screen's bind
                    // to the same endpoint fails.
                    taken.Bind(new IPEndPoint(IPAddress.Parse(Advisor.Pc), 46017));
                    Advisor.Controls(receive).First(c => c.Name == "txPortNumber").Text = "46017";
                    Advisor.Click(receive, "btnOk_Click");
                    Control ok = Advisor.Controls(receive).First(c => c.Name == "btnOk");
                    // OK comes back into view once the result icon is gone, and it has to be
                    // enabled as well.
                    Assert.True(Support.Wait(() => ok.Visible));
                    Assert.True(ok.Enabled);
                }
            }
            finally
            {
                member.Stop();
                sender.Stop();
                Advisor.Reset();
            }
        }

        [Fact]
        public void LocationGivesPositionInsufficientGpsErrorAndTimeout()
        {
            Advisor.ControlStation();
            Advisor.RouteThroughLocalRadio();
            RequestLocationControl screen = Advisor.Screen<RequestLocationControl>();
            FieldRadio[] radios =
            {
                Support.FieldRadioAt("127.0.6.5", "latitude", "41.15", "longitude", "-8.61", "confidence", "5"),
                Support.FieldRadioAt("127.0.6.6", "lrrp-result", "insufficient-gps"),
                Support.FieldRadioAt("127.0.6.7", "lrrp-result", "7"),
            };
            ConcurrentQueue<string> failures = new ConcurrentQueue<string>();
            ErrorLrrpDelegate onError = (ri, code) => failures.Enqueue(ri.ID + " error " + code);
            ResponseLrrpDelegate onTimeout = ri => failures.Enqueue(ri.ID + " timeout");
            // The handlers are removed in finally, because the singleton outlives the test.
            LrrpUtility.Instance.OnError += onError;
            LrrpUtility.Instance.OnTimeout += onTimeout;
            try
            {
                Array.ForEach(radios, r => r.Start());
                RadioController.Instance.AddRadio(new[] { "1541", "1542", "1543", "1544" });
                screen.UpdateRadiosList();

                Func<int, RadioTestStatus> request = id =>
                {
                    Advisor.Select(screen, id);
                    Advisor.Click(screen, "btnRequest_Click");
                    // Nothing answers 1544 (127.0.6.8): the wait is cut to a second.
                    SettingsController.Instance.LrrpTimeout = 1;
                    // The result of Wait is not checked; the caller asserts the status read next.
                    Support.Wait(() => Advisor.Remote(id).LocationStatus != RadioTestStatus.Not_Tested);
                    return Advisor.Remote(id).LocationStatus;
                };
                Assert.Equal(RadioTestStatus.Successfully_Tested, request(1541));
                Assert.Equal(new[] { 41.15, -8.61, 5 }, new[] { Advisor.Remote(1541).Radio.Latitude, Advisor.Remote(1541).Radio.Longitude, Advisor.Remote(1541).Radio.LevelOfConfidence });
                // Insufficient GPS still means the radio answered.
                Assert.Equal(RadioTestStatus.Successfully_Tested, request(1542));
                Assert.Equal(RadioTestStatus.Unsuccessfully_Tested, request(1543));
                Assert.Equal(RadioTestStatus.Unsuccessfully_Tested, request(1544));
                // Only the last two requests raise events, in this order: 1543's code 7 as an
                // error and 1544 as a timeout.
                Assert.Equal(new[] { "1543 error 7", "1544 timeout" }, failures);

                // An empty port: the request fails before it is sent, and is recorded so.
                Advisor.Controls(screen).First(c => c.Name == "txPortNumber").Text = "";
                Advisor.Select(screen, 1541);
                // The empty port opens one box, which ClosingBoxes closes.
                Assert.Equal(1, Advisor.ClosingBoxes(() => Advisor.Click(screen, "btnRequest_Click")));
                Assert.Equal(RadioTestStatus.Unsuccessfully_Tested, Advisor.Remote(1541).LocationStatus);
            }
            finally
            {
                LrrpUtility.Instance.OnError -= onError;
                LrrpUtility.Instance.OnTimeout -= onTimeout;
                Array.ForEach(radios, r => r.Stop());
                Advisor.Reset();
            }
        }

        [Fact]
        public void ARadioIsReachedOnlyWithARouteThroughTheLocalRadio()
        {
            Advisor.ControlStation();
            Advisor.RouteThroughLocalRadio();
            CheckReachabilityControl screen = Advisor.Screen<CheckReachabilityControl>();
            RadioController.Instance.AddRadio(new[] { "1541", "1542" });
            screen.UpdateRadiosList();
            try
            {
                Advisor.Select(screen, 1541);
                Advisor.Click(screen, "btnCheck_Click");
                Assert.True(Support.Wait(() => Advisor.Remote(1541).ReachabilityStatus == RadioTestStatus.Successfully_Tested));

                // Without the route the check fails before any ping.
                Support.UseRouteStandIn();
                Advisor.Select(screen, 1542);
                Advisor.Click(screen, "btnCheck_Click");
                // Asserted at once, without a wait: the click itself records the failure.
                Assert.Equal(RadioTestStatus.Unsuccessfully_Tested, Advisor.Remote(1542).ReachabilityStatus);

                // An unreachable radio, as the ping thread reports it (before the real reply, which
                // the ping's own 200 ms pause holds back): the first step is marked failed, and the
                // radio can be checked again.
                Advisor.RouteThroughLocalRadio();
                Advisor.Select(screen, 1541);
                Advisor.Click(screen, "btnCheck_Click");
                // OnUnreachableRadio is a private delegate field of the singleton that holds the
                // screen's handlers; calling it does what the ping thread's report does.
                PingController.ErrorResultDelegate unreachable = (PingController.ErrorResultDelegate)typeof(PingController).GetField("OnUnreachableRadio", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(PingController.Instance);
                // Invoked on a thread of its own, as the ping thread would call it; Join waits
                // until the handlers have run.
                Thread pingThread = new Thread(() => unreachable(Advisor.Remote(1541).Radio));
                pingThread.Start();
                pingThread.Join();
                // DoEvents runs the messages the handler posted to the screen's window, so their
                // effects can be seen.
                Application.DoEvents();
                Assert.Equal(RadioTestStatus.Unsuccessfully_Tested, Advisor.Remote(1541).ReachabilityStatus);
                // The loading icon of the first step is hidden.
                Assert.False(Advisor.Controls(screen).OfType<WaitControl>().Single().Controls.Find("pbLoading2", true).Single().Visible);
                Advisor.Select(screen, 1541);
                Assert.True(Advisor.Controls(screen).First(c => c.Name == "btnCheck").Enabled);
            }
            finally
            {
                Advisor.Reset();
            }
        }
    }

    /// <summary>
    /// Discovery through DDMS (remote MNIS at 127.0.7.1) and through XRC presence (127.0.7.9); texts
    /// through XRC.
    /// </summary>
    public class ConfigAdvisorUIPresenceTests
    {
        static Dictionary<string, string> Options(string port, string radios)
        {
            // The two options PnServer reads: its port and the radio IDs it announces.
            return new Dictionary<string, string> { { "port", port }, { "radios", radios } };
        }

        [Fact]
        public void DdmsQueryListsTheAnnouncedRadiosForDiscovery()
        {
            Advisor.Settings();
            SettingsController.Instance.MnisIP = SettingsController.Instance.DdmsIP = "127.0.7.1";
            RadioController.Instance.SetSystemConfiguration(SystemConfig.REMOTE_MNIS);
            // Announces 1793 and 1794 on this file's DDMS port.
            DdmsServer ddms = new DdmsServer(IPAddress.Parse("127.0.7.1"), Options(Advisor.DdmsPort.ToString(), "1793,1794"));
            DdmsControl screen = Advisor.Screen<DdmsControl>();
            // 1794 is also added by hand, so the announced 1794 is a discovery entry of its own.
            RadioController.Instance.AddRadio(new[] { "1794" });
            try
            {
                ddms.Start();
                DdmsUtility.Instance.Connect(IPAddress.Parse("127.0.7.1"));
                Advisor.Click(screen, "btnSearch_Click");
                Assert.True(Support.Wait(() => Advisor.Shown(screen).Length == 2));
                Assert.Equal(new[] { "1793", "1794" }, Advisor.Shown(screen));
                Advisor.Select(screen, 1794);
                Assert.Equal(1794, Advisor.Controls(screen).OfType<RadiosControl>().Single().SelectedRadioAdvisor.Radio.ID);
                Assert.Equal(IPAddress.Parse("127.0.7.2"), RadioController.Instance.StoreRemoteDiscovery.Single(r => r.Radio.ID == 1794).Radio.CaiIPAddress);
            }
            finally
            {
                // Disconnected before the server stops, as in the XRC presence test.
                Advisor.Reset();
                ddms.Stop();
            }
        }

        [Fact]
        public void ConnectPlusIndividualTextIsAckedByXrcThenDelivered()
        {
            Advisor.Settings();
            SettingsController.Instance.XRCIP = "127.0.7.9";
            RadioController.Instance.SetSystemConfiguration(SystemConfig.XRC);
            SendIndividualTextMsgControl screen = Advisor.Screen<SendIndividualTextMsgControl>();
            FieldRadio xrc = Support.FieldRadioAt("127.0.7.9", "radios", "1797,1798", "ack", "");
            try
            {
                xrc.Start();
                TextUtility.Instance.Connect();
                TextUtility.Instance.StartListen();
                RadioController.Instance.AddRadio(new[] { "1797", "1798" });
                screen.UpdateRadiosList();
                foreach (int id in new[] { 1797, 1798 })
                {
                    Advisor.Select(screen, id);
                    Advisor.Click(screen, "btnSend_Click");
                    Assert.True(Support.Wait(() => Advisor.Remote(id).IndividualTextMsgStatus == RadioTestStatus.Successfully_Tested));
                }
            }
            finally
            {
                xrc.Stop();
                Advisor.Reset();
            }
        }

        [Fact]
        public void XrcSubscriptionListsTheNotifiedRadiosAndSendsThemServiceAvailability()
        {
            Advisor.Settings();
            SettingsController.Instance.XRCIP = "127.0.7.9";
            RadioController.Instance.SetSystemConfiguration(SystemConfig.XRC);
            // Notifies 1795 and 1796 as on, on this file's presence port.
            XrcServer presence = new XrcServer(IPAddress.Parse("127.0.7.9"), Options(Advisor.PnPort.ToString(), "1795,1796"));
            // The core's text service, where service availability goes.
            FieldRadio core = Support.FieldRadioAt("127.0.7.9", "xrc", "1795");
            ConcurrentQueue<string> reports = new ConcurrentQueue<string>();
            core.OnReport += reports.Enqueue;
            PresenceNotifierControl screen = Advisor.Screen<PresenceNotifierControl>();
            try
            {
                presence.Start();
                core.Start();
                // Under the XRC configuration this connects presence and text, which are both
                // checked next.
                RadioController.Instance.CreateConnections();
                Assert.True(Support.Wait(() => PresenceNotifierUtility.Instance.IsConnected && TextUtility.Instance.IsConnected));

                Advisor.Click(screen, "btnSearch_Click");
                // Waits for both radios to be listed and for at least two control messages to
                // reach the core.
                Assert.True(Support.Wait(() => Advisor.Shown(screen).Length == 2 && reports.Count(r => r.Contains("TMS control message")) >= 2));
                Assert.Equal(new[] { "1795", "1796" }, Advisor.Shown(screen));
                // Service availability for each radio goes to its own address, ID.1.
                Assert.Contains(reports, r => r.EndsWith("to \"1795.1\""));
                Assert.Contains(reports, r => r.EndsWith("to \"1796.1\""));
                // The subscribe button comes back, ready for another subscription.
                Control subscribe = Advisor.Controls(screen).First(c => c.Name == "btnQuery");
                Assert.True(Support.Wait(() => subscribe.Visible));
                Assert.True(subscribe.Enabled);
            }
            finally
            {
                // Disconnected first: a server going away is an error the screen shows in a box.
                Advisor.Reset();
                presence.Stop();
                core.Stop();
            }
        }
    }
}
