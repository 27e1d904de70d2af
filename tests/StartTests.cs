/*
 * Checks the state the tool opens in: the title version, the overview dialog over the main window
 * and one sensor control per tab. After the dialog closes, the status must read disconnected, with
 * only the connect button enabled.
 */
using System.Linq;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensUnconnectedWithTheOverviewOverIt()
        {
            using (App app = new App())
            {
                Assert.EndsWith("Ver.2.0.0", app.On(() => app.Main.Text));
                // Single() demands exactly one label in the dialog, and its text must mention the
                // connection.
                Assert.Contains("接続：", app.On(() => app.Dialog().Controls.OfType<Label>().Single().Text));

                // Each tab must host exactly one SensorControl, of the subtype for that sensor.
                Assert.IsType<AxisControl>(app.On(() => app.Main.axisTabPage.Controls.OfType<SensorControl>().Single()));
                Assert.IsType<LigthControl>(app.On(() => app.Main.lightTabPage.Controls.OfType<SensorControl>().Single()));
                Assert.IsType<TempHumControl>(app.On(() => app.Main.tempHumTabPage.Controls.OfType<SensorControl>().Single()));
                Assert.IsType<MagneControl>(app.On(() => app.Main.magneTabPage.Controls.OfType<SensorControl>().Single()));

                app.Click(app.On(() => App.Find<Button>(app.Dialog(), "closeButton")));
                app.WaitClosed();

                Assert.Equal("未接続", app.On(() => app.Main.connectionStatusLabel.Text));
                Assert.True(app.On(() => App.Get<Button>(app.Main, "connectButton").Enabled));
                foreach (string name in new[] { "configImportButton", "startButton", "stopButton", "powerOffButton",
                                                "exportButton", "logExportButton", "sensorLogEraseButton", "fwUpdateButton" })
                {
                    // Passing the name as the message makes a failure say which button was
                    // enabled.
                    Assert.False(app.On(() => App.Get<Button>(app.Main, name).Enabled), name);
                }

            }
        }
    }
}
