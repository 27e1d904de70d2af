/*
 * Runs the main window of a tool that talks to a logger over a serial port: each toolbar button
 * opens a modal DiarogForm page or sends serial commands, and AppModeSelect enables or disables
 * the buttons from the static CarentAppMode and the firmware version. MainForm_Load puts the four
 * sensor panels into their tabs and wires their schedule checkboxes, plus the cyclic checkbox, to
 * MeasureIntervalCalculation, which recomputes the lowest allowed measurement interval. The device
 * details, the mode and the sensor panels are static, so other classes reach them through MainForm
 * and mainForm. A timer watches the system port list and restarts the application when the
 * device's port disappears.
 */
using assistant_tool_v2.Diarogs;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using assistant_tool_v2.Properties;

namespace assistant_tool_v2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set to this instance in MainForm_Load and null until then, so any call such as
        /// mainForm.AppModeSelect has to come after Load.
        /// </summary>
        public static MainForm mainForm { get; private set; }

        // シリアルポートチェック用タイマー
        public static Timer serialPortCheckTimer { get; private set; } = new Timer();
        // 現在のアプリモード
        public static AppMode CarentAppMode { get; private set; } = AppMode.UnConnected;

        //Logger情報
        public static string SerialNumber { get; set; }  // シリアル番号
        public static string ModelNumber { get; set; }  // 品番
        public static int FwVerMeajor { get; set; }       // ファームバージョン（メジャー）
        public static int FwVerMinor { get; set; }        // ファームバージョン（マイナー）
        /// <summary>
        /// Joins major and minor with a dot, e.g. 2 and 1 give "2.1". It is parsed as a Version for
        /// the version checks in AppModeSelect and configImportButton_Click, so 1.10 ranks above 1.9.
        /// </summary>
        public static string FwVerString
        {
            get
            {
                return FwVerMeajor + "." + FwVerMinor;
            }
        }

        //センサー制御クラスインスタンス
        public static AxisControl axisSensor;
        /// <summary>
        /// All four panels are created in MainForm_Load, and MeasureIntervalCalculation reads each
        /// of their checkboxes, so it must not run before they exist.
        /// </summary>
        public static LigthControl lightSensor;
        public static TempHumControl tempHumSensor;
        public static MagneControl magneSensor;

        /// <summary>
        /// Builds only the designer controls; the sensor panels, mainForm and the event wiring come
        /// later in MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        //ロード
        private void MainForm_Load(object sender, EventArgs e)
        {
            //バージョン番号タイトルに表示　AssemblyInfoで変更
            Version vc = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            Text = "おくだけアシスタントツールVer." + vc.Major + "." + vc.Minor + "." + vc.Build;

            mainForm = this;

            // Only the handler is attached here; the timer is not started in Load, so ticks arrive
            // only after something calls Start.
            serialPortCheckTimer.Tick += serialPortCheckTimer_Tick;

            // Puts every button into the unconnected state before a device is chosen; the
            // UnConnected case does not consult the firmware version, which is still unset here.
            AppModeSelect(AppMode.UnConnected);

            // Owner drawing makes sensorTabControl raise DrawItem for each tab header, handled by
            // sensorTabControl_DrawItem.
            sensorTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;

            // Each panel is docked to fill its tab page.
            axisSensor = new AxisControl()
            {
                Dock = DockStyle.Fill
            };
            axisTabPage.Controls.Add(axisSensor);

            lightSensor = new LigthControl()
            {
                Dock = DockStyle.Fill
            };
            lightTabPage.Controls.Add(lightSensor);

            tempHumSensor = new TempHumControl()
            {
                Dock = DockStyle.Fill
            };
            tempHumTabPage.Controls.Add(tempHumSensor);

            magneSensor = new MagneControl()
            {
                Dock = DockStyle.Fill
            };
            magneTabPage.Controls.Add(magneSensor);

            // Selects the first entry, 60分, so this DropDownList always holds a period when
            // configImportButton_Click strips the 分 suffix.
            OffLineRecordPeriodComboBox.SelectedIndex = 0;

            // All five checkboxes share one handler, so changing any of them recomputes the
            // interval limit.
            cyclicMeasureCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            axisSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            lightSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            tempHumSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;
            magneSensor.scheduleMeasurCheckBox.CheckedChanged += scheduleMeasurCheckBox_CheckedChanged;

            // First calculation, run only after the panels exist, so the limit label and Minimum
            // match the startup checkbox states.
            MeasureIntervalCalculation();
        }

        // ロード後
        private void MainForm_Shown(object sender, EventArgs e)
        {
            //製品概要説明ダイアログ
            DiarogForm form0 = new DiarogForm()
            {
                StartPosition = FormStartPosition.CenterParent
            };

            // Shown fires after the window is first displayed, so this modal dialog appears over
            // it and blocks until it is closed.
            form0.ShowDialog();
        }

        //センサータブコントロール
        private void sensorTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            var tc = (TabControl)sender;

            // e.Index is the header being drawn; the frame and outline lines below are redrawn on
            // every call, once for each tab.
            var txt = tc.TabPages[e.Index].Text;
            var g = e.Graphics;

            Brush tbrush;
            Brush bbrush;

            //選択されているタブのページかどうかを調べる
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                //選択されているタブのページ
                tbrush = Brushes.Black;     //文字は黒
                // The selected header gets RGB 215,236,243, the same light blue the frame around
                // the page area is drawn in below.
                bbrush = new SolidBrush(Color.FromArgb(215, 236, 243));   //背景は水色
            }
            else
            {
                //選択されていないタブのページ
                tbrush = Brushes.Black;     //文字は黒
                bbrush = Brushes.WhiteSmoke;   //背景は白
            }

            // A 5-pixel AliceBlue line, the form's BackColor, is drawn along the control's top
            // edge over the default border.
            Pen p = new Pen(Brushes.AliceBlue, 5.0f);
            p.Alignment = PenAlignment.Outset;

            e.Graphics.DrawLine(p, tc.ClientRectangle.X, tc.ClientRectangle.Y, tc.ClientRectangle.Right, tc.ClientRectangle.Y);
            p.Brush = new SolidBrush(Color.FromArgb(215, 236, 243));
            // Frame around the page area, DisplayRectangle, in the light blue.
            e.Graphics.DrawRectangle(p, tc.DisplayRectangle);

            // Widened to 7 for the right and bottom edges; the -2, +3 and ±4 offsets stretch these
            // two lines past the frame's corners.
            p.Width = 7.0f;
            p.Alignment = PenAlignment.Right;
            e.Graphics.DrawLine(p, tc.DisplayRectangle.Right, tc.DisplayRectangle.Top - 2, tc.DisplayRectangle.Right, tc.DisplayRectangle.Bottom + 3);
            e.Graphics.DrawLine(p, tc.DisplayRectangle.Right + 4, tc.DisplayRectangle.Bottom, tc.DisplayRectangle.Left - 4, tc.DisplayRectangle.Bottom);

            // For every tab, a 4-pixel WhiteSmoke line on its left, top and right, then 1-pixel
            // gray RGB 217 lines on its left and right, outline the header.
            for (int i = 0; i < tc.TabCount; i++)
            {
                p.Brush = Brushes.WhiteSmoke;
                p.Width = 4;
                p.Alignment = PenAlignment.Inset;

                e.Graphics.DrawLine(p, tc.GetTabRect(i).Left, tc.GetTabRect(i).Bottom, tc.GetTabRect(i).Left, tc.GetTabRect(i).Top);
                e.Graphics.DrawLine(p, tc.GetTabRect(i).Left, tc.GetTabRect(i).Top, tc.GetTabRect(i).Right, tc.GetTabRect(i).Top);
                e.Graphics.DrawLine(p, tc.GetTabRect(i).Right, tc.GetTabRect(i).Top, tc.GetTabRect(i).Right, tc.GetTabRect(i).Bottom);

                p.Brush = new SolidBrush(Color.FromArgb(217, 217, 217));
                p.Width = 1;
                p.Alignment = PenAlignment.Outset;

                e.Graphics.DrawLine(p, tc.GetTabRect(i).Left, tc.GetTabRect(i).Bottom, tc.GetTabRect(i).Left, tc.GetTabRect(i).Top);
                e.Graphics.DrawLine(p, tc.GetTabRect(i).Right, tc.GetTabRect(i).Top, tc.GetTabRect(i).Right, tc.GetTabRect(i).Bottom);
            }

            // Uses the pen as the loop left it, 1 pixel gray, for one line across the tops of all
            // headers, from the first tab's left to the last tab's right.
            e.Graphics.DrawLine(p, tc.GetTabRect(0).Left, tc.GetTabRect(0).Top, tc.GetTabRect(tc.TabCount - 1).Right, tc.GetTabRect(tc.TabCount - 1).Top);


            // Only while the last header is drawn, the strip to its right up to the control's
            // width is filled with AliceBlue and closed by a gray line, through a Graphics made
            // from the control's handle and disposed right after.
            if (e.Index == tc.TabCount - 1)
            {
                Rectangle lbr = tc.GetTabRect(e.Index);
                Graphics g2 = Graphics.FromHwnd(tc.Handle);
                g2.FillRectangle(Brushes.AliceBlue, lbr.Right, lbr.Top, tc.Width - lbr.Right, lbr.Height);
                g2.DrawLine(p, lbr.Right, lbr.Top, lbr.Right, lbr.Bottom);

                p.Width = 10;
                p.Brush = Brushes.Red;
                g2.Dispose();
            }

            //背景描画
            g.FillRectangle(bbrush, e.Bounds);
            //文字描画
            var sf = new StringFormat();
            // Centered both ways inside e.Bounds; this background fill and text are painted last,
            // over the outline lines drawn above.
            sf.Alignment = sf.LineAlignment = StringAlignment.Center;
            g.DrawString(txt, e.Font, tbrush, e.Bounds, sf);
        }

        //リサイズ後
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd also fires when the user finishes moving the window, and with MinimumSize
            // equal to MaximumSize the size cannot change; Refresh repaints the whole form,
            // including the owner-drawn tab headers.
            Refresh();
        }

        //計測設定一般設定に変更があったら、計測間隔制限表示を更新
        private void scheduleMeasurCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MeasureIntervalCalculation();
        }

        //計測間隔制限計算
        private void MeasureIntervalCalculation()
        {
            // Both totals start from the no-sensor state, scheduleMeasureLength at 4 and
            // setInterval at 0, and each checked sensor adds its own pair of constants.
            int scheduleMeasureLength = 4;
            int setInterval = 0;

            measureIntervalNumericUpDown.Enabled = true;
            if (axisSensor.scheduleMeasurCheckBox.Checked)
            {
                scheduleMeasureLength += 12;
                setInterval += 10;
            }

            if (lightSensor.scheduleMeasurCheckBox.Checked)
            {
                scheduleMeasureLength += 8;
                setInterval += 125;
            }

            if (tempHumSensor.scheduleMeasurCheckBox.Checked)
            {
                scheduleMeasureLength += 8;
                setInterval += 12;
            }

            if (magneSensor.scheduleMeasurCheckBox.Checked)
            {
                scheduleMeasureLength += 8;
                setInterval += 5;
            }

            // Integer division throughout. All four sensors: length 40, 256/40 = 6, times 2 = 12,
            // 400/12 = 33, limit 34. Axis only: length 16, 256/16 = 16, 32, 400/32 = 12, limit 13.
            int limit = 400 / ((256 / scheduleMeasureLength) * 2) + 1;

            // The length-based limit is used only with cyclic recording on and only when it is
            // larger: axis only gives 13 over setInterval 10 with cyclic and 10 without; all four
            // give setInterval 152, above 34, in both cases.
            if (cyclicMeasureCheckBox.Checked && limit > setInterval)
            {
                measureIntervalLimitLabel.Text = "（" + limit + "～3600000msの範囲）";
                // When the new Minimum is above the current Value, NumericUpDown raises Value to
                // it, so a stored interval below the limit moves up.
                measureIntervalNumericUpDown.Minimum = limit;
            }
            else
            {
                measureIntervalLimitLabel.Text = "（" + setInterval + "～3600000msの範囲）";
                measureIntervalNumericUpDown.Minimum = setInterval;
            }

            // Floor of 5 ms, the designer's lower bound: magnetic only without cyclic gives
            // setInterval 5, and no sensor gives 0, both ending at 5.
            if (measureIntervalNumericUpDown.Minimum <= 5)
            {
                measureIntervalLimitLabel.Text = "（5～3600000msの範囲）";
                measureIntervalNumericUpDown.Minimum = 5;
            }

            // With no sensor checked the interval box is disabled and the label says there is no
            // scheduled measurement; Minimum has already been set to 5 above.
            if (setInterval == 0)
            {
                measureIntervalNumericUpDown.Enabled = false;
                measureIntervalLimitLabel.Text = "（定期計測なし）";
            }
        }

        // 各ボタン処理

        //接続ボタン
        private void connectButton_Click(object sender, EventArgs e)
        {
            // The form is put in the unconnected state before the child selection dialog opens;
            // AppModeSelect(UnConnected) sets this same text too.
            connectionStatusLabel.Text = "未接続";

            AppModeSelect(AppMode.UnConnected);

            DiarogForm form0 = new DiarogForm(DialogPageIndex.ChildSelect)
            {
                StartPosition = FormStartPosition.CenterParent
            };

            //子機選択ダイアログ
            form0.ShowDialog();

            // Runs after the modal dialog returns, using the checkbox states current at that
            // point.
            MeasureIntervalCalculation();
        }

        //設定書き込みボタン
        private void configImportButton_Click(object sender, EventArgs e)
        {
            // LoggerMode opens the configuration dialog; FwUpdateMode writes only the offline
            // record period, and only on firmware 2.1 or later, the same test AppModeSelect uses
            // to enable this button in that mode. Other modes do nothing.
            if (CarentAppMode == AppMode.LoggerMode)
            {
                DiarogForm form0 = new DiarogForm(DialogPageIndex.ConfigImport)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                //動作設定書き込みダイアログ
                form0.ShowDialog();
            }
            else if (CarentAppMode == AppMode.FwUpdateMode && new Version(FwVerString) >= new Version(2, 1))
            {
                //オフラインデータ記録間隔設定
                string value = OffLineRecordPeriodComboBox.Text.Replace("分", "");
                try
                {
                    SerialController.PortOpen();

                    // A bare newline is written before the command; fwUpdateButton_Click opens its
                    // exchange the same way.
                    SerialController.PortWriteLine("\n");

                    // Example: 30分 becomes value 30 and is sent as set-offline-record-period 30.
                    SerialController.PortWriteLine("set-offline-record-period " + value);
                    string result = SerialController.PortRead();

                    // Success needs OK anywhere in the reply; otherwise an error box is shown and
                    // the finally block still closes the port.
                    if (!result.Contains("OK"))
                    {
                        MessageBox.Show("通信設定の書き込みに失敗しました。",
                                        "設定書き込み失敗",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }

                    SerialController.PortWriteLine("get-offline-record-period");
                    result = SerialController.PortRead();

                    // Read-back check: the reply to get-offline-record-period must contain the
                    // sent number, such as 30.
                    if (!result.Contains(value))
                    {
                        MessageBox.Show("通信設定の書き込みに失敗しました。",
                                        "設定書き込み失敗",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }

                    MessageBox.Show("通信設定の書き込みが完了しました。",
                                        "設定書き込み完了",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message + "\n電源や接続状態を確認してください。",
                                    "エラー",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    ParentForm?.Dispose();
                }
                finally
                {
                    // Runs on success, after both early returns and after the catch, so the port
                    // does not stay open once this handler ends.
                    SerialController.PortClose();
                }
            }
        }

        //記録開始ボタン
        private void startButton_Click(object sender, EventArgs e)
        {
            // This and the stop, power-off, export, operation log and erase handlers only open a
            // modal DiarogForm on their page; whether each button can be pressed is decided by
            // AppModeSelect.
            DiarogForm form0 = new DiarogForm(DialogPageIndex.StartRecConfirm)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            //記録開始確認ダイアログ
            form0.ShowDialog();
        }

        //ロガー停止ボタン
        private void stopButton_Click(object sender, EventArgs e)
        {
            DiarogForm form0 = new DiarogForm(DialogPageIndex.StopRecConfirm)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            //記録停止確認ダイアログ
            form0.ShowDialog();
        }

        //ロガー電源Offボタン
        private void powerOffButton_Click(object sender, EventArgs e)
        {
            DiarogForm form0 = new DiarogForm(DialogPageIndex.PowerOff)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            form0.ShowDialog();
        }

        //ログ出力ボタン
        private void exportButton_Click(object sender, EventArgs e)
        {
            DiarogForm form0 = new DiarogForm(DialogPageIndex.SensorLogExport)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            //センサーログ出力ダイアログ
            form0.ShowDialog();
        }

        //動作ログ出力ボタン
        private void logExportButton_Click(object sender, EventArgs e)
        {
            DiarogForm form0 = new DiarogForm(DialogPageIndex.OperationLogExport)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            //動作ログ出力ダイアログ
            form0.ShowDialog();
        }

        //ログ消去ボタン
        private void sensorLogEraseButton_Click(object sender, EventArgs e)
        {
            DiarogForm form0 = new DiarogForm(DialogPageIndex.sensorLogErase)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            //ログ消去ダイアログ
            form0.ShowDialog();
        }

        //ファームウェアアップデートボタン
        private void fwUpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset to false on every press, even when the logger turns out to be busy and no
                // dialog opens.
                DiarogForm.DialogUnclosable = false;
                SerialController.PortOpen();

                SerialController.PortWriteLine("\n");

                // A reply containing BUSY switches the form to Logging mode, which disables this
                // button, and the update is refused with a message.
                SerialController.PortWriteLine("get-running-mode");
                string result = SerialController.PortRead();

                // Closed before the dialog opens, so the port is not held by this handler while
                // the dialog runs.
                SerialController.PortClose();

                if (result.Contains("BUSY"))
                {
                    mainForm.AppModeSelect(AppMode.Logging);

                    MessageBox.Show("ロガー動作中です。\nこの操作を行うには、ロガーを停止してください。",
                                    "ロガー動作中",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    return;
                }

                DiarogForm form0 = new DiarogForm(DialogPageIndex.FwUpdate)
                {
                    StartPosition = FormStartPosition.CenterParent
                };

                //ファームウェアアップデートダイアログ
                form0.ShowDialog();
            }
            catch (Exception err)
            {
                // Closed again here because the exception can come from between PortOpen and the
                // PortClose above.
                SerialController.PortClose();

                MessageBox.Show(err.Message + "\n電源や接続状態を確認してください。",
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                ParentForm?.Dispose();
            }
        }

        //各ボタンの処理を制限　モード選択
        public void AppModeSelect(AppMode mode)
        {
            // Stored in the static CarentAppMode, which configImportButton_Click and
            // serialPortCheckTimer_Tick read.
            CarentAppMode = mode;

            Refresh();

            switch (mode)
            {
                case AppMode.LoggerMode:

                    connectButton.Enabled = true;
                    // Strict test: firmware 1.2 or 2.0 enables config import, 1.1 and lower do
                    // not; FwUpdateMode uses 2.1 or later instead.
                    if (new Version(FwVerString) > new Version(1, 1))
                    {
                        configImportButton.Enabled = true;
                    }
                    else
                    {
                        configImportButton.Enabled = false;
                    }
                    startButton.Enabled = true;
                    stopButton.Enabled = true;
                    powerOffButton.Enabled = true;
                    exportButton.Enabled = true;
                    logExportButton.Enabled = true;
                    sensorLogEraseButton.Enabled = true;
                    fwUpdateButton.Enabled = true;
                    // commonSettingsGroupBox is set only in FwUpdateMode, off, and UnConnected,
                    // on; LoggerMode and Logging keep whatever state it had before.
                    CommunicationsettingsGroupBox.Enabled = false;
                    sensorTabControl.Enabled = true;

                    break;

                case AppMode.FwUpdateMode:

                    connectButton.Enabled = true;
                    if (new Version(FwVerString) >= new Version(2, 1))
                    {
                        configImportButton.Enabled = true;
                        CommunicationsettingsGroupBox.Enabled = true;
                    }
                    else
                    {
                        configImportButton.Enabled = false;
                        CommunicationsettingsGroupBox.Enabled = false;
                    }
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
                    powerOffButton.Enabled = true;
                    exportButton.Enabled = false;
                    logExportButton.Enabled = true;
                    sensorLogEraseButton.Enabled = false;
                    fwUpdateButton.Enabled = true;
                    commonSettingsGroupBox.Enabled = false;
                    sensorTabControl.Enabled = false;

                    break;

                case AppMode.Logging:

                    connectButton.Enabled = true;
                    configImportButton.Enabled = false;
                    startButton.Enabled = false;
                    stopButton.Enabled = true;
                    powerOffButton.Enabled = false;
                    exportButton.Enabled = false;
                    logExportButton.Enabled = false;
                    sensorLogEraseButton.Enabled = false;
                    fwUpdateButton.Enabled = false;
                    CommunicationsettingsGroupBox.Enabled = false;
                    sensorTabControl.Enabled = true;

                    break;

                case AppMode.UnConnected:

                    connectionStatusLabel.Text = "未接続";

                    connectButton.Enabled = true;
                    configImportButton.Enabled = false;
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
                    powerOffButton.Enabled = false;
                    exportButton.Enabled = false;
                    logExportButton.Enabled = false;
                    sensorLogEraseButton.Enabled = false;
                    fwUpdateButton.Enabled = false;
                    commonSettingsGroupBox.Enabled = true;
                    CommunicationsettingsGroupBox.Enabled = false;
                    sensorTabControl.Enabled = true;

                    break;
            }
        }

        //ポートのリストに子機が存在するか定期チェック
        private void serialPortCheckTimer_Tick(object sender, EventArgs e)
        {
            // In UnConnected mode the timer is stopped, but the port check below still runs for
            // this tick.
            if (CarentAppMode == AppMode.UnConnected)
            {
                serialPortCheckTimer.Stop();
            }

            // Nothing happens while SerialController.PortName is still among the system's port
            // names.
            if (SerialPort.GetPortNames().Contains(SerialController.PortName))
            {
                return;
            }
            serialPortCheckTimer.Stop();

            MessageBox.Show("端末が切断されました。",
                            "切断",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

            // After the warning is closed, the form is disposed and Application.Restart starts the
            // program again from its startup state.
            Dispose(true);

            Application.Restart();
        }
    }
}
