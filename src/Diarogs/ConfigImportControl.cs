using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class ConfigImportControl : UserControl
    {
        public ConfigImportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the settings on the main window to the unit; true when it answers OK. Recording
        /// start writes them the same way.
        /// </summary>
        public static bool WriteConfig()
        {
            return SerialController.PortCommand("set-config " + ConfigTranslator.ConfigEncode()).Contains("OK");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (DiarogForm.Exchange(WriteConfig, "動作設定の書き込み"))
            {
                MessageBox.Show("動作設定の書き込みが完了しました。", "設定書き込み完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ParentForm?.Dispose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
