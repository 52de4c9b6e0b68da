/*
 * Shows the per-second upload and download rates and the running byte totals for one network
 * adapter picked in the drop-down. On load, the drop-down is filled from
 * NetworkBandwidth.GetNetInteface, and the adapter whose name matches the saved
 * LastAdapterSelected setting is selected again; network availability and address changes refill
 * it. The designer's 1000 ms timer calls BandwidthPerSec while an item is selected. Each call
 * reads IPv4 byte counters, subtracts the counts stored on the previous tick, and formats the
 * difference and the totals through the BytesConverter methods. Changing the selection saves the
 * adapter name and clears InitNicStats, so the next tick only records a baseline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace NetworkBandwidthMonitor
{
    public partial class mainForm : Form
    {
        // available adapters on the machine
        private NetworkInterface[] Adapters;

        // current selected nic
        private NetworkInterface CurrentNetworkInterface;

        // Flag to initialize Nic statistics
        private bool InitNicStats = false;

        // thread used for network change detection
        private Thread Thread = null;

        private NetworkBandwidth NetworkBW;

        private NetworkAvailabilityChangedEventHandler NetChangedHandlerEvent;

        /// <summary>
        /// The Load and FormClosing handlers are attached before InitializeComponent creates the
        /// controls. Load runs later, once the controls exist.
        /// </summary>
        public mainForm()
        {
            this.FormClosing += mainForm_FormClosing;
            this.Load += mainForm_Load;
            this.Adapters = NetworkInterface.GetAllNetworkInterfaces();
            this.NetworkBW = new NetworkBandwidth();
            InitializeComponent();
        }

        /// <summary>
        /// The custom accessors combine and remove delegates on NetChangedHandlerEvent.
        /// MethodImplOptions.Synchronized on these instance accessors locks the form instance while
        /// they run.
        /// </summary>
        public event NetworkAvailabilityChangedEventHandler NetChangedHandler
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                NetChangedHandlerEvent = (NetworkAvailabilityChangedEventHandler)System.Delegate.Combine(NetChangedHandlerEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                NetChangedHandlerEvent = (NetworkAvailabilityChangedEventHandler)System.Delegate.Remove(NetChangedHandlerEvent, value);
            }
        }
        /// <summary>
        /// Any exception from aborting the thread is recorded and then cleared through ProjectData,
        /// so it does not stop the form from closing.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Thread.Abort();
            }
            catch (global::System.Exception exc)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            // get all the nic found
            this.LoadNicComboBox();
            // update the display
            this.NICComboBox.DisplayMember = "Name";
            this.NICComboBox.ValueMember = "Id";
            // Attach the network changed event handler
            NetworkChange.NetworkAvailabilityChanged += this.OnNetWorkChanged_Event;
            NetworkChange.NetworkAddressChanged += this.OnNetworkAddrChanged_Event;
        }

        private void LoadNicComboBox()
        {
            // The array is refreshed here, but the items shown come from NetworkBW, which queries
            // the adapters again.
            this.Adapters = NetworkInterface.GetAllNetworkInterfaces();

            // the following code gets all the nic availble on the machine and add
            // it to the combobox, we then match the last nic selected by the user
            // if found, we stored it into the combobox
            if (this.NICComboBox.InvokeRequired)
            {
                // Invoke blocks until LoadNicComboBoxCallback has run on the UI thread. It calls
                // this method again, where InvokeRequired is false, so the else branch does the
                // fill.
                this.Invoke(new FuncCallback(this.LoadNicComboBoxCallback), new object[] { null, null});
            }
            else
            {
                // Clearing the items drops the current selection until the saved name is matched
                // again. If no match is found, the timer stops updating. A DataSource bound by
                // Button1_Click is released first; that resets DisplayMember, so it is set again.
                this.NICComboBox.DataSource = null;
                this.NICComboBox.DisplayMember = "Name";
                this.NICComboBox.Items.Clear();
                // Only Ethernet, PPP and Wi-Fi adapters are returned, as new NetworkInterface
                // objects on each call.
                foreach (NetworkInterface ni in this.NetworkBW.GetNetInteface())
                {
                    this.NICComboBox.Items.Add(ni);
                }

                // Matching is by Name. The loop checks every item, so if names repeat, the last
                // match stays selected. Setting SelectedItem raises SelectedIndexChanged, which
                // rewrites the setting and clears InitNicStats.
                foreach (NetworkInterface ni in this.NICComboBox.Items)
                {
                    if (ni.Name.Equals(My.MySettings.Default.LastAdapterSelected))
                        this.NICComboBox.SelectedItem = ni;
                }
            }
        }

        /// <summary>
        /// Returns true at the first equal entry and false for an empty array. It performs the same
        /// test as the one in NetworkBandwidth.
        /// </summary>
        private bool inArrayNetType(NetworkInterfaceType[] arr, NetworkInterfaceType match)
        {
            foreach (var x in arr)
            {
                if (x.Equals(match))
                    return true;
            }
            return false;
        }

        private void NICComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SelectedIndex is -1 after the items are cleared, and this guard keeps a null item
            // from being cast and read.
            if (NICComboBox.SelectedIndex > -1)
            {
                this.CurrentNetworkInterface = (NetworkInterface)NICComboBox.SelectedItem;

                // MySettings saves this value at application shutdown, and only when
                // SaveMySettingsOnExit is set.
                My.MySettings.Default.LastAdapterSelected = CurrentNetworkInterface.Name;
                // since we changed the nic, set the init flag to force the 
                //traffic display to 0 on update
                InitNicStats = false;
            }
        }


        /// <summary>
        /// formats  bandwidth statistics and display it on the user interface
        /// </summary>
        public string BytesConverter(UInt64 bytes)
        {
            // Binary units are used: KB is 1024 bytes. The branches test from TB downward, so the
            // first threshold exceeded picks the unit. For example, 1,572,864 bytes is above MB
            // (1,048,576), so it shows "1.5 MB".
            const UInt64 KB = 1024;
            const UInt64 MB = KB*KB;
            const UInt64 GB = KB*KB*KB;
            const UInt64 TB = KB*KB*KB*KB;

            string strR;
            strR = "0 KB";

            // Anything up to and including 1024 bytes shows "0 KB". So 1024 shows "0 KB", while
            // 1025 falls to the last branch and shows "1.0 KB".
            if (bytes <= KB)
            {
                strR = 0 + " KB";
            }
            else if (bytes > TB)
            {
                strR = ((double)bytes / KB / KB / KB / KB).ToString("0.0") + " TB" ;
            }
            else if (bytes > GB)
            {
                strR = ((double)bytes / KB / KB / KB).ToString("0.0") + " GB" ;
            }
            else if (bytes > MB)
            {
                strR = ((double)bytes / KB / KB).ToString("0.0") + " MB" ;
            }
            else if (bytes > KB)
            {
                strR = ((double)bytes / KB).ToString("0.0") + " KB";
            }
            return strR;
        }
        /// <summary>
        /// Uses the same thresholds as BytesConverter and also colours UploadLabel. It turns gray
        /// at or below 1 KB and red above 1 MB. In the KB range it keeps whatever colour an earlier
        /// call set.
        /// </summary>
        public string BytesConverterUP(UInt64 bytes)
        {
            const UInt64 KB = 1024;
            const UInt64 MB = KB*KB;
            const UInt64 GB = KB*KB*KB;
            const UInt64 TB = KB*KB*KB*KB;

            string strR;
            strR = "0 KB";

            if (bytes <= KB)
            {
                strR = 0 + " KB";
                UploadLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            }
            else if (bytes > TB)
            {
                UploadLabel.ForeColor = System.Drawing.Color.Red;
                strR = ((double)bytes / KB / KB / KB / KB).ToString("0.0") + " TB";
            }
            else if (bytes > GB)
            {
                UploadLabel.ForeColor = System.Drawing.Color.Red;
                strR = ((double)bytes / KB / KB / KB).ToString("0.0") + " GB";
            }
            else if (bytes > MB)
            {
                UploadLabel.ForeColor = Color.Red;
                strR = ((double)bytes / KB / KB).ToString("0.0") + " MB";
            }
            else if (bytes > KB)
            {
                strR = ((double)bytes / KB).ToString("0.0") + " KB";
            }
            return strR;
        }
        /// <summary>
        /// Re-asserts TopMost on every call. It colours DownloadLabel dark gray at or below 1 KB,
        /// blue in the KB range and red above 1 MB.
        /// </summary>
        public string BytesConverterDown(UInt64 bytes)
        {
            this.TopMost = true;
            const UInt64 KB = 1024;
            const ulong MB = KB*KB;
            const UInt64 GB = KB*KB*KB;
            const UInt64 TB = KB*KB*KB*KB;

            string strR;
            strR = "0 KB";

            if (bytes <= KB)
            {
                strR = 0 + " KB";
                DownloadLabel.ForeColor = Color.FromArgb(50, 50, 50);
            }
            else if (bytes > TB)
            {
                DownloadLabel.ForeColor = Color.Red;
                strR = ((double)bytes / KB / KB / KB / KB).ToString("0.0") + " TB" ;
            }
            else if (bytes > GB)
            {
                DownloadLabel.ForeColor = Color.Red;
                strR = ((double)bytes / KB / KB / KB).ToString("0.0") + " GB";
            }
            else if (bytes > MB)
            {
                DownloadLabel.ForeColor = Color.Red;
                strR = ((double)bytes / KB / KB).ToString("0.0") + " MB" ;
            }
            else if (bytes > KB)
            {
                DownloadLabel.ForeColor = Color.FromArgb(10, 84, 222);
                strR = ((double)bytes / KB).ToString("0.0") + " KB";
            }
            return strR;
        }

        /// <summary>
        /// Sent and Received hold the counters read on the previous tick. The StaticLocalInitFlag
        /// objects guard the one-time seeding of each.
        /// </summary>
        private ulong Sent;
        private StaticLocalInitFlag SentInit = new StaticLocalInitFlag();
        private ulong Received;
        private StaticLocalInitFlag ReceivedInit = new StaticLocalInitFlag();

        private void BandwidthPerSec()
        {

            try
            {
                var stats = ((NetworkInterface)NICComboBox.SelectedItem).GetIPv4Statistics();
                // With State 0, the first call seeds Sent from the current counter. State 2 means
                // seeding was re-entered before it finished, which throws. The finally block sets
                // State 1, so later calls skip seeding.
                global::System.Threading.Monitor.Enter(SentInit);
                try
                {
                    if (SentInit.State == 0)
                    {
                        SentInit.State = 2;
                        Sent = (ulong)Conversion.Val(stats.BytesSent);
                    }
                    else if (SentInit.State == 2)
                    {
                        throw new IncompleteInitialization();
                    }
                }
                finally
                {
                    SentInit.State = 1;
                    global::System.Threading.Monitor.Exit(SentInit);
                }
                global::System.Threading.Monitor.Enter(ReceivedInit);
                try
                {
                    if (ReceivedInit.State == 0)
                    {
                        ReceivedInit.State = 2;
                        Received = (ulong)Conversion.Val(stats.BytesReceived);
                    }
                    else if (ReceivedInit.State == 2)
                    {
                        throw new IncompleteInitialization();
                    }
                }
                finally
                {
                    ReceivedInit.State = 1;
                    global::System.Threading.Monitor.Exit(ReceivedInit);
                }

                // This is false on the first tick after a selection change, so no rate is shown
                // until a baseline from the current adapter exists. Example: if Sent is 10,000 and
                // BytesSent is now 12,048, the difference of 2,048 shows "2.0 KB/s".
                if (InitNicStats)
                {
                    decimal sentPerSec, receivedPerSec;
                    // The subtraction is done in decimal, so a counter lower than the stored one
                    // gives a negative value, which is then clamped to 0 rather than wrapping
                    // around as an unsigned number.
                    sentPerSec = decimal.Subtract(stats.BytesSent, new decimal(Sent));
                    receivedPerSec = decimal.Subtract(stats.BytesReceived, new decimal(Received));

                    this.UploadLabel.Text = BytesConverterUP(Convert.ToUInt64(decimal.Compare(sentPerSec, 0) < 0 ? 0 : sentPerSec)) + "/s";
                    this.DownloadLabel.Text = BytesConverterDown(Convert.ToUInt64(decimal.Compare(receivedPerSec, 0) < 0 ? 0 : receivedPerSec)) + "/s";

                }

                // update the session statistics
                Sent = (ulong)Conversion.Val(stats.BytesSent);
                Received = (ulong)Conversion.Val(stats.BytesReceived);

                // The totals are the adapter's cumulative counters as reported, not counts since
                // this form opened.
                this.TotalUploadLabel.Text = this.BytesConverter((UInt64)Conversion.Val(stats.BytesSent));
                this.TotalDLLabel.Text = this.BytesConverter((UInt64)Conversion.Val(stats.BytesReceived));

                // This is set only after a full pass succeeds. If reading the statistics throws,
                // the flag keeps its value and the baseline is not updated.
                InitNicStats = true;
            }
            catch (global::System.Exception exc)
            {
                // An exception in a tick is cleared here, so the timer keeps firing on later
                // ticks.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        private void BandwidthUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Ticks do nothing while nothing is selected, for example after a refill found no
            // adapter with the saved name.
            if (NICComboBox.SelectedIndex >= 0)
            {
                BandwidthPerSec();
            }
        }

        private void OnNetWorkChanged_Event(object sender, NetworkAvailabilityEventArgs e)
        {
            LoadNicComboBox();
        }

        private void OnNetworkAddrChanged_Event(object sender, EventArgs e)
        {
            LoadNicComboBox();
            // This runs on the UI thread after the refill. The method reads the first unicast
            // address of the selected adapter into a local variable.
            this.Invoke(new MethodInvoker(this.ReadSelectedIpAddress));
        }

        private void UpdateLabelText(string text, Control control)
        {
            // Invoke runs the assignment on the UI thread and blocks the caller until it is done.
            Invoke(new MethodInvoker(delegate() { control.Text = text; }));
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Binding a DataSource blocks direct edits to Items, which is why LoadNicComboBox sets
            // DataSource to null before clearing.
            this.NICComboBox.DataSource = this.NetworkBW.GetNetInteface();
        }

        /// <summary>
        /// The signature matches LoadNicComboBoxCallback, which ignores both arguments.
        /// </summary>
        public delegate void FuncCallback(ref object obj, string text);

        private void LoadNicComboBoxCallback(ref object obj, string text)
        {
            this.LoadNicComboBox();
        }

        private void ReadSelectedIpAddress()
        {
            // The index and the address count are checked first, so indexing element 0 only
            // happens when an adapter is selected and has at least one unicast address.
            if (this.NICComboBox.SelectedIndex > -1 && ((NetworkInterface)this.NICComboBox.SelectedItem).GetIPProperties().UnicastAddresses.Count > 0)
            {
                var selected_ip_address = ((NetworkInterface)this.NICComboBox.SelectedItem).GetIPProperties().UnicastAddresses[0].Address.ToString();
            }
        }
    }
}
