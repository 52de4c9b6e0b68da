/*
 * Tests the bandwidth monitor's main form against the machine's real adapters. They cover which
 * adapters the list offers, saving the chosen one to settings and restoring it on load, how byte
 * counts become text and label colours, the totals that timer ticks write, and rebuilding the list
 * when an address change arrives off the UI thread. Open and Pump drive a shown form by pumping
 * its message loop on the test thread, so Load and timer ticks run between assertions.
 * MySettings.Default is shared, so each test sets the saved adapter before opening a form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NetworkBandwidthMonitor.My;
using Xunit;

// The forms are created and pumped on the test's own thread, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetworkBandwidthMonitor.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The adapter types the list should hold; the first test filters the system adapters with
        /// it to build the expected names.
        /// </summary>
        private static readonly NetworkInterfaceType[] ShownTypes = { NetworkInterfaceType.Ethernet, NetworkInterfaceType.Ppp, NetworkInterfaceType.Wireless80211 };

        // An adapter that the list shows and that has an address.
        private static NetworkInterface Adapter()
        {
            // Throws if no listed adapter has a unicast address, so tests using it need such an
            // adapter on the machine.
            return new NetworkBandwidth().GetNetInteface().First(n => n.GetIPProperties().UnicastAddresses.Count > 0);
        }

        private static string[] Names(mainForm form)
        {
            return form.NICComboBox.Items.Cast<NetworkInterface>().Select(n => n.Name).ToArray();
        }

        // Creates the form as the program's start does and shows it, which raises Load.
        private static mainForm Open(string savedAdapter)
        {
            // Must come before Show, because Load reads this saved name to choose the selection.
            MySettings.Default.LastAdapterSelected = savedAdapter;
            var form = new mainForm();
            form.Show();
            // The condition never holds, so this always pumps the full 100 ms, long enough for
            // Load and the first queued messages.
            Pump(100, () => false);
            return form;
        }

        private static void Pump(int milliseconds, Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            // Stops at the deadline or once done returns true; done is checked before each pump,
            // so a condition already met returns at once.
            while (watch.ElapsedMilliseconds < milliseconds && !done())
            {
                // Runs pending messages, including the form's timer ticks, on the test thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void AdapterListHoldsOnlyEthernetPppAndWifiAndLoadFillsTheDropDown()
        {
            var expected = NetworkInterface.GetAllNetworkInterfaces().Where(n => ShownTypes.Contains(n.NetworkInterfaceType)).Select(n => n.Name).ToArray();
            var listed = new NetworkBandwidth().GetNetInteface();

            Assert.NotEmpty(expected);
            // Sequence equality compares element by element, so the list must also keep the
            // system's enumeration order.
            Assert.Equal(expected, listed.Select(n => n.Name));
            Assert.DoesNotContain(listed, n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            using (var form = Open(""))
            {
                Assert.Equal(expected, Names(form));
            }
        }

        [Fact]
        public void ChosenAdapterIsSavedAndSelectedAgainOnLoad()
        {
            var adapter = Adapter();
            using (var form = Open(""))
            {
                Assert.Equal(-1, form.NICComboBox.SelectedIndex);
                form.NICComboBox.SelectedIndex = Array.IndexOf(Names(form), adapter.Name);
                // Changing the selection writes the name to settings at once, while the form is
                // still open.
                Assert.Equal(adapter.Name, MySettings.Default.LastAdapterSelected);
            }
            using (var form = Open(adapter.Name))
            {
                Assert.Equal(adapter.Name, ((NetworkInterface)form.NICComboBox.SelectedItem).Name);
            }
            using (var form = Open("no such adapter"))
            {
                Assert.Equal(-1, form.NICComboBox.SelectedIndex);
                // Marks the labels so any tick that wrote to them would show; with nothing
                // selected, 1.5 s of pumping must leave them unchanged.
                form.TotalUploadLabel.Text = form.TotalDLLabel.Text = form.UploadLabel.Text = form.DownloadLabel.Text = "unchanged";
                Pump(1500, () => false);
                Assert.All(new[] { form.TotalUploadLabel, form.TotalDLLabel, form.UploadLabel, form.DownloadLabel }, l => Assert.Equal("unchanged", l.Text));
            }
        }

        [Theory]
        [InlineData(1024UL, "0 KB")]
        [InlineData(1536UL, "1.5 KB")]
        [InlineData(1048576UL, "1024.0 KB")]
        [InlineData(1572864UL, "1.5 MB")]
        [InlineData(1610612736UL, "1.5 GB")]
        [InlineData(1649267441664UL, "1.5 TB")]
        public void ConvertersGiveTheTextOfEachRange(ulong bytes, string text)
        {
            using (var form = new mainForm())
            {
                // All three converters must agree on the text; the UP and Down variants also
                // colour their labels, checked in the next test.
                Assert.Equal(text, form.BytesConverter(bytes));
                Assert.Equal(text, form.BytesConverterUP(bytes));
                Assert.Equal(text, form.BytesConverterDown(bytes));
            }
        }

        [Fact]
        public void ConvertersColourTheRateLabelsBySize()
        {
            using (var form = new mainForm())
            {
                form.BytesConverterUP(1024);
                form.BytesConverterDown(1024);
                Assert.Equal(SystemColors.GrayText, form.UploadLabel.ForeColor);
                Assert.Equal(Color.FromArgb(50, 50, 50), form.DownloadLabel.ForeColor);

                form.BytesConverterUP(1572864);
                form.BytesConverterDown(1572864);
                Assert.Equal(Color.Red, form.UploadLabel.ForeColor);
                Assert.Equal(Color.Red, form.DownloadLabel.ForeColor);

                // In the KB range the upload label keeps its previous colour.
                form.BytesConverterUP(1536);
                form.BytesConverterDown(1536);
                Assert.Equal(Color.Red, form.UploadLabel.ForeColor);
                // 1536 is in the KB range, where download turns blue and upload keeps the red set
                // by the MB call.
                Assert.Equal(Color.FromArgb(10, 84, 222), form.DownloadLabel.ForeColor);
            }
        }

        [Fact]
        public void TimerTickWritesTheSelectedAdaptersTotals()
        {
            var adapter = Adapter();
            using (var form = Open(adapter.Name))
            {
                form.TotalUploadLabel.Text = form.TotalDLLabel.Text = "";
                var before = adapter.GetIPv4Statistics();
                // Waits up to 3 s for a tick to fill both totals and returns as soon as both are
                // set.
                Pump(3000, () => form.TotalUploadLabel.Text != "" && form.TotalDLLabel.Text != "");
                var after = adapter.GetIPv4Statistics();

                // The counters may move while the tick runs, so either reading is the right one.
                Assert.Contains(form.TotalUploadLabel.Text, new[] { form.BytesConverter((ulong)before.BytesSent), form.BytesConverter((ulong)after.BytesSent) });
                Assert.Contains(form.TotalDLLabel.Text, new[] { form.BytesConverter((ulong)before.BytesReceived), form.BytesConverter((ulong)after.BytesReceived) });
            }
        }

        // Raises the address change on another thread, as NetworkChange does, and returns what reached that thread.
        private static Exception ChangeAddressFromAnotherThread(mainForm form)
        {
            Exception thrown = null;
            // Reaches the private handler by reflection so it can be called from a thread other
            // than the UI thread.
            var handler = typeof(mainForm).GetMethod("OnNetworkAddrChanged_Event", BindingFlags.NonPublic | BindingFlags.Instance);
            var network = new Thread(() =>
            {
                // Invoke wraps anything the handler throws in TargetInvocationException; the inner
                // exception is kept for the caller to assert null.
                try { handler.Invoke(form, new object[] { null, EventArgs.Empty }); }
                catch (TargetInvocationException e) { thrown = e.InnerException; }
            });
            network.Start();
            // The UI thread keeps pumping while the worker runs, so a handler that marshals to the
            // UI thread and waits can finish; 5 s bounds the wait.
            Pump(5000, () => !network.IsAlive);
            Assert.False(network.IsAlive);
            return thrown;
        }

        [Fact]
        public void AddressChangeFromAnotherThreadReloadsTheListOnTheUiThread()
        {
            var adapter = Adapter();
            using (var form = Open(adapter.Name))
            {
                // Emptying the list first proves that the reload refills it.
                form.NICComboBox.Items.Clear();
                Thread selectedOn = null;
                form.NICComboBox.SelectedIndexChanged += (sender, e) => selectedOn = Thread.CurrentThread;

                Assert.Null(ChangeAddressFromAnotherThread(form));
                Assert.Equal(new NetworkBandwidth().GetNetInteface().Select(n => n.Name), Names(form));
                Assert.Equal(adapter.Name, ((NetworkInterface)form.NICComboBox.SelectedItem).Name);
                // The selection event must have run on the test's thread, which shows the reload
                // was marshalled to the UI thread.
                Assert.Same(Thread.CurrentThread, selectedOn);
            }

            // A selected adapter without an address, as after a disconnect, does not break the change.
            var bare = new NetworkBandwidth().GetNetInteface().First(n => n.GetIPProperties().UnicastAddresses.Count == 0);
            // Needs a listed adapter without a unicast address on the machine, since First throws
            // otherwise.
            using (var form = Open(bare.Name))
            {
                Assert.Null(ChangeAddressFromAnotherThread(form));
                Assert.Equal(bare.Name, ((NetworkInterface)form.NICComboBox.SelectedItem).Name);
            }
        }

        [Fact]
        public void ClosingGoesThroughWithoutANetworkThread()
        {
            var form = Open("");
            form.Close();
            Assert.True(form.IsDisposed);
        }
    }
}
