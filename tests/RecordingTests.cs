using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class RecordingTests
    {
        /// <summary>
        /// Reads a main-window button's Enabled by name, so several buttons can be combined in one
        /// assertion.
        /// </summary>
        static bool Enabled(App app, string button) => app.On(() => App.Get<Button>(app.Main, button).Enabled);

        /// <summary>
        /// Waits for the connected status and then for the dialog to close. Tests that meet a
        /// prompt or message on connect call app.Connect directly instead.
        /// </summary>
        static void Connect(App app, Unit unit)
        {
            app.Connect(unit.Port);
            App.WaitUntil(() => app.On(() => app.Main.connectionStatusLabel.Text).StartsWith("接続完了"));
            app.WaitClosed();
        }

        [Fact]
        public void WrittenSettingsAreWhatWasTicked()
        {
            using (Unit unit = new Unit("--mode", "Logger"))
            using (App app = new App())
            {
                Connect(app, unit);
                app.On(() =>
                {
                    MainForm.axisSensor.scheduleMeasurCheckBox.Checked = true;
                    MainForm.magneSensor.scheduleMeasurCheckBox.Checked = true;
                    app.Main.cyclicMeasureCheckBox.Checked = true;
                    app.Main.measureIntervalNumericUpDown.Value = 500;
                });
                app.Click("configImportButton");
                // The write goes through a confirmation page, and its OK button sends the
                // settings.
                app.ClickOnPage<ConfigImportControl>("okButton");
                Assert.Equal("動作設定の書き込みが完了しました。", app.Message());
                // The unit's config reply must hold the line produced by the ticked sensors, loop
                // recording and the 500 ms interval.
                Assert.Contains("\r\n19000001F4\r\n", unit.Send("get-config"));

                // With the unit powered off, the same write must end in the failure message.
                unit.Send("power-off");
                app.Click("configImportButton");
                app.ClickOnPage<ConfigImportControl>("okButton");
                Assert.Equal("動作設定の書き込みに失敗しました。", app.Message());
            }
        }

        [Fact]
        public void OfflineRecordPeriodIsWrittenInNormalMode()
        {
            using (Unit unit = new Unit("--mode", "CLI", "--fw", "2.1"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                // Takes the message shown on connecting in this mode before waiting for the dialog
                // to close.
                app.Message();
                app.WaitClosed();

                app.On(() => App.Get<ComboBox>(app.Main, "OffLineRecordPeriodComboBox").SelectedItem = "30分");
                // In this mode there is no confirmation page, so the click alone writes the record
                // period.
                app.Click("configImportButton");
                Assert.Equal("通信設定の書き込みが完了しました。", app.Message());
                Assert.Contains("\r\n30\r\n", unit.Send("get-offline-record-period"));

                unit.Send("power-off");
                app.Click("configImportButton");
                Assert.Equal("通信設定の書き込みに失敗しました。", app.Message());
            }
        }

        [Fact]
        public void RecordingStartsAndStops()
        {
            using (Unit unit = new Unit("--mode", "Logger"))
            using (App app = new App())
            {
                Connect(app, unit);
                app.On(() => MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = true);
                app.Click("startButton");
                app.ClickOnPage<StartRecConfirmControl>("okButton");
                app.WaitClosed();
                Assert.Contains("BUSY", unit.Send("get-running-mode"));
                Assert.Contains("\r\n040000000C\r\n", unit.Send("get-config"));
                Assert.True(Enabled(app, "stopButton"));
                // While recording, stop is the only one of these three buttons left enabled.
                Assert.False(Enabled(app, "startButton") || Enabled(app, "configImportButton"));

                app.Click("stopButton");
                app.ClickOnPage<StopRecConfirmControl>("okButton");
                // Stopping reconnects, so the test waits for the connected status again before
                // checking that the unit is back in Logger mode.
                App.WaitUntil(() => app.On(() => app.Main.connectionStatusLabel.Text).StartsWith("接続完了"));
                app.WaitClosed();
                Assert.Contains("Logger", unit.Send("get-running-mode"));
                Assert.True(Enabled(app, "startButton") && Enabled(app, "configImportButton"));
            }
        }

        [Fact]
        public void RecordingUnitIsStoppedOnConnect()
        {
            using (Unit unit = new Unit("--mode", "BUSY"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                // A recording unit brings up the stop prompt on connect. Cancelling leaves it
                // recording, with the port-check timer running.
                app.ClickOnPage<StopRecConfirmControl>("cancelButton");
                app.WaitClosed();
                Assert.Contains("BUSY", unit.Send("get-running-mode"));
                Assert.True(Enabled(app, "stopButton") && MainForm.serialPortCheckTimer.Enabled);
                Assert.False(Enabled(app, "startButton"));

                app.Connect(unit.Port);
                app.ClickOnPage<StopRecConfirmControl>("okButton");
                App.WaitUntil(() => app.On(() => app.Main.connectionStatusLabel.Text).StartsWith("接続完了"));
                app.WaitClosed();
                Assert.Contains("Logger", unit.Send("get-running-mode"));
                Assert.True(Enabled(app, "startButton"));
            }
        }
    }
}
