using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class SensorLogEraseControl : UserControl
    {
        public SensorLogEraseControl()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (SerialController.PortCommand("erase-sensor-log").Contains("OK"))
                {
                    MessageBox.Show("ログの消去が完了しました。", "ログ消去完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("ログの消去に失敗しました。", "ログ消去失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
