/*
 * Runs the device connection handshake over the serial port when the control loads, then hands the
 * result to the main form. Load blocks closing of the host dialog, pauses the port check timer and
 * starts the worker. The worker probes for a prompt up to four times and asks the device for its
 * running mode. Depending on the reply, it reads clock, config, identity and firmware version,
 * switches to another dialog page, or reports a failure. The finally block closes the port,
 * selects the app mode, restarts the timer only after a successful connection and disposes the
 * dialog, unless a page switch already disposed this control.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class ConnectionSequenceControl : UserControl
    {
        public ConnectionSequenceControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the dialog open and the periodic port check paused while the worker uses the
        /// serial port; the timer is restarted in the worker's finally block only if a connection
        /// mode was reached.
        /// </summary>
        private void ConnectionSequenceControl_Load(object sender, EventArgs e)
        {
            DiarogForm.DialogUnclosable = true;
            MainForm.serialPortCheckTimer.Stop();

            connectionBackgroundWorker.RunWorkerAsync();
        }

        private void connectionBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The result mode starts as UnConnected and becomes LoggerMode or FwUpdateMode only on
            // the two successful branches; the exception handler forces it back. The counter lives
            // outside the loop so the check after the loop can tell exhaustion from a break.
            AppMode appMode = AppMode.UnConnected;
            int i = 0;

            try
            {
                // Four attempts, i = 0 to 3. Each reopens the port, sends an empty line and reads
                // the reply: an "okd...>" prompt goes on to mode detection, "BL >" goes to the
                // broken-firmware page, and anything else falls through to the sleep and retry.
                for (; i <= 3; ++i)
                {

                    SerialController.PortOpen();
                    SerialController.PortWriteLine("\n");
                    string responseString = SerialController.PortRead();

                    if (Regex.IsMatch(responseString, "okd.*>"))
                    {
                        SerialController.PortWriteLine("get-running-mode");
                        string modeString = SerialController.PortRead();
                        // The port is closed right after reading the mode, so each branch below
                        // reopens it only if it needs further commands.
                        SerialController.PortClose();

                        // A BUSY reply switches the dialog to the stop-recording confirmation page
                        // and disposes this control on the UI thread; because the control is then
                        // disposed, the finally block does nothing.
                        if (modeString.Contains("BUSY"))
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.StopRecConfirm);
                                Dispose(true);
                            }));
                            break;
                        }
                        else if (modeString.Contains("Logger"))
                        {
                            SerialController.PortOpen();
                            // Sets the device clock to local time formatted as yyyyMMddHHmmss and
                            // waits for "OK" before the next command.
                            SerialController.PortWriteLine("set-clock \"" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\"");
                            SerialController.PortRead("OK");
                            SerialController.PortWriteLine("get-config");
                            string configString = SerialController.PortRead();
                            SerialController.PortWriteLine("get-childinfo");
                            string childInfo = SerialController.PortRead("OK");
                            // Serial: "COK", five digits, a digit or A–C, a digit or capital
                            // letter, four digits; no match gives an empty string. The model match
                            // accepts SC- or SC_ plus three digits and an optional dash suffix,
                            // then is normalized, e.g. "SC_COK002-X\r" becomes "SC-COK002-X".
                            MainForm.SerialNumber = Regex.Match(childInfo, @"COK\d{5}(\d|[ABC])(\d|[A-Z])\d{4}").Value;
                            MainForm.ModelNumber = Regex.Match(childInfo, @"SC(-|_)COK\d{3}(-.*|)").Value.Replace('_', '-').Replace("\r", "");
                            SerialController.PortWriteLine("get-fw-ver");
                            // Takes the first digits.digits token from the reply, e.g. "2.1" gives
                            // major 2 and minor 1; if no token is found, int.Parse throws and the
                            // catch block reports a connection failure.
                            string fwVerString = Regex.Match(SerialController.PortRead(), @"\d+\.\d+").Value;
                            MainForm.FwVerMeajor = int.Parse(Regex.Match(fwVerString, @"\d+(?=\.)").Value);
                            MainForm.FwVerMinor = int.Parse(Regex.Match(fwVerString, @"(?<=\.)\d+").Value);
                            SerialController.PortClose();

                            this.Invoke((MethodInvoker)(() =>
                            {
                                MainForm.mainForm.connectionStatusLabel.Text = "接続完了：" + MainForm.SerialNumber + "(" + SerialController.PortName + ")" +
                                                                "\nFwバージョン：" + MainForm.FwVerString + "  型番：" + MainForm.ModelNumber;
                            }));

                            // Logger mode goes on only for firmware below 2.0, e.g. "1.5"
                            // continues while "2.0" throws, and the catch shows the message naming
                            // this tool's assembly version.
                            if (double.Parse(MainForm.FwVerString) >= 2.0)
                            {
                                throw new Exception("おくだけアシスタントツールVer." + Assembly.GetExecutingAssembly().GetName().Version.Major
                                                + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor
                                                + "." + Assembly.GetExecutingAssembly().GetName().Version.Build
                                                + "は、FwVer." + MainForm.FwVerString + "のロガーモードをサポートしていません。\n最新のアシスタントツールを入手してください。");
                            }
                            else
                            {
                                // Unless the device reports no configuration, the reply is cut
                                // down to its first run of digits and capital A–F, and that run is
                                // what ConfigDecode receives on the UI thread.
                                if (!configString.Contains("None"))
                                {
                                    configString = Regex.Match(configString, @"(\d|[A-F])+").Value;
                                }

                                this.Invoke((MethodInvoker)(() =>
                                {
                                    ConfigTranslator.ConfigDecode(configString);
                                }));

                                appMode = AppMode.LoggerMode;
                                break;
                            }
                        }
                        else if(modeString.Contains("CLI") || modeString.Contains("Repeater") || modeString.Contains("Linking"))
                        {
                            // ファームウェア更新等用
                            this.Invoke((MethodInvoker)(() =>
                            {
                                // Invoke is synchronous, so the worker waits here until the user
                                // dismisses the box before reading identity and version.
                                MessageBox.Show("通常モードで接続します。\n" +
                                                        "通常モードではファームウェアアップデート、動作ログ出力、電源OFF、接続\n" +
                                                        "のみ使用できます。",
                                                    "通常モード", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }));

                            // Same identity and version parsing as the logger branch, but without
                            // clock or config and without the firmware version limit.
                            SerialController.PortOpen();

                            SerialController.PortWriteLine("get-childinfo");
                            string childInfo = SerialController.PortRead("OK");
                            MainForm.SerialNumber = Regex.Match(childInfo, @"COK\d{5}(\d|[ABC])(\d|[A-Z])\d{4}").Value;
                            MainForm.ModelNumber = Regex.Match(childInfo, @"SC(-|_)COK\d{3}(-.*|)").Value.Replace('_', '-').Replace("\r", "");
                            SerialController.PortWriteLine("get-fw-ver");
                            string fwVerString = Regex.Match(SerialController.PortRead(), @"\d+\.\d+").Value;
                            MainForm.FwVerMeajor = int.Parse(Regex.Match(fwVerString, @"\d+(?=\.)").Value);
                            MainForm.FwVerMinor = int.Parse(Regex.Match(fwVerString, @"(?<=\.)\d+").Value);

                            SerialController.PortClose();

                            if (Regex.IsMatch(MainForm.ModelNumber, @"SC-COK002-\*+") && MainForm.FwVerString == "2.1")
                            {
                                // Ver.2.3.1にアップデートすると型番がSC-COK002-KITHに戻る個体が存在する。正規品なのでFwバージョンチェック時にはハードウェア部分を無視してやる
                                MainForm.ModelNumber = "SC-COK002";
                            }

                            this.Invoke((MethodInvoker)(() =>
                            {
                                MainForm.mainForm.connectionStatusLabel.Text = "接続完了：" + MainForm.SerialNumber + "(" + SerialController.PortName + ")" +
                                                                "\nFwバージョン：" + MainForm.FwVerString + "  型番：" + MainForm.ModelNumber;
                            }));

                            appMode = AppMode.FwUpdateMode;
                            break;
                        }
                        else
                        {
                            // Any other mode reply ends the attempts without an exception, so the
                            // no-response error below is not raised; the user gets the steps for
                            // entering CLI mode instead.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                MessageBox.Show("子機がCLIモードではありません。\r\n接続には下記の手順が必要です。\r\n" 
                                                                        + "1.子機の電源を切り、PCと接続していることを確認してください。\r\n"
                                                                        + "2.電源ボタンを押し緑ランプ点灯中に、再度電源ボタンを押してください。\r\n"
                                                                        + "3.ランプが緑とオレンジの交互点滅になったことを確認してください。\r\n"
                                                                        + "4.このメッセージを閉じ、画面左上のボタンから接続を行ってください。",
                                                        "接続失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }));

                            appMode = AppMode.UnConnected;
                            break;
                        }
                    }
                    else if (responseString.Contains("BL >"))
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.FwBroken);
                            Dispose(true);
                        }));
                        break;
                    }
                    

                    // The wait grows with the attempt index: 0, 29, 58 and 87 ms after attempts 0
                    // to 3.
                    System.Threading.Thread.Sleep(29 * i);
                }
                // i exceeds 3 only when all four attempts ended without a break, meaning no
                // recognized prompt was seen.
                if (i > 3)
                {
                    throw new Exception("正しいレスポンスを受け取れませんでした。\n電源や接続状態、選択したポート番号が正しいか確認してください。" +
                                                "\n選択したポート：" + SerialController.PortName);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including parse errors and the firmware limit, leaves the app
                // unconnected; the marquee is stopped and greyed before the error box.
                appMode = AppMode.UnConnected;

                this.Invoke((MethodInvoker)(() =>
                {
                    connectionProgressBar.MarqueeAnimationSpeed = 0;
                    connectionProgressBar.ForeColor = System.Drawing.Color.DarkGray;
                    MessageBox.Show(this, ex.Message, "接続失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                // Skipped when a branch already switched the dialog page and disposed this
                // control, since Invoke on a disposed control throws.
                if (!this.IsDisposed)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SerialController.PortClose();
                        // Receives the mode chosen above; the timer restarts only for LoggerMode
                        // or FwUpdateMode, while the dialog is disposed in every case.
                        MainForm.mainForm.AppModeSelect(appMode);
                        if (appMode != AppMode.UnConnected) MainForm.serialPortCheckTimer.Start();



                        this.ParentForm?.Dispose();
                    }));
                }
            }
        }
    }
}
