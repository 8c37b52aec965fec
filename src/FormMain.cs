/*
 * Runs a single firmware update from a WinForms window. On load it fills the port list, Browse
 * parses a chosen file into the shared SRecordInterpreter, and Start hands that interpreter and
 * the selected port to Updater.SendUpdate on a thread-pool thread. The worker reads the combo box
 * and writes the log, button and progress bar only through Invoke, because those controls belong
 * to the UI thread. The bStop field carries the Stop request to the running update. Start does
 * nothing until a file path is shown, which happens only after a successful Browse.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Master9_updater
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Set by the Stop click on the UI thread and passed by reference to SendUpdate, so the
        /// update is given this field itself rather than a copy of its value; it is cleared before
        /// each start.
        /// </summary>
        bool bStop;
        private string _lastLoadedFile;

        /// <summary>
        /// One interpreter is reused for every load; a failed Open keeps its earlier records, so
        /// the last file that loaded successfully is the one that gets sent.
        /// </summary>
        private SRecordInterpreter fileSRecords = new SRecordInterpreter();


        public FormMain()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog_.ShowDialog() != DialogResult.OK) return;
            int sRecordsLoaded = fileSRecords.Open(openFileDialog_.FileName);
            // Open returns 0 for an unreadable file or any line that fails to parse, so only a
            // positive count updates the path box and log; otherwise the old path and records
            // remain.
            if (sRecordsLoaded > 0)
            {
                txtFilePath.Text = _lastLoadedFile = openFileDialog_.FileName;
                txtConsole.Text = "Module \"" + fileSRecords.ModuleName + "\" Successfully loaded. (Total " + sRecordsLoaded +
                                  " s-records loaded)\n\n";
            }
            else
                MessageBox.Show("Cannot open the file " + openFileDialog_.FileName, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            cmbDevicePort.Items.Clear();
            string[] serialPorts = Master9HwFinder.GetMaster9_SerialPorts();
            string deviceLabel = "Master-9 Device @ ";
            // Retry queries again for matching devices; Cancel falls back to every COM port on the
            // machine, labelled as unknown, and returns with an empty list if there are none.
            if (serialPorts.Length == 0)
                while (serialPorts.Length == 0)
                    if (MessageBox.Show("Can not find a MASTER-9 device!\r\nPlease Make sure that the device is connected\r\nand the device driver is properly installed!",
                                        "Device not found!", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                    {
                        serialPorts = Master9HwFinder.GetAvailableComPorts();
                        if (serialPorts.Length == 0)
                            return;
                        // This prefix and the one above must match the prefixes StartUpdate strips
                        // to recover the bare port name.
                        deviceLabel = "Unknown @ ";
                        break;
                    }
                    else
                        serialPorts = Master9HwFinder.GetMaster9_SerialPorts();
            cmbDevicePort.Items.AddRange(Array.ConvertAll(serialPorts, comNumber => deviceLabel + comNumber));
            // Reached only with at least one port in the list, so index 0 exists.
            cmbDevicePort.SelectedIndex = 0;
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // The button text doubles as the running state: "Stop" means a worker is active.
            if (btnStart.Text == "Stop")
            {
                bStop = true;
                txtConsole.Text += "Aborting...\r\n";
            }
            else if (!string.IsNullOrEmpty((string) cmbDevicePort.SelectedItem) && txtFilePath.Text != "")
            {
                bStop = false;
                btnStart.Text = "Stop";
                txtConsole.Text += "\r\nUpdate in progress, please wait...";
                // The update runs on a pool thread so the message loop keeps painting and can
                // still receive the Stop click.
                ThreadPool.QueueUserWorkItem(StartUpdate);
                Refresh();
            }
        }


        private void StartUpdate(object dummy)
        {
            string devicePort = "";
            // Invoke blocks until the UI thread has read the selection, so devicePort is set
            // before SendUpdate runs; for example "Unknown @ COM3" becomes "COM3".
            Invoke((ThreadStart) delegate
                                 {
                                     devicePort = (string) cmbDevicePort.SelectedItem;
                                     devicePort = devicePort.StartsWith("Unknown @ ") ? devicePort.Remove(0, "Unknown @ ".Length) : devicePort.Remove(0, "Master-9 Device @ ".Length);
                                 });

            var result = Updater.SendUpdate(devicePort, fileSRecords, update_type.HardwareUpdate, ref bStop, UpdateProgress);

            // Both outcomes put the button text back to Start, which makes the next click begin a
            // new update.
            if (result == UpdateFailureCodes.Success)
                Invoke((ThreadStart)
                       delegate
                       {
                           txtConsole.Text += "\r\nUpdate successfully completed!";
                           btnStart.Text = "Start";
                       });
            else
                Invoke((ThreadStart)
                    delegate
                    {
                        txtConsole.Text += "\r\nError occurred during update process,\r\nUpdate aborted! (" + result + ")";
                        btnStart.Text = "Start";
                    });
        }

        /// <summary>
        /// Called from the worker and marshalled to the UI thread. The K figures take 32 bytes per
        /// step with integer division, so max 2048 and value 512 show "Programming: 16K out of 64K
        /// (512/2048)".
        /// </summary>
        private void UpdateProgress(int max, int value)
        {
            progressBar1.Invoke((ThreadStart)
                                delegate
                                {
                                    progressBar1.Maximum = max;
                                    progressBar1.Value = value;
                                    this.Text = string.Format("Programming: {0}K out of {1}K ({2}/{3})", 
                                            value * 32 / 1024, max * 32 / 1024, value, max);
                                });
        }
    }
}
