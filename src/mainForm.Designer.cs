using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace NetworkBandwidthMonitor
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class mainForm : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        // Required by the Windows Form Designer
        System.ComponentModel.IContainer components;
        [AccessedThroughProperty("NICComboBox")]
        private System.Windows.Forms.ComboBox _NICComboBox;

        internal virtual System.Windows.Forms.ComboBox NICComboBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NICComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                EventHandler NICComboBox_SelectedIndexChangedEventHandler = this.NICComboBox_SelectedIndexChanged;
                if (_NICComboBox != null)
                {
                    _NICComboBox.SelectedIndexChanged -= NICComboBox_SelectedIndexChangedEventHandler;
                }

                _NICComboBox = value;
                if (_NICComboBox != null)
                {
                    _NICComboBox.SelectedIndexChanged += NICComboBox_SelectedIndexChangedEventHandler;
                }
            }
        }

        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        [AccessedThroughProperty("UploadLabel")]
        private System.Windows.Forms.Label _UploadLabel;

        internal virtual System.Windows.Forms.Label UploadLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _UploadLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _UploadLabel = value;
            }
        }

        [AccessedThroughProperty("DownloadLabel")]
        private System.Windows.Forms.Label _DownloadLabel;

        internal virtual System.Windows.Forms.Label DownloadLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DownloadLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DownloadLabel = value;
            }
        }

        [AccessedThroughProperty("BandwidthUpdateTimer")]
        private System.Windows.Forms.Timer _BandwidthUpdateTimer;

        internal virtual System.Windows.Forms.Timer BandwidthUpdateTimer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BandwidthUpdateTimer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                EventHandler BandwidthUpdateTimer_TickEventHandler = this.BandwidthUpdateTimer_Tick;
                if (_BandwidthUpdateTimer != null)
                {
                    _BandwidthUpdateTimer.Tick -= BandwidthUpdateTimer_TickEventHandler;
                }

                _BandwidthUpdateTimer = value;
                if (_BandwidthUpdateTimer != null)
                {
                    _BandwidthUpdateTimer.Tick += BandwidthUpdateTimer_TickEventHandler;
                }
            }
        }

        [AccessedThroughProperty("TotalDLLabel")]
        private System.Windows.Forms.Label _TotalDLLabel;

        internal virtual System.Windows.Forms.Label TotalDLLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TotalDLLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TotalDLLabel = value;
            }
        }

        [AccessedThroughProperty("TotalUploadLabel")]
        private System.Windows.Forms.Label _TotalUploadLabel;

        internal virtual System.Windows.Forms.Label TotalUploadLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TotalUploadLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TotalUploadLabel = value;
            }
        }
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.NICComboBox = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.UploadLabel = new System.Windows.Forms.Label();
            this.DownloadLabel = new System.Windows.Forms.Label();
            this.BandwidthUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.TotalDLLabel = new System.Windows.Forms.Label();
            this.TotalUploadLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //NICComboBox
            //
            this.NICComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NICComboBox.FormattingEnabled = true;
            this.NICComboBox.Location = new System.Drawing.Point(2, 1);
            this.NICComboBox.Name = "NICComboBox";
            this.NICComboBox.Size = new System.Drawing.Size(26, 21);
            this.NICComboBox.TabIndex = 0;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Label1.Location = new System.Drawing.Point(34, 3);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(22, 15);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "U :";
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Label2.Location = new System.Drawing.Point(190, 2);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(22, 15);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "D :";
            //
            //UploadLabel
            //
            this.UploadLabel.AutoSize = true;
            this.UploadLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.UploadLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.UploadLabel.Location = new System.Drawing.Point(63, 3);
            this.UploadLabel.Name = "UploadLabel";
            this.UploadLabel.Size = new System.Drawing.Size(42, 15);
            this.UploadLabel.TabIndex = 1;
            this.UploadLabel.Text = "0 KB/s";
            //
            //DownloadLabel
            //
            this.DownloadLabel.AutoSize = true;
            this.DownloadLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.DownloadLabel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.DownloadLabel.Location = new System.Drawing.Point(226, 3);
            this.DownloadLabel.Name = "DownloadLabel";
            this.DownloadLabel.Size = new System.Drawing.Size(42, 15);
            this.DownloadLabel.TabIndex = 1;
            this.DownloadLabel.Text = "0 KB/s";
            //
            //BandwidthUpdateTimer
            //
            this.BandwidthUpdateTimer.Enabled = true;
            this.BandwidthUpdateTimer.Interval = 1000;
            //
            //TotalDLLabel
            //
            this.TotalDLLabel.AutoSize = true;
            this.TotalDLLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TotalDLLabel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.TotalDLLabel.Location = new System.Drawing.Point(303, 3);
            this.TotalDLLabel.Name = "TotalDLLabel";
            this.TotalDLLabel.Size = new System.Drawing.Size(33, 15);
            this.TotalDLLabel.TabIndex = 1;
            this.TotalDLLabel.Text = "0 KB";
            //
            //TotalUploadLabel
            //
            this.TotalUploadLabel.AutoSize = true;
            this.TotalUploadLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TotalUploadLabel.Location = new System.Drawing.Point(116, 3);
            this.TotalUploadLabel.Name = "TotalUploadLabel";
            this.TotalUploadLabel.Size = new System.Drawing.Size(33, 15);
            this.TotalUploadLabel.TabIndex = 1;
            this.TotalUploadLabel.Text = "0 KB";
            //
            //mainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(379, 25);
            this.Controls.Add(this.DownloadLabel);
            this.Controls.Add(this.UploadLabel);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.TotalUploadLabel);
            this.Controls.Add(this.TotalDLLabel);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.NICComboBox);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 64);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(8, 5);
            this.Name = "mainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bandwidth";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
