using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garlevik;
using Garlevik.Route;
using RoutesConfig.View.Controls;
using Xunit;

namespace Tests
{
    public class RoutesConfigTests
    {
        const string RadioIp = "127.0.9.2";

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the test thread's messages until done or five seconds have passed.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A user's click: the box toggles, then its Click handler runs.
        /// </summary>
        static void Click(CheckBox box)
        {
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        static RadioInfo ReadRadio()
        {
            RadioInfo radio = new RadioInfo { ID = 0x0902, SerialNumber = "SN0902" };
            radio.LocalIPAddress = IPAddress.Parse(RadioIp);
            return radio;
        }

        /// <summary>
        /// Shows the control in a form, waits for its radio detection to end (WMI is absent: an
        /// empty list, Refresh enabled again), then selects the radio and waits for the panel.
        /// </summary>
        static SelectAndReadRadioControl ShowWithRadio(Form form, RadioInfo radio)
        {
            SelectAndReadRadioControl control = new SelectAndReadRadioControl(c => { });
            form.Controls.Add(control);
            form.Show();
            CustomButtom refresh = Find<CustomButtom>(control, "btnRefresh");
            ListBox list = Find<RadiosControl>(control, "radiosControl1").Controls.OfType<ListBox>().Single();
            Pump(() => refresh.Enabled);
            Assert.True(refresh.Enabled);
            Assert.Empty(list.Items);

            list.Items.Add(radio);
            list.SelectedIndex = 0;
            Label id = Find<Label>(control, "lblRadioIDvalue");
            Pump(() => id.Text != string.Empty);
            return control;
        }

        [Fact]
        public void SelectedRadioShowsItsDataTicksItsRoutesAndTheBoxesAddAndRemoveThem()
        {
            string table = Support.UseRouteStandIn();
            Route.Instance.UseCache = false;
            // CAI network 12 (the control's default): CAI+1 and the group route through the
            // radio, CAI+2 through another gateway.
            File.WriteAllText(table, "13.0.0.0 255.0.0.0 127.0.9.2 1\n225.0.0.0 255.0.0.0 127.0.9.2 1\n14.0.0.0 255.0.0.0 127.0.9.5 1\n");
            RadioInfo radio = ReadRadio();
            using (Form form = new Form())
            {
                SelectAndReadRadioControl control = ShowWithRadio(form, radio);
                try
                {
                    Assert.Equal(new[] { radio.ID.ToString(), radio.SerialNumber, RadioIp },
                        new[] { "lblRadioIDvalue", "lblRadioSerialValue", "lblRadioIPvalue" }.Select(n => Find<Label>(control, n).Text));
                    CheckBox cai = Find<CheckBox>(control, "cbCAI");
                    Assert.Equal(new[] { false, true, false, true },
                        new[] { "cbCAI", "cbCAI1", "cbCAI2", "cbCAIGroup" }.Select(n => Find<CheckBox>(control, n).Checked));

                    Click(cai);
                    Assert.Contains("12.0.0.0 255.0.0.0 127.0.9.2 1", File.ReadAllLines(table));
                    Click(cai);
                    Assert.DoesNotContain(File.ReadAllLines(table), l => l.StartsWith("12.0.0.0 "));
                    Assert.Equal(3, File.ReadAllLines(table).Length);
                }
                finally
                {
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
                SelectAndReadRadioControl control = ShowWithRadio(form, ReadRadio());
                try
                {
                    CheckBox cai1 = Find<CheckBox>(control, "cbCAI1");
                    Assert.True(cai1.Checked);
                    TextBox network = Find<TextBox>(control, "tbCAINetwork");
                    // 127 is outside 1-126.
                    network.Text = "127";
                    Assert.Equal(Color.Red, network.ForeColor);
                    Assert.Equal(Color.Red, Find<Label>(control, "lblCAINetwork").ForeColor);
                    Assert.False(cai1.Checked);
                    Assert.False(Find<Panel>(control, "pRoutes").Enabled);
                    Assert.Equal(string.Empty, Find<Label>(control, "lblRadioIDvalue").Text);
                }
                finally
                {
                    control.CloseRadios();
                }
            }
        }
    }
}
