/*
 * Writes a firmware image from a chosen .sgbl file to the device through its bootloader. Load asks
 * for the file and starts the worker, or closes the dialog on cancel. The worker checks the file,
 * enters the bootloader and sends the image over XMODEM-CRC in 1024-byte chunks while reporting
 * percentages. It then sends "1" at the bootloader prompt and polls for about 40 seconds for the
 * outcome. The finally block closes the port on the UI thread; on success it also resets the app
 * to unconnected and allows the dialog to close before disposing it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class FwUpdateControl : UserControl
    {
        public FwUpdateControl()
        {
            InitializeComponent();
        }

        private void FwUpdateControl_Load(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();

            openFile.FileName = "*.sgbl";
            openFile.Filter = "SGBLファイル(*.sgbl)|*.sgbl";
            openFile.FilterIndex = 1;
            openFile.Title = "ファイルを選択してください";

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // The chosen path becomes the worker argument, read back as e.Argument.
                updateBackgroundWorker.RunWorkerAsync(openFile.FileName);
            }
            else
            {
                MessageBox.Show( "ファームウェアアップデートを中止しました。", "アップデート中止", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Cancelling the file choice ends without starting the worker, so the unclosable
                // flag is cleared here before the dialog is disposed.
                DiarogForm.DialogUnclosable = false;
                ParentForm?.Dispose();
            }
        }

        private void updateBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            bool updateResult = false;
            Stopwatch stopwatch = new Stopwatch();

            try
            {
                // A null result from the file check aborts before the port is opened.
                byte[] upDataData = SgblChecker.sbglCheck((string)e.Argument);
                if(upDataData == null)
                {
                    throw new Exception("アップデートファイルを読み込めませんでした。");
                }

                // Each write waits for its expected text before the next step: "BL >" after
                // enter-btl, then "Begin Upload" after sending "2", and only then does XMODEM
                // start.
                SerialController.PortOpen();
                SerialController.PortWriteLine("enter-btl");
                SerialController.PortRead("BL >");
                SerialController.PortWrite("2");
                SerialController.PortRead("Begin Upload");

                XMODEM_FullDotNET xmodem = new XMODEM_FullDotNET(SerialController.Port, XMODEM_FullDotNET.Variants.XModemCRC, 0x1A, 4);
                xmodem.NumCancellationBytesRequired = 3;
                xmodem.NumCancellationBytesToSend = 3;
                xmodem.Send(null);

                int startPoint = 0;
                int yetSending = upDataData.Length;
                byte[] firmSendBuffer = new byte[1024];

                // For a 2500-byte image, the chunks are 1024, 1024, then a new 452-byte buffer,
                // and integer division reports 40, 81 and 100 percent. The termination reason is
                // checked after each chunk, so a failed transfer aborts at once.
                while (yetSending > 0)
                {
                    if (yetSending < 1024) firmSendBuffer = new byte[yetSending];
                    Array.Copy(upDataData, startPoint, firmSendBuffer, 0, firmSendBuffer.Length);

                    xmodem.AddToOutboundPacket(firmSendBuffer);
                    if (xmodem.TerminationReason != XMODEM_FullDotNET.TerminationReasons.None)
                    {
                        throw new Exception("ファームウェアのアップデートに失敗しました。");
                    }

                    startPoint += firmSendBuffer.Length;
                    yetSending -= firmSendBuffer.Length;
                    int percentComplete = (startPoint * 100) / upDataData.Length;
                    bw.ReportProgress(percentComplete);
                }
                if (xmodem.TerminationReason == XMODEM_FullDotNET.TerminationReasons.None) xmodem.EndFile();

                // After the upload, waits for "Serial Upload Complete", gets a fresh "BL >" prompt
                // and sends "1"; the UI then switches to an indeterminate marquee.
                SerialController.PortRead("Serial Upload Complete");
                SerialController.PortWriteLine("\n");
                SerialController.PortRead("BL >");
                SerialController.PortWrite("1");

                this.Invoke((MethodInvoker)(() =>
                {
                    instructLabel1.Text = "ファームウェア切替中";

                    updateProgressLabel.Visible = false;
                    updateProgressBar.Style = ProgressBarStyle.Marquee;
                }));

                stopwatch.Start();
                // Each pass sends a newline, reads and sleeps one second. "BL >" counts as failure
                // and the "okd...>" prompt as success; with neither, reaching 40 s also counts as
                // success.
                while (stopwatch.ElapsedMilliseconds <= 40000)
                {
                    SerialController.PortWriteLine("\n");
                    string responseString = SerialController.PortRead();
                    System.Threading.Thread.Sleep(1000);

                    if (Regex.IsMatch(responseString, "BL >"))
                    {
                        throw new Exception("ファームウェアのアップデートに失敗しました。");
                    }
                    else if (Regex.IsMatch(responseString, "okd.*>"))
                    {
                        updateResult = true;
                        break;
                    }
                    else
                    {
                        if (stopwatch.ElapsedMilliseconds >= 40000)
                        {
                            updateResult = true;
                            break;
                        }
                    }
                }
                this.Invoke((MethodInvoker)(() =>
                {
                    updateProgressBar.Style = ProgressBarStyle.Blocks;
                }));

                // A short pause with the bar in Blocks style before the dialog is closed.
                System.Threading.Thread.Sleep(750);
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    MessageBox.Show(ex.Message, "アップデートエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                stopwatch.Stop();
                this.Invoke((MethodInvoker)(() =>
                {
                    SerialController.PortClose();

                    // Only a successful run resets the app to unconnected and clears the
                    // unclosable flag; the dialog is disposed in both cases, and on success this
                    // happens before the completion message.
                    if (updateResult)
                    {
                        MainForm.mainForm.AppModeSelect(AppMode.UnConnected);
                        DiarogForm.DialogUnclosable = false;
                        ParentForm?.Dispose();

                        MessageBox.Show("ファームウェアアップデートが完了しました。", "アップデート完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ParentForm?.Dispose();
                    }
                }));
            }
        }

        private void updateBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Any exception while updating the bar or the label is caught and ignored.
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    updateProgressBar.Value = e.ProgressPercentage;
                    updateProgressLabel.Text = updateProgressBar.Value + "%";
                    updateProgressBar.Refresh();
                }
                catch
                {
                }
            }));
        }
    }
}
