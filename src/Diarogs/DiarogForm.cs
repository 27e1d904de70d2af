using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    /// <summary>
    /// Modal dialog that shows one page at a time. A page moves on with ShowPage and then disposes
    /// itself; the last page closes the dialog with ParentForm?.Dispose().
    /// </summary>
    public class DiarogForm : Form
    {
        // trueの間は閉じるボタンでダイアログを閉じられない
        public static bool DialogUnclosable { get; set; } = false;

        bool closedByPage = false;

        static readonly Dictionary<DialogPageIndex, Func<UserControl>> Pages = new Dictionary<DialogPageIndex, Func<UserControl>>()
        {
            { DialogPageIndex.ChildSelect, () => new ChildSelectControl() },
            { DialogPageIndex.ConnectionSequence, () => new ConnectionSequenceControl() },
            { DialogPageIndex.FwBroken, () => new FwBrokenControl() },
            { DialogPageIndex.FwBrokenEnterSerial, () => new FwBrokenEnterSerial() },
            { DialogPageIndex.ConfigImport, () => new ConfigImportControl() },
            { DialogPageIndex.StartRecConfirm, () => new StartRecConfirmControl() },
            { DialogPageIndex.StopRecConfirm, () => new StopRecConfirmControl() },
            { DialogPageIndex.PowerOff, () => new PowerOffControl() },
            { DialogPageIndex.SensorLogExport, () => new LogExportControl("get-sensor-log", "CSVファイル(*.csv)|*.csv") },
            { DialogPageIndex.OperationLogExport, () => new LogExportControl("get-operation-log", "テキストファイル(*.txt)|*.txt") },
            { DialogPageIndex.sensorLogErase, () => new SensorLogEraseControl() },
            { DialogPageIndex.FwUpdate, () => new FwUpdateControl() },
        };

        //製品概要説明
        public DiarogForm()
        {
            Initialize();

            Button closeButton = new Button()
            {
                Name = "closeButton",
                Location = new Point(159, 226),
                Size = new Size(75, 23),
                Text = "閉じる",
                UseVisualStyleBackColor = true
            };
            closeButton.Click += (sender, e) => Dispose();

            Controls.Add(new Label()
            {
                Location = new Point(12, 12),
                Size = new Size(370, 205),
                Text = "PCにUSBで接続した子機の設定と操作を行うツールです。\r\n\r\n" +
                       "接続：子機を選択して接続します。\r\n" +
                       "設定書き込み：計測設定を子機に書き込みます。\r\n" +
                       "記録開始／記録停止：ログの記録を開始・停止します。\r\n" +
                       "電源Off：子機の電源を切ります。\r\n" +
                       "ログ出力：センサーログをCSVファイルに保存します。\r\n" +
                       "動作ログ出力：子機の動作ログをファイルに保存します。\r\n" +
                       "ログ消去：子機のセンサーログを消去します。\r\n" +
                       "ファームウェアアップデート：子機のファームウェアを更新します。"
            });
            Controls.Add(closeButton);
        }

        public DiarogForm(DialogPageIndex index)
        {
            Initialize();
            ShowPage(index);
        }

        private void Initialize()
        {
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(394, 261);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            FormClosing += (sender, e) => e.Cancel = DialogUnclosable && !closedByPage;
        }

        // Under Mono, a modal form disposed inside its ShowDialog can keep that loop running and leave
        // the main window disabled. A dialog result ends ShowDialog as a close does, past the close
        // box check, and the form is disposed once it is no longer modal.
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
            {
                closedByPage = true;
                DialogResult = DialogResult.Cancel;

                Timer timer = new Timer() { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    if (Modal) return;
                    timer.Dispose();
                    Dispose();
                };
                timer.Start();
                return;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs one exchange with the unit for a page. A false result shows that the action failed,
        /// an exception shows as MainForm shows errors; true when the exchange succeeded.
        /// </summary>
        public static bool Exchange(Func<bool> exchange, string action)
        {
            try
            {
                if (exchange()) return true;
                MessageBox.Show(action + "に失敗しました。", action + "失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + "\n電源や接続状態を確認してください。",
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            return false;
        }

        //ページ切替
        public void ShowPage(DialogPageIndex index)
        {
            UserControl page = Pages[index]();
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }
    }
}
