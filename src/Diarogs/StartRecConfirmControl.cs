using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class StartRecConfirmControl : UserControl
    {
        public StartRecConfirmControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the settings, then starts recording; on the unit's OK the main window takes the
        /// recording layout.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConfigImportControl.WriteConfig() && SerialController.PortCommand("start-logging").Contains("OK"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.Logging);
                }
                else
                {
                    MessageBox.Show("ログ記録の開始に失敗しました。", "記録開始失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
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

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
