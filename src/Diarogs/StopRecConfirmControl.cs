using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class StopRecConfirmControl : UserControl
    {
        public StopRecConfirmControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops recording, then shows the connection sequence again so that the tool connects to the
        /// now idle unit.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (SerialController.PortCommand("stop-logging").Contains("OK"))
                {
                    ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.ConnectionSequence);
                    Dispose(true);
                    return;
                }
                MessageBox.Show("ログ記録の停止に失敗しました。", "記録停止失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + "\n電源や接続状態を確認してください。",
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            ParentForm?.Dispose();
        }

        // 記録を続ける子機のまま、記録中の画面にする
        private void cancelButton_Click(object sender, EventArgs e)
        {
            MainForm.mainForm.AppModeSelect(AppMode.Logging);
            MainForm.serialPortCheckTimer.Start();
            ParentForm?.Dispose();
        }
    }
}
