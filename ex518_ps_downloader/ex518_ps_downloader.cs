/*
 * A Windows Forms program that downloads data from a networked device through two COM objects: one
 * searches the network for devices, and the other runs a download session as a client or as a
 * listening server. The form copies its settings into the downloader just before each session
 * starts. The downloader then raises events for status, received data, detected configuration,
 * disconnect and errors. Each status, disconnect and error event ends in UpdateGUI, which rebuilds
 * the button captions and enabled states from the downloader status and the mode controls.
 * Received chunks are appended to the output file named on the form and added to a byte counter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UdpsAx;
using IoNvtAx;
using System.IO;

namespace ex518_ps_downloader
{
    /// <summary>
    /// Entry point that shows Form1 and runs its message loop.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two settings must be made before the first window is created, which
            // Application.Run does.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until Form1 closes.
            Application.Run(new Form1());
        }
    }

    public partial class Form1 : Form
    {
        /// <summary>
        /// The download session object, created in Form1_Load and null until then. It holds the
        /// settings pushed by GUIToObject for the length of a session.
        /// </summary>
        private IoNvtAx.PsDowl PsDowl;
        /// <summary>
        /// The device search object. After a search, results are read back from it by index.
        /// </summary>
        private UdpsAx.Udps Udps;

        private IContainer components = null;
        private Label label1;
        private GroupBox groupBox1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Button SearchButton;
        private TextBox PortEdit;
        private TextBox IPEdit;
        private ListView LogListBox;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private CheckBox ServerCheckBox;
        private CheckBox TeaCheckBox;
        private CheckBox NvtCheckBox;
        private RadioButton rbAutodetect;
        private RadioButton rbRepBuf;
        private RadioButton rbRaw;
        private TextBox KeysEdit;
        private GroupBox groupBox4;
        private Label CountLabel;
        private Label AutoLabel;
        private Label label6;
        private Label label5;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusBar;
        private Button GetButton;
        private Button DeleteButton;
        private Button GetAllButton;
        private GroupBox groupBox5;
        private Label label7;
        private Button BrowseSpeedButton;
        private TextBox FileNameEdit;
        private SaveFileDialog SaveDialog;

        public Form1()
        {
            // Builds only the controls. The COM objects do not exist yet, so nothing here may
            // reach UpdateGUI.
            InitializeComponent();
        }

        /// <summary>
        /// Creates both controls by their ProgIDs and subscribes the handlers below to their events.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Late-bound creation by ProgID. Interaction.CreateObject throws if the class cannot
            // be created.
            PsDowl = (IoNvtAx.PsDowl)Microsoft.VisualBasic.Interaction.CreateObject("IoNvtAx.PsDowl");
            Udps = (UdpsAx.Udps)Microsoft.VisualBasic.Interaction.CreateObject("UdpsAx.Udps");
            PsDowl.OnStatus += new IPsDowlEvents_OnStatusEventHandler(PsDowl_OnStatus);
            PsDowl.OnReceive += new IPsDowlEvents_OnReceiveEventHandler(PsDowl_OnReceive);
            PsDowl.OnAutoDetect += new IPsDowlEvents_OnAutoDetectEventHandler(PsDowl_OnAutoDetect);
            PsDowl.OnDisconnect += new IPsDowlEvents_OnDisconnectEventHandler(PsDowl_OnDisconnect);
            PsDowl.OnError += new IPsDowlEvents_OnErrorEventHandler(PsDowl_OnError);
            Udps.OnSearching += new IUdpsEvents_OnSearchingEventHandler(Udps_OnSearching);
            Udps.OnSearch += new IUdpsEvents_OnSearchEventHandler(Udps_OnSearch);
            Udps.OnError += new IUdpsEvents_OnErrorEventHandler(Udps_OnError);
            // Called only after both objects exist, because UpdateGUI starts by calling
            // PsDowl.GetStatus.
            UpdateGUI();
        }

        /// <summary>
        /// Appends one line to the log. Each new action clears the log first, so it shows only the
        /// latest run.
        /// </summary>
        void LogMessage(string AMsg)
        {
            LogListBox.Items.Add(AMsg);
        }

        /// <summary>
        /// Derives every control state from the downloader status and the mode controls. It runs
        /// after each checkbox or radio change and after status, disconnect and error events.
        /// Example: with server ticked and status LISTEN, the main button reads Close, Get All and
        /// Delete are off, and every setting is disabled.
        /// </summary>
        void UpdateGUI()
        {
            // IsOn is true only while the downloader is idle (status PSDOWL_STATUS_CLOSE). Every setting below
            // stays editable only in that state, so nothing changes under a running session.
            bool IsOn = PsDowl.GetStatus() == PsDowlStatusT.PSDOWL_STATUS_CLOSE;
            // In server mode the main button's caption follows the three session phases: idle,
            // listening and connected.
            if (ServerCheckBox.Checked)
            {
                switch (PsDowl.GetStatus())
                {
                    case PsDowlStatusT.PSDOWL_STATUS_CLOSE:
                        GetButton.Text = "&Listen";
                        break;
                    case PsDowlStatusT.PSDOWL_STATUS_LISTEN:
                        GetButton.Text = "&Close";
                        break;
                    default:
                        GetButton.Text = "&Disconnect";
                        break;
                }
                GetAllButton.Enabled = false;
                DeleteButton.Enabled = false;
            }
            else
            {
                // A client has two phases only. When idle the button starts a download; in any
                // other state it closes the session.
                if(IsOn)
                {
                    GetButton.Text = "Down&load";
                } else {
                    GetButton.Text = "&Close";
                }
                // Get All and Delete are offered only to an idle client in RepBuf mode. In server
                // mode they are always off.
                GetAllButton.Enabled = IsOn && rbRepBuf.Checked;
                DeleteButton.Enabled = IsOn && rbRepBuf.Checked;
            }
            SearchButton.Enabled = IsOn;
            TeaCheckBox.Enabled = IsOn;
            rbRaw.Enabled = IsOn;
            rbRepBuf.Enabled = IsOn;
            rbAutodetect.Enabled = IsOn;
            PortEdit.Enabled = IsOn;
            // Disabled edits get the ButtonFace system colour so they look inactive. Enabled ones
            // get the Window colour back.
            if(PortEdit.Enabled)
            {
                PortEdit.BackColor = Color.FromName("Window");
            } else {
                PortEdit.BackColor = Color.FromName("ButtonFace");
            }
            // The keys are editable only when TEA is ticked, apart from the autodetect override
            // further down.
            KeysEdit.Enabled = IsOn && TeaCheckBox.Checked;
            if(KeysEdit.Enabled)
            {
                KeysEdit.BackColor = Color.FromName("Window");
            } else {
                KeysEdit.BackColor = Color.FromName("ButtonFace");
            }
            FileNameEdit.Enabled = IsOn;
            if(FileNameEdit.Enabled)
            {
                FileNameEdit.BackColor = Color.FromName("Window");
            } else {
                FileNameEdit.BackColor = Color.FromName("ButtonFace");
            }
            // The IP field is editable only for an idle client.
            IPEdit.Enabled = IsOn && !ServerCheckBox.Checked;
            if(IPEdit.Enabled)
            {
                IPEdit.BackColor = Color.FromName("Window");
            } else {
                IPEdit.BackColor = Color.FromName("ButtonFace");
            }
            // NVT can be chosen only in Raw mode.
            NvtCheckBox.Enabled = IsOn && (rbRaw.Checked);
            // Server mode is allowed only with an explicit Raw or RepBuf mode, never with
            // autodetect.
            ServerCheckBox.Enabled = IsOn && (rbRaw.Checked || rbRepBuf.Checked);

            if (rbAutodetect.Checked)
            {
                // In autodetect the device is always reached as a client. Clearing the box fires
                // ServerCheckBox_CheckedChanged, which re-enters UpdateGUI once when the value
                // actually changes.
                ServerCheckBox.Checked = false;
                // Overrides the TEA enable set above. The box keeps whatever checked value it had.
                TeaCheckBox.Enabled = false;
                // This overrides the earlier KeysEdit rule and must stay after it. In autodetect
                // the keys stay editable whenever idle, even though TEA cannot be ticked.
                KeysEdit.Enabled = IsOn;
                if (KeysEdit.Enabled)
                {
                    KeysEdit.BackColor = Color.FromName("Window");
                }
                else
                {
                    KeysEdit.BackColor = Color.FromName("ButtonFace");
                }
            }
            if(rbRepBuf.Checked)
            {
                // RepBuf never runs with NVT. Clearing it re-enters UpdateGUI through
                // NvtCheckBox_CheckedChanged when the value changes.
                NvtCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Starts a search. Progress, results and failure come back through the three Udps handlers
        /// below.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            Udps.Search();
        }
        /// <summary>
        /// Search stays disabled until OnSearch or OnError turns it back on.
        /// </summary>
        private void Udps_OnSearching()
        {
            SearchButton.Enabled = false;
            StatusBar.Text = "Searching...";

        }
        /// <summary>
        /// Re-enables Search and opens a dialog over the search results. The device chosen there is
        /// copied into the IP and port fields.
        /// </summary>
        private void Udps_OnSearch()
        {
            // A new dialog is created for each search result.
            UdpSearchF.FormUdpSearch UdpsDialog = new UdpSearchF.FormUdpSearch();
            int AIndex;

            SearchButton.Enabled = true;
            StatusBar.Text = "Done";
            // Only a true return uses AIndex. A cancelled dialog changes nothing.
            if (UdpsDialog.ShowUdpsDialog(Udps, out AIndex))
            {
                // A result of -1 leaves the IP and port fields as they were.
                if (Udps.GetDevice(AIndex) != -1)
                {
                    IPEdit.Text = Udps.IP.ToString();
                    PortEdit.Text = Udps.Port.ToString();
                }
            }
        }
        /// <summary>
        /// Re-enables Search so the user can retry. The error code is not shown.
        /// </summary>
        private void Udps_OnError(UdpsAx.UdpsErrorT Code)
        {
            SearchButton.Enabled = true;
            StatusBar.Text = "Error";
        }
        /// <summary>
        /// Returns false, with an error in the log, when PortEdit does not hold a decimal integer.
        /// The session is then not started.
        /// </summary>
        private bool GUIToObject()
        {
            int Port;
            // The IP is pushed before the port is checked, so a failed parse still leaves the new
            // IP in PsDowl.
            PsDowl.IP = IPEdit.Text;
            // TryParse accepts any Int32 text: "8080" gives 8080, while "abc" or "" fails here. No
            // range check is made.
            if (!int.TryParse(PortEdit.Text, out Port))
            {
                LogMessage("Error: Port must be a number");
                return false;
            }
            PsDowl.Port = Port;
            // The downloader takes flags as 1 or 0, not as bool.
            if (TeaCheckBox.Checked)
            {
                PsDowl.Tea = 1;
            } else {
                PsDowl.Tea = 0;
            }
            // Keys are copied even with TEA off, because autodetect uses them without the TEA box.
            PsDowl.TeaKeys = KeysEdit.Text;
            if (ServerCheckBox.Checked)
            {
                PsDowl.Server = 1;
            } else {
                PsDowl.Server = 0;
            }
            if (NvtCheckBox.Checked)
            {
                PsDowl.Nvt = 1;
            } else {
                PsDowl.Nvt = 0;
            }
            // Precedence is autodetect, then RepBuf; anything else falls back to Raw.
            if (rbAutodetect.Checked)
            {
                PsDowl.Mode = PsDowlModeT.PSDOWL_MODE_AUTO;
            }
            else if (rbRepBuf.Checked)
            {
                PsDowl.Mode = PsDowlModeT.PSDOWL_MODE_REPBUF;
            }
            else
            {
                PsDowl.Mode = PsDowlModeT.PSDOWL_MODE_RAW;
            }
            return true;
        }

        /// <summary>
        /// One button drives the whole session by status. Off starts a listen or a download, Listen
        /// stops listening, and any connected state is ended. A server drops its client with
        /// CloseClient, a client closes.
        /// </summary>
        private void GetButton_Click(object sender, EventArgs e)
        {
            // The switch works on the live status, so a click means Start, Stop listening or End,
            // depending on the session state.
            switch (PsDowl.GetStatus())
            {
                case PsDowlStatusT.PSDOWL_STATUS_CLOSE:
                    // ListView.Clear removes the log items before validation, so a port error is
                    // the only line left.
                    LogListBox.Clear();
                    if (!GUIToObject())
                    {
                        break;
                    }
                    // Server mode waits for the device to connect. Client mode connects and
                    // downloads.
                    if (ServerCheckBox.Checked)
                    {
                        PsDowl.Listen();
                    } else {
                        PsDowl.Get();
                    }
                    break;
                // Stops a server that has no client yet.
                case PsDowlStatusT.PSDOWL_STATUS_LISTEN:
                    PsDowl.Close();
                    break;
                default:
                    // The checkbox is disabled outside Off, so it still matches the mode the
                    // session was started with.
                    if (ServerCheckBox.Checked)
                    {
                        PsDowl.CloseClient();
                    } else {
                        PsDowl.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// There is no status check here because UpdateGUI enables this button only for an idle
        /// client in RepBuf mode.
        /// </summary>
        private void GetAllButton_Click(object sender, EventArgs e)
        {
            LogListBox.Clear();
            if (GUIToObject())
            {
                PsDowl.GetAll();
            }
        }

        /// <summary>
        /// Has the same precondition as Get All, and also clears the log and pushes settings before
        /// the call.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            LogListBox.Clear();
            if (GUIToObject())
            {
                PsDowl.Delete();
            }
        }

        /// <summary>
        /// A radio switch raises CheckedChanged on both the button being cleared and the one being
        /// set, so UpdateGUI runs twice per switch.
        /// </summary>
        private void rbRaw_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void rbRepBuf_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void rbAutodetect_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void NvtCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void ServerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }
        /// <summary>
        /// Bytes received in the current session. It is reset on Connect and on Listen.
        /// </summary>
        long Counter;

        /// <summary>
        /// Ticking TEA makes the keys editable in Raw and RepBuf modes.
        /// </summary>
        private void TeaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }
        /// <summary>
        /// Reports each status change in the status bar and the log. A new session resets the byte
        /// counter and the autodetect label.
        /// </summary>
        void PsDowl_OnStatus(string AIP, int APort, PsDowlStatusT AStatus)
        {
            switch (AStatus)
            {
                // Starting a client session clears the previous session's count and detected mode.
                case PsDowlStatusT.PSDOWL_STATUS_CONNECTING:
                    StatusBar.Text = "Connecting...";
                    LogMessage("Connecting to device " + AIP + ":" + APort.ToString() + "..");
                    Counter = 0;
                    CountLabel.Text = Counter.ToString() + " bytes";
                    AutoLabel.Text = "-";
                    break;
                // All three client operations count as connected. Which one ran is reported later
                // in OnDisconnect.
                case PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD:
                case PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD_ALL:
                case PsDowlStatusT.PSDOWL_STATUS_DELETE:
                    StatusBar.Text = "Connected";
                    // Server holds the value pushed by GUIToObject when the session began, not the
                    // live checkbox.
                    if(PsDowl.Server == 1)
                    {
                        LogMessage("Client device " + AIP + ":" + APort.ToString() + " connected");
                    } else {
                        LogMessage("Connection to the device " + AIP + ":" + APort.ToString());
                    }
                    LogMessage("Please, wait...");
                    break;

                // A server session resets the counter when it starts listening, not when the
                // client connects.
                case PsDowlStatusT.PSDOWL_STATUS_LISTEN:
                    StatusBar.Text = "Listen";
                    LogMessage("Listening on port " + APort.ToString() + " successfully");
                    Counter = 0;
                    CountLabel.Text = Counter.ToString() + " bytes";
                    AutoLabel.Text = "-";
                    break;

                // The close line always includes the port, whichever mode was running.
                case PsDowlStatusT.PSDOWL_STATUS_CLOSE:
                    StatusBar.Text = "Close";
                    LogMessage("Close server listening on port " + APort.ToString());
                    break;
            }
            // Refreshing here makes button captions and enabled states follow each status change.
            UpdateGUI();
        }

        /// <summary>
        /// Each chunk is appended to the output file, which is opened and closed per chunk.
        /// OpenOrCreate does not truncate, so data from earlier sessions is kept and new bytes
        /// follow it. A relative name such as "./buffer.dat" resolves against the current working
        /// directory.
        /// </summary>
        void PsDowl_OnReceive(int ASize)
        {
            // Read fills FData with the received data and returns the number of bytes it holds.
            object FData;
            int FSz;
            FSz = PsDowl.Read(out FData, ASize);
            // A chunk of zero bytes skips the file and leaves the counter unchanged.
            if(FSz > 0)
            {
                try
                {
                    // If FData is not a byte array, the cast throws and the catch below reports
                    // it.
                    byte[] Buf = (byte[])FData;
                    // The file name is read from the edit on every chunk. That edit is disabled
                    // while a session runs, so one session always writes to one file. Example: a
                    // 1000-byte file plus a 256-byte chunk becomes 1256 bytes, and Counter goes
                    // from 0 to 256.
                    using (FileStream fs = new FileStream(FileNameEdit.Text, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        // A new or empty file is already positioned at its end.
                        if (fs.Length > 0)
                        {
                            fs.Seek(0, SeekOrigin.End);
                        }
                        // Writes only the first FSz bytes of the array.
                        fs.Write(Buf, 0, FSz);
                        fs.Flush();
                    }
                }
                catch(Exception Ex)
                {
                    // A failed write or cast drops only this chunk. The session goes on.
                    MessageBox.Show(Ex.Message);
                }
                
            }
            // Counter grows by FSz even if the write failed, so it shows bytes received rather
            // than bytes saved.
            Counter += FSz;
            // Shows the running total, for example "256 bytes" after the first 256-byte chunk.
            CountLabel.Text = Counter.ToString() + " bytes";
        }
        /// <summary>
        /// Shows the configuration reported by the device in autodetect mode, replacing the "-" set
        /// when the session started.
        /// </summary>
        void PsDowl_OnAutoDetect(int ARepBuf, int ANvt, int ATea)
        {
            // Only a value of 1 means RepBuf; any other value is reported as RAW. The NVT and TEA
            // flags are shown as the raw numbers received.
            if (ARepBuf == 1)
            {
                AutoLabel.Text = "RepBuf mode, NVT: " + ANvt.ToString() + ", TEA: " + ATea.ToString();
            }
            else
            {
                AutoLabel.Text = "RAW mode, NVT: " + ANvt.ToString() + ", TEA: " + ATea.ToString();
            }
            // The log line repeats the label text, so the detected mode stays in the history after
            // the label is reset.
            LogMessage("Detected device configuration: " + AutoLabel.Text);
        }

        /// <summary>
        /// Logs the end of a session. AStatus is the operation that was running, which selects the
        /// success line.
        /// </summary>
        void PsDowl_OnDisconnect(string AIP, int APort, PsDowlStatusT AStatus, int AReady) 
        {
            LogMessage("Disconnect device " + AIP + ":" + APort.ToString());
            // The success line is logged only when AReady is 1. Otherwise just the disconnect is
            // reported.
            if (AReady == 1)
            {
                // A status outside the three operations adds no success line even when AReady is
                // 1.
                switch (AStatus)
                {
                    case PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD:
                        LogMessage("Download data was sufccessful");
                        break;
                    case PsDowlStatusT.PSDOWL_STATUS_DOWNLOAD_ALL:
                        LogMessage("Download all data was sufccessful");
                        break;
                    case PsDowlStatusT.PSDOWL_STATUS_DELETE:
                        LogMessage("Delete buffer was sufccessful");
                        break;
                }
            }
            // Returns the controls to the state that matches the new downloader status.
            UpdateGUI();
        }

        /// <summary>
        /// Logs a known failure in plain words and any other failure with the SDK code and text,
        /// then refreshes the controls.
        /// </summary>
        void PsDowl_OnError(PsDowlErrorT ACode, int ASdkCode, string ASdkDesc)
        {
            switch (ACode)
            {
                case PsDowlErrorT.PSDOWL_ERROR_CONNECT:
                    // IP and Port are the values last pushed by GUIToObject, which may differ from
                    // the current edits.
                    LogMessage("Error: Connect to device " + PsDowl.IP + ":" + PsDowl.Port.ToString() + " failed");
                    break;

                case PsDowlErrorT.PSDOWL_ERROR_LISTEN:
                    // Uses the pushed port rather than the current edit, matching the connect
                    // message above.
                    LogMessage("Error: Listening on port " + PsDowl.Port.ToString() + " failed");
                    break;

                case PsDowlErrorT.PSDOWL_ERROR_TEA_AUTH:
                    LogMessage("Error: Authorization failed");
                    break;

                case PsDowlErrorT.PSDOWL_ERROR_TEA_AUTH_EXPECT:
                    LogMessage("Error: Probably the device expects authorization");
                    break;

                default:
                    // Errors without a case of their own show the SDK code and its description.
                    LogMessage("Error " + ASdkCode.ToString() + ": " + ASdkDesc);
                    break;
            }
            // A failed connect or listen must re-enable the settings, so UpdateGUI runs for every
            // error.
            UpdateGUI();
        }

        private void BrowseSpeedButton_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the current file name.
            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                FileNameEdit.Text = SaveDialog.FileName;
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose the
        /// form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires every control. rbAutodetect is set to checked before its
        /// CheckedChanged handler is attached, so building the form never calls UpdateGUI while
        /// PsDowl is still null. The defaults are port 23, the sample TEA keys and "./buffer.dat"
        /// as the output file.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.SearchButton = new Button();
            this.PortEdit = new TextBox();
            this.IPEdit = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.LogListBox = new ListView();
            this.groupBox2 = new GroupBox();
            this.KeysEdit = new TextBox();
            this.ServerCheckBox = new CheckBox();
            this.TeaCheckBox = new CheckBox();
            this.NvtCheckBox = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.rbAutodetect = new RadioButton();
            this.rbRepBuf = new RadioButton();
            this.rbRaw = new RadioButton();
            this.groupBox4 = new GroupBox();
            this.CountLabel = new Label();
            this.AutoLabel = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.StatusBar = new ToolStripStatusLabel();
            this.GetButton = new Button();
            this.DeleteButton = new Button();
            this.GetAllButton = new Button();
            this.groupBox5 = new GroupBox();
            this.FileNameEdit = new TextBox();
            this.label7 = new Label();
            this.BrowseSpeedButton = new Button();
            this.SaveDialog = new SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(312, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Log List:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SearchButton);
            this.groupBox1.Controls.Add(this.PortEdit);
            this.groupBox1.Controls.Add(this.IPEdit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(289, 81);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Device ";
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new Point(208, 37);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new Size(75, 23);
            this.SearchButton.TabIndex = 5;
            this.SearchButton.Text = "&Search...";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new EventHandler(this.SearchButton_Click);
            // 
            // PortEdit
            // 
            this.PortEdit.Location = new Point(139, 40);
            this.PortEdit.Name = "PortEdit";
            this.PortEdit.Size = new Size(46, 20);
            this.PortEdit.TabIndex = 4;
            this.PortEdit.Text = "23";
            // 
            // IPEdit
            // 
            this.IPEdit.Location = new Point(16, 40);
            this.IPEdit.Name = "IPEdit";
            this.IPEdit.Size = new Size(105, 20);
            this.IPEdit.TabIndex = 3;
            this.IPEdit.Text = "192.168.1.42";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(136, 24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Port:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new Point(127, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(20, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "IP:";
            // 
            // LogListBox
            // 
            this.LogListBox.Location = new Point(315, 24);
            this.LogListBox.Name = "LogListBox";
            this.LogListBox.Size = new Size(325, 189);
            this.LogListBox.TabIndex = 2;
            this.LogListBox.UseCompatibleStateImageBehavior = false;
            this.LogListBox.View = View.List;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.KeysEdit);
            this.groupBox2.Controls.Add(this.ServerCheckBox);
            this.groupBox2.Controls.Add(this.TeaCheckBox);
            this.groupBox2.Controls.Add(this.NvtCheckBox);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new Point(8, 95);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(289, 182);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Settings ";
            // 
            // KeysEdit
            // 
            this.KeysEdit.Location = new Point(44, 144);
            this.KeysEdit.Name = "KeysEdit";
            this.KeysEdit.Size = new Size(225, 20);
            this.KeysEdit.TabIndex = 4;
            this.KeysEdit.Text = "01020304:05060708:090A0B0C:0D0E0F10";
            // 
            // ServerCheckBox
            // 
            this.ServerCheckBox.AutoSize = true;
            this.ServerCheckBox.Location = new Point(174, 101);
            this.ServerCheckBox.Name = "ServerCheckBox";
            this.ServerCheckBox.Size = new Size(81, 17);
            this.ServerCheckBox.TabIndex = 3;
            this.ServerCheckBox.Text = "TCP Server";
            this.ServerCheckBox.UseVisualStyleBackColor = true;
            this.ServerCheckBox.CheckedChanged += new EventHandler(this.ServerCheckBox_CheckedChanged);
            // 
            // TeaCheckBox
            // 
            this.TeaCheckBox.AutoSize = true;
            this.TeaCheckBox.Location = new Point(12, 112);
            this.TeaCheckBox.Name = "TeaCheckBox";
            this.TeaCheckBox.Size = new Size(83, 17);
            this.TeaCheckBox.TabIndex = 2;
            this.TeaCheckBox.Text = "TEA Enable";
            this.TeaCheckBox.UseVisualStyleBackColor = true;
            this.TeaCheckBox.CheckedChanged += new EventHandler(this.TeaCheckBox_CheckedChanged);
            // 
            // NvtCheckBox
            // 
            this.NvtCheckBox.AutoSize = true;
            this.NvtCheckBox.Location = new Point(12, 89);
            this.NvtCheckBox.Name = "NvtCheckBox";
            this.NvtCheckBox.Size = new Size(84, 17);
            this.NvtCheckBox.TabIndex = 1;
            this.NvtCheckBox.Text = "NVT Enable";
            this.NvtCheckBox.UseVisualStyleBackColor = true;
            this.NvtCheckBox.CheckedChanged += new EventHandler(this.NvtCheckBox_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbAutodetect);
            this.groupBox3.Controls.Add(this.rbRepBuf);
            this.groupBox3.Controls.Add(this.rbRaw);
            this.groupBox3.Location = new Point(6, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(277, 53);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Mode ";
            // 
            // rbAutodetect
            // 
            this.rbAutodetect.AutoSize = true;
            this.rbAutodetect.Checked = true;
            this.rbAutodetect.Location = new Point(186, 19);
            this.rbAutodetect.Name = "rbAutodetect";
            this.rbAutodetect.Size = new Size(77, 17);
            this.rbAutodetect.TabIndex = 2;
            this.rbAutodetect.TabStop = true;
            this.rbAutodetect.Text = "Autodetect";
            this.rbAutodetect.UseVisualStyleBackColor = true;
            this.rbAutodetect.CheckedChanged += new EventHandler(this.rbAutodetect_CheckedChanged);
            // 
            // rbRepBuf
            // 
            this.rbRepBuf.AutoSize = true;
            this.rbRepBuf.Location = new Point(98, 19);
            this.rbRepBuf.Name = "rbRepBuf";
            this.rbRepBuf.Size = new Size(61, 17);
            this.rbRepBuf.TabIndex = 1;
            this.rbRepBuf.Text = "RepBuf";
            this.rbRepBuf.UseVisualStyleBackColor = true;
            this.rbRepBuf.CheckedChanged += new EventHandler(this.rbRepBuf_CheckedChanged);
            // 
            // rbRaw
            // 
            this.rbRaw.AutoSize = true;
            this.rbRaw.Location = new Point(6, 19);
            this.rbRaw.Name = "rbRaw";
            this.rbRaw.Size = new Size(47, 17);
            this.rbRaw.TabIndex = 0;
            this.rbRaw.Text = "Raw";
            this.rbRaw.UseVisualStyleBackColor = true;
            this.rbRaw.CheckedChanged += new EventHandler(this.rbRaw_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.CountLabel);
            this.groupBox4.Controls.Add(this.AutoLabel);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new Point(8, 283);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(289, 62);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Status ";
            // 
            // CountLabel
            // 
            this.CountLabel.AutoSize = true;
            this.CountLabel.Location = new Point(97, 39);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.Size = new Size(41, 13);
            this.CountLabel.TabIndex = 3;
            this.CountLabel.Text = "0 bytes";
            // 
            // AutoLabel
            // 
            this.AutoLabel.AutoSize = true;
            this.AutoLabel.Location = new Point(97, 16);
            this.AutoLabel.Name = "AutoLabel";
            this.AutoLabel.Size = new Size(10, 13);
            this.AutoLabel.TabIndex = 2;
            this.AutoLabel.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 39);
            this.label6.Name = "label6";
            this.label6.Size = new Size(54, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Data size:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(62, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Autodetect:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.StatusBar});
            this.statusStrip1.Location = new Point(0, 348);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(652, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusBar
            // 
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new Size(33, 17);
            this.StatusBar.Text = "Close";
            // 
            // GetButton
            // 
            this.GetButton.Location = new Point(315, 312);
            this.GetButton.Name = "GetButton";
            this.GetButton.Size = new Size(105, 25);
            this.GetButton.TabIndex = 6;
            this.GetButton.Text = "Down&load";
            this.GetButton.UseVisualStyleBackColor = true;
            this.GetButton.Click += new EventHandler(this.GetButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new Point(426, 312);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new Size(105, 25);
            this.DeleteButton.TabIndex = 7;
            this.DeleteButton.Text = "&Delete";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // GetAllButton
            // 
            this.GetAllButton.Location = new Point(537, 312);
            this.GetAllButton.Name = "GetAllButton";
            this.GetAllButton.Size = new Size(105, 25);
            this.GetAllButton.TabIndex = 8;
            this.GetAllButton.Text = "Download &All";
            this.GetAllButton.UseVisualStyleBackColor = true;
            this.GetAllButton.Click += new EventHandler(this.GetAllButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.FileNameEdit);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.BrowseSpeedButton);
            this.groupBox5.Location = new Point(318, 225);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(321, 67);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " Output File: ";
            // 
            // FileNameEdit
            // 
            this.FileNameEdit.Location = new Point(18, 33);
            this.FileNameEdit.Name = "FileNameEdit";
            this.FileNameEdit.Size = new Size(230, 20);
            this.FileNameEdit.TabIndex = 2;
            this.FileNameEdit.Text = "./buffer.dat";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(15, 17);
            this.label7.Name = "label7";
            this.label7.Size = new Size(52, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Filename:";
            // 
            // BrowseSpeedButton
            // 
            this.BrowseSpeedButton.Location = new Point(254, 33);
            this.BrowseSpeedButton.Name = "BrowseSpeedButton";
            this.BrowseSpeedButton.Size = new Size(27, 20);
            this.BrowseSpeedButton.TabIndex = 0;
            this.BrowseSpeedButton.Text = "...";
            this.BrowseSpeedButton.UseVisualStyleBackColor = true;
            this.BrowseSpeedButton.Click += new EventHandler(this.BrowseSpeedButton_Click);
            // 
            // SaveDialog
            // 
            this.SaveDialog.Filter = "Data Files (*.dat)|*.dat";
            this.SaveDialog.InitialDirectory = "./";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(652, 370);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.GetAllButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.GetButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.LogListBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "EX518: PortStore Downloader";
            this.Load += new EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
