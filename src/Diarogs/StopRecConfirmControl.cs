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
            if (DiarogForm.Exchange(() => SerialController.PortCommand("stop-logging").Contains("OK"), "ログ記録の停止"))
            {
                ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.ConnectionSequence);
                Dispose(true);
                return;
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
