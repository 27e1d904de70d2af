using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class PowerOffControl : UserControl
    {
        public PowerOffControl()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (SerialController.PortCommand("power-off").Contains("OK"))
                {
                    MainForm.mainForm.AppModeSelect(AppMode.UnConnected);
                }
                else
                {
                    MessageBox.Show("電源Offに失敗しました。", "電源Off失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
