using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    /// <summary>
    /// Saves a log of the unit to a file: the sensor log and the operation log share this page,
    /// each with its command and file type.
    /// </summary>
    public partial class LogExportControl : UserControl
    {
        readonly string command;
        readonly string filter;

        public LogExportControl(string command, string filter)
        {
            InitializeComponent();
            this.command = command;
            this.filter = filter;
        }

        /// <summary>
        /// Asks where to save as soon as the page loads. Cancelling closes the dialog without
        /// talking to the unit.
        /// </summary>
        private void LogExportControl_Load(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            saveFile.Filter = filter;
            saveFile.Title = "保存先を選択してください";

            // The log is the lines of the reply before its final OK.
            if (saveFile.ShowDialog() == DialogResult.OK && DiarogForm.Exchange(() =>
                {
                    string[] lines = SerialController.PortCommand(command, @"\r\nOK\r\n").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    int end = Array.LastIndexOf(lines, "OK");
                    if (end >= 0) File.WriteAllLines(saveFile.FileName, lines.Take(end));
                    return end >= 0;
                }, "ログの出力"))
            {
                MessageBox.Show("ログの出力が完了しました。", "ログ出力完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            ParentForm?.Dispose();
        }
    }
}
