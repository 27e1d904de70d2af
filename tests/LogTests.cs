using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Returns an app connected to a Logger-mode unit with the connect dialog closed; the
        /// caller disposes it.
        /// </summary>
        static App ConnectedApp(Unit unit)
        {
            App app = new App();
            app.Connect(unit.Port);
            App.WaitUntil(() => app.On(() => app.Main.connectionStatusLabel.Text).StartsWith("接続完了"));
            app.WaitClosed();
            return app;
        }

        static string[] Export(App app, string button)
        {
            // A fresh name on each call, so a second export never reads or overwrites the first.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            app.Click(button);
            app.ChooseFile(file);
            Assert.Equal("ログの出力が完了しました。", app.Message());
            app.WaitClosed();
            return File.ReadAllLines(file);
        }

        [Fact]
        public void PoweredOffUnitAnswersNothing()
        {
            using (Unit unit = new Unit("--mode", "Logger"))
            using (App app = ConnectedApp(unit))
            {
                app.Click("powerOffButton");
                app.ClickOnPage<PowerOffControl>("okButton");
                app.WaitClosed();
                Assert.Equal("未接続", app.On(() => app.Main.connectionStatusLabel.Text));
                Assert.False(app.On(() => App.Get<Button>(app.Main, "powerOffButton").Enabled));
                // After power-off the unit answers nothing, even to an empty line.
                Assert.Equal("", unit.Send(""));
            }
        }

        [Fact]
        public void SensorLogIsExportedAndErased()
        {
            string log = Path.GetTempFileName();
            string[] records = { "20261214,120000,0.01,0.02,0.98", "20261214,120001,0.01,0.03,0.97", "20261214,120002,0.02,0.02,0.99" };
            File.WriteAllLines(log, records);
            using (Unit unit = new Unit("--mode", "Logger", "--sensor-log", log))
            using (App app = ConnectedApp(unit))
            {
                app.Click("exportButton");
                // Cancelling the file choice must not read the sensor log from the unit.
                app.ChooseFile(null);
                app.WaitClosed();
                Assert.DoesNotContain("get-sensor-log", unit.Send("get-operation-log"));

                // Records come back line for line, in order and unchanged.
                Assert.Equal(records, Export(app, "exportButton"));

                app.Click("sensorLogEraseButton");
                app.ClickOnPage<SensorLogEraseControl>("okButton");
                Assert.Equal("ログの消去が完了しました。", app.Message());
                app.WaitClosed();
                // After erasing, the export still succeeds but the file has no lines.
                Assert.Empty(Export(app, "exportButton"));
            }
        }

        [Fact]
        public void OperationLogListsTheCommandsWithTheirTimes()
        {
            using (Unit unit = new Unit("--mode", "Logger"))
            using (App app = ConnectedApp(unit))
            {
                string[] lines = Export(app, "logExportButton");
                // Each line is date, time, command. Connecting issues the first five commands in
                // this order, and the export's own get-operation-log is already listed in its
                // answer.
                Assert.Equal(new[] { "get-running-mode", "set-clock", "get-config", "get-childinfo", "get-fw-ver", "get-operation-log" },
                             lines.Select(line => line.Split(' ')[2]));
                Assert.All(lines, line => Assert.Matches(@"^\d{4}/\d{2}/\d{2} \d{2}:\d{2}:\d{2} ", line));
            }
        }
    }
}
