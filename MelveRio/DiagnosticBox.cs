/*
 * Runs a series of network and system diagnostics through the DataProcessor and shows their
 * labelled output in a read-only text box, advancing a progress bar once per step. The Start
 * button picks one of two paths in GatherDiags: a bandwidth test run entirely on a background
 * worker, or synchronous queries on the UI thread followed by a DirectX diagnostic on a worker.
 * The buttons and check box stay disabled until that worker's completion handler enables them
 * again. The text can be saved to a file, and an overload gathers a shorter report and writes it
 * straight to a given path.
 */
using MelveRio.resources;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MelveRio
{
    
    public partial class DiagnosticBox : Form
    {
        /// <summary>
        /// One instance serves every gathering path, including the calls made from background
        /// worker threads.
        /// </summary>
        private DataProcessor data = new DataProcessor();
        public DiagnosticBox()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(DiagnosticBox_FormClosing);
            // Eight matches GatherDiags(string): seven synchronous steps plus one when the DirectX
            // diagnostic succeeds. Run_Button_Click sets its own maximum for the other paths.
            progressBar1.Maximum = 8;
            Run_Button.Text = Resources.Start;
            SaveFile_Button.Text = Resources.Save;
        }
        /// <summary>
        /// Appends a separator, the header and then the input, so each section starts on a fresh
        /// line under its title. It touches the control directly, so it must run on the UI thread.
        /// </summary>
        public void AddText(string _input, string header)
        {
            OutputTextBox.Text += "\r\n____________________________\r\n\r\n" + header + "\r\n";
            OutputTextBox.Text += _input;
        }

        /// <summary>
        /// Shows a new save dialog with a default name and text filter. On OK the file is first
        /// written with placeholder text, then overwritten by the StreamWriter with the whole text
        /// box content plus a trailing newline. Cancelling writes nothing.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.FileName = "KCCDiagnostics.txt";
            save.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            save.Title = "Save";
            if (save.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(save.FileName, "test");
                using (StreamWriter outputFile = new StreamWriter(save.FileName))
                {
                    outputFile.WriteLine(OutputTextBox.Text);
                }
            }
        }
        private void OutputTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void DiagnosticBox_Load(object sender, EventArgs e)
        {
        }
        private void SaveFile_Button_Click(object sender, EventArgs e)
        {
            // Nulls are passed because the handler reads neither argument.
            saveFileDialog1_FileOk(null,null);
        }

        private void Run_Button_Click(object sender, EventArgs e)
        {
            // These are enabled again only in a worker's RunWorkerCompleted handler, which blocks
            // a second run while one is in progress.
            Run_Button.Enabled = false;
            SaveFile_Button.Enabled = false;
            speedTest_checkBox.Enabled = false;
            if (speedTest_checkBox.Checked)
            {
                // Two steps: one before the worker starts and one when it succeeds, so a failed
                // test leaves the bar at 1 of 2.
                progressBar1.Maximum = 2;
                progressBar1.Value = 0;
                OutputTextBox.Text = "";
                OutputTextBox.Text += "===== Bandwidth Test Diagnostics =====\r\n";
                OutputTextBox.Text += DateTime.Now;
                OutputTextBox.Text += "\r\n\r\nTest may take a few minutes. please wait...\r\n\r\n";
                GatherDiags();
            }
            else
            {
                // Ten synchronous steps in GatherDiags plus one when dxdiag succeeds gives 11.
                progressBar1.Maximum = 11;
                progressBar1.Value = 0;
                OutputTextBox.Text = "";
                OutputTextBox.Text += "===== MelveRio =====\r\n";
                OutputTextBox.Text += DateTime.Now;
                GatherDiags();
            }
        }
        /// <summary>
        /// Builds the report for whichever path the check box selects. On the normal path each
        /// DataProcessor query blocks the UI thread until it returns; only the DirectX step runs on
        /// a worker.
        /// </summary>
        private void GatherDiags()
        {
            string consoleText = "";
            string total = "";
            if (speedTest_checkBox.Checked)
            {
                progressBar1_Step();
                var backgroundWorker = new System.ComponentModel.BackgroundWorker();

                backgroundWorker.DoWork += (s, args) =>
                {
                    // consoleText is a captured local, so this ref write is the value the
                    // completion handler reads afterwards.
                    args.Result = data.runSpeedTestDiag(ref consoleText);
                };

                // RunWorkerCompleted is raised on the UI thread because the worker is started from
                // it, so controls can be touched directly here. The buttons come back whether or
                // not the worker succeeds.
                backgroundWorker.RunWorkerCompleted += (s, args) =>
                {
                    // Error is tested first because reading Result after the work threw raises an
                    // exception. A false or failed result skips the output but still enables the
                    // controls.
                    bool result = args.Error == null && (bool) args.Result;

                    if (result)
                    {
                        AddText(consoleText, "Bandwidth Test Output:");
                        progressBar1_Step();
                    }
                    Run_Button.Enabled = true;
                    SaveFile_Button.Enabled = true;
                    speedTest_checkBox.Enabled = true;
                };

                backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Each section runs one query, appends a separator and title, then steps the bar.
                // Sections collect in total and reach the text box in one assignment, so nothing
                // appears until all ten finish.
                consoleText = data.GetExe();
                total = "";
                total += "\r\n____________________________\r\n\r\nKiller Network Service Version:\r\n";
                total += consoleText;

                progressBar1_Step();

                consoleText = data.GetSys();
                total += "\r\n____________________________\r\n\r\nKiller Driver versions:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runScQuery();
                total += "\r\n____________________________\r\n\r\nRN Traffic Control Service status:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runScQueryKNS();
                total += "\r\n____________________________\r\n\r\nKiller Network Service status:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runNetshWlanInterfaces();
                total += "\r\n____________________________\r\n\r\nWireless Connection Information:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runIpconfig();
                total += "\r\n____________________________\r\n\r\nIP Config:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runNetcfg();
                total += "\r\n____________________________\r\n\r\nNetCFG/Network Stack Information:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runNetsh();
                total += "\r\n____________________________\r\n\r\nWireless Network Information:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.runNetcfg();
                total += "\r\n____________________________\r\n\r\nNetwork Stack Information:\r\n";
                total += consoleText;
                progressBar1_Step();

                consoleText = data.getLinkStatus();
                total += "\r\n____________________________\r\n\r\nLink State Information:\r\n";
                total += consoleText;
                progressBar1_Step();
                OutputTextBox.Text += total;

                // Started only after the synchronous sections, so the DirectX output is appended
                // after them.
                var backgroundWorker = new System.ComponentModel.BackgroundWorker();

                backgroundWorker.DoWork += (s, args) =>
                {
                    args.Result = data.runDxdiag(ref consoleText);
                };

                backgroundWorker.RunWorkerCompleted += (s, args) =>
                {
                    bool result = args.Error == null && (bool)args.Result;

                    if (result)
                    {
                        AddText(consoleText, "DirectX Diagnostic:");
                        progressBar1_Step();
                    }
                    Run_Button.Enabled = true;
                    SaveFile_Button.Enabled = true;
                    speedTest_checkBox.Enabled = true;
                };

                backgroundWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Builds its own header and seven sections, appends them to the existing text without
        /// clearing it, then writes the report to strFileName when the DirectX worker completes.
        /// </summary>
        public void GatherDiags(string strFileName)
        {
            string total = "";
            Run_Button.Enabled = false;
            progressBar1.Value = 0;
            total += "===== MelveRio =====\r\n";
            total += DateTime.Now;
            string consoleText = data.GetExe();
            total += "\r\n____________________________\r\n\r\nKiller Network Service Version:\r\n";
            total += consoleText;

            progressBar1_Step();

            consoleText = data.GetSys();
            total += "\r\n____________________________\r\n\r\nKiller Driver versions:\r\n";
            total += consoleText;
            progressBar1_Step();

            consoleText = data.runScQuery();
            total += "\r\n____________________________\r\n\r\nRN Traffic Control Service status:\r\n";
            total += consoleText;
            progressBar1_Step();

            consoleText = data.runScQueryKNS();
            total += "\r\n____________________________\r\n\r\nKiller Network Service status:\r\n";
            total += consoleText;
            progressBar1_Step();

            consoleText = data.runNetshWlanInterfaces();
            total += "\r\n____________________________\r\n\r\nWireless Connection Information:\r\n";
            total += consoleText;
            progressBar1_Step();

            consoleText = data.runIpconfig();
            total += "\r\n____________________________\r\n\r\nIP Config:\r\n";
            total += consoleText;
            progressBar1_Step();

            consoleText = data.runNetsh();
            total += "\r\n____________________________\r\n\r\nWireless Network Information:\r\n";
            total += consoleText;
            progressBar1_Step();
            OutputTextBox.Text += total;

            var backgroundWorker = new System.ComponentModel.BackgroundWorker();

            backgroundWorker.DoWork += (s, args) =>
            {
                // The ref write lands in the captured consoleText that the completion handler
                // appends to total.
                args.Result = data.runDxdiag(ref consoleText);
            };

            backgroundWorker.RunWorkerCompleted += (s, args) =>
            {
                // Same short-circuit as the other handlers, so Result is read only when the work
                // did not throw.
                bool result = args.Error == null && (bool)args.Result;

                if (result)
                {
                    total += "\r\n____________________________\r\n\r\nDirectX Diagnostic:\r\n";
                    total += consoleText;
                    OutputTextBox.Text += total;
                    progressBar1_Step();
                }
                Run_Button.Enabled = true;
                SaveFile_Button.Enabled = true;

                // Written once the worker has finished, so it holds the DirectX section when
                // that step succeeded.
                SaveFileDialog save = new SaveFileDialog();
                save.FileName = strFileName;
                // File.WriteAllText creates or overwrites the file, and this runs whether or not
                // dxdiag succeeded.
                File.WriteAllText(save.FileName, total);
            };

            backgroundWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Step is set to 1 before every PerformStep, so each call advances by one. ProgressBar
        /// keeps Value at or below Maximum, so extra steps stop there.
        /// </summary>
        private void progressBar1_Step()
        {
            progressBar1.Step = 1;
            progressBar1.PerformStep();
        }
        /// <summary>
        /// Moves an append onto the UI thread through Invoke for callers on other threads. Invoke
        /// waits until the UI thread has run the delegate.
        /// </summary>
        private void DelegateOutputAddText(string _string)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                OutputTextBox.Text += _string;
            }));
        }

        /// <summary>
        /// Kills every running process named speedtest or dxdiag, whether or not this form started
        /// it. All exceptions are swallowed so closing goes ahead, but the first failure stops the
        /// remaining kills.
        /// </summary>
        private void DiagnosticBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                foreach (var process in Process.GetProcessesByName("speedtest"))
                {
                    process.Kill();
                }
                foreach (var process in Process.GetProcessesByName("dxdiag"))
                {
                    process.Kill();
                }
            }
            catch(Exception)
            { }
        }
    }
}
