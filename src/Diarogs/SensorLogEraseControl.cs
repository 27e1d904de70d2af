/*
 * Confirmation page for erasing the sensor log. Success needs a reply containing OK, and the
 * dialog closes whether the erase succeeds, fails or is cancelled.
 */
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
            // Exchange reports failures and exceptions itself, so only success is announced here.
            if (DiarogForm.Exchange(() => SerialController.PortCommand("erase-sensor-log").Contains("OK"), "ログの消去"))
            {
                MessageBox.Show("ログの消去が完了しました。", "ログ消去完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ParentForm?.Dispose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
