using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class ConnectionTests
    {
        static bool Enabled(App app, string button) => app.On(() => App.Get<Button>(app.Main, button).Enabled);

        static string Status(App app) => app.On(() => app.Main.connectionStatusLabel.Text);

        [Fact]
        public void LoggerUnitGetsTheClockAndShowsItsSettings()
        {
            using (Unit unit = new Unit("--mode", "Logger", "--fw", "1.5"))
            using (App app = new App())
            {
                // The setting is stored on the unit before connecting. 0x15 means acceleration,
                // temp/humidity and loop recording, and EA60 means 60000 ms.
                unit.Send("set-config 150000EA60");
                app.Connect(unit.Port);
                // The status label is waited for first. Only then is the dialog expected to close.
                App.WaitUntil(() => Status(app).StartsWith("接続完了"));
                app.WaitClosed();

                Assert.Equal("接続完了：COK123456Z1234(" + unit.Port + ")\nFwバージョン：1.5  型番：SC-COK002", Status(app));
                Assert.True(app.On(() => MainForm.axisSensor.scheduleMeasurCheckBox.Checked && MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked
                                         && !MainForm.lightSensor.scheduleMeasurCheckBox.Checked && !MainForm.magneSensor.scheduleMeasurCheckBox.Checked
                                         && app.Main.cyclicMeasureCheckBox.Checked));
                Assert.Equal(60000, app.On(() => app.Main.measureIntervalNumericUpDown.Value));
                Assert.True(Enabled(app, "configImportButton") && Enabled(app, "startButton") && Enabled(app, "exportButton"));
                // A running port-check timer means unplug detection is active after a logger
                // connection.
                Assert.True(MainForm.serialPortCheckTimer.Enabled);

                // The unit logs the set-clock command with a 14-digit local time. It must lie
                // within a minute of now.
                string clock = Regex.Match(unit.Send("get-operation-log"), "set-clock \"(\\d{14})\"").Groups[1].Value;
                DateTime set = DateTime.ParseExact(clock, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                Assert.InRange((DateTime.Now - set).TotalSeconds, 0, 60);
            }
        }

        [Fact]
        public void LoggerModeOnFirmware2IsRefused()
        {
            using (Unit unit = new Unit("--mode", "Logger", "--fw", "2.0"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                // Firmware 2.0 in logger mode is refused. The tool stays unconnected and the
                // update button stays off.
                Assert.Contains("は、FwVer.2.0のロガーモードをサポートしていません。", app.Message());
                app.WaitClosed();
                Assert.Equal("未接続", Status(app));
                Assert.False(Enabled(app, "fwUpdateButton"));
            }
        }

        [Fact]
        public void NormalModeUnitTakesTheNormalLayout()
        {
            using (Unit unit = new Unit("--mode", "Repeater", "--fw", "2.1", "--model", "SC-COK002-***"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                Assert.StartsWith("通常モードで接続します。", app.Message());
                app.WaitClosed();

                // The status shows the model without the "-***" suffix given to the unit.
                Assert.Equal("接続完了：COK123456Z1234(" + unit.Port + ")\nFwバージョン：2.1  型番：SC-COK002", Status(app));
                Assert.True(Enabled(app, "fwUpdateButton") && Enabled(app, "configImportButton") && Enabled(app, "logExportButton"));
                // In normal mode the logger-only buttons stay disabled.
                Assert.False(Enabled(app, "startButton") || Enabled(app, "exportButton") || Enabled(app, "sensorLogEraseButton"));
            }
        }

        [Fact]
        public void UnknownModeAndMissingUnitStayUnconnected()
        {
            using (Unit unit = new Unit("--mode", "Sleep"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                Assert.StartsWith("子機がCLIモードではありません。", app.Message());
                app.WaitClosed();
                Assert.Equal("未接続", Status(app));

                // After power-off the unit no longer answers. The failure message ends with the
                // port that was chosen.
                unit.Send("power-off");
                app.Connect(unit.Port);
                Assert.EndsWith("選択したポート：" + unit.Port, app.Message());
                app.WaitClosed();
                Assert.Equal("未接続", Status(app));
            }
        }

        [Fact]
        public void BrokenFirmwareTurnsToTheRepairPage()
        {
            using (Unit unit = new Unit("--mode", "BL"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                // A unit in BL mode must turn the dialog to the repair page instead of reporting
                // an error.
                app.Page<FwBrokenControl>();
            }
        }

        [Fact]
        public void UnpluggedUnitIsReported()
        {
            using (Unit unit = new Unit("--mode", "CLI"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                app.Message();
                // Unplugging is only noticed once the port-check timer runs, so the test waits for
                // it first.
                App.WaitUntil(() => MainForm.serialPortCheckTimer.Enabled);

                unit.Unplug();
                Assert.Equal("端末が切断されました。", app.Message());
                App.WaitUntil(() => app.Ended != null);
                Assert.True(app.Main.IsDisposed);
                // After the unplug message the form is disposed, and the run must end in a method
                // named Restart.
                Assert.Equal("Restart", app.Ended.TargetSite.Name);
            }
        }
    }
}
