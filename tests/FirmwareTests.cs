using System.IO;
using System.Windows.Forms;
using assistant_tool_v2.Diarogs;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class FirmwareTests
    {
        static void ConnectNormal(App app, Unit unit)
        {
            // ConnectNormal waits for the normal-mode notice a CLI unit produces on connect and
            // closes it, so callers start from a connected main window with no dialog open.
            app.Connect(unit.Port);
            Assert.StartsWith("通常モードで接続します。", app.Message());
            app.WaitClosed();
        }

        [Fact]
        public void ConnectedUnitIsUpdated()
        {
            // The unit stores written firmware in this file, so the test can compare the flashed
            // bytes with the body it sent.
            string flash = Path.GetTempFileName();
            byte[] firmware = Sgbl.Firmware(2500);
            using (Unit unit = new Unit("--mode", "CLI", "--fw", "2.1", "--firmware", flash))
            using (App app = new App())
            {
                ConnectNormal(app, unit);

                app.Click("fwUpdateButton");
                // Cancelling the file choice must abort before the unit is switched over, so the
                // operation log may not contain enter-btl.
                app.ChooseFile(null);
                Assert.Equal("ファームウェアアップデートを中止しました。", app.Message());
                app.WaitClosed();
                Assert.DoesNotContain("enter-btl", unit.Send("get-operation-log"));

                app.Click("fwUpdateButton");
                app.ChooseFile(Sgbl.Write(firmware));
                Assert.Equal("ファームウェアアップデートが完了しました。", app.Message(120));
                // Only the firmware body reaches flash, not the .sgbl header or JSON.
                Assert.Equal(firmware, File.ReadAllBytes(flash));
                // After a successful update the app drops the connection, and the unit answers at
                // its application prompt okd > again.
                Assert.Equal("未接続", app.On(() => app.Main.connectionStatusLabel.Text));
                Assert.Contains("okd >", unit.Send(""));
            }
        }

        [Fact]
        public void RecordingUnitIsNotUpdated()
        {
            using (Unit unit = new Unit("--mode", "Logger"))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                App.WaitUntil(() => app.On(() => app.Main.connectionStatusLabel.Text).StartsWith("接続完了"));
                app.WaitClosed();
                unit.Send("start-logging");

                // Logging was started on the unit directly, so the app only learns of it when the
                // button is clicked. The update is refused with no dialog, and the recording
                // button state is kept.
                app.Click("fwUpdateButton");
                Assert.StartsWith("ロガー動作中です。", app.Message());
                Assert.False(app.DialogOpen());
                Assert.True(app.On(() => App.Get<Button>(app.Main, "stopButton").Enabled && !App.Get<Button>(app.Main, "startButton").Enabled));
            }
        }

        [Fact]
        public void BrokenFirmwareIsRepaired()
        {
            string flash = Path.GetTempFileName();
            byte[] firmware = Sgbl.Firmware(700);
            using (Unit unit = new Unit("--mode", "BL", "--firmware", flash))
            using (App app = new App())
            {
                app.Connect(unit.Port);
                // A unit that starts in its bootloader is offered the broken-firmware page instead
                // of the normal update.
                app.ClickOnPage<FwBrokenControl>("fwUpdateButton");

                FwBrokenEnterSerial enter = app.Page<FwBrokenEnterSerial>();
                // Empty, unprefixed and bracketed entries all get the same hint; only the exact
                // SC- form passes.
                foreach (string model in new[] { "", "COK002", "(SC-COK002)" })
                {
                    app.On(() => App.Find<TextBox>(enter, "serialNumTextBox").Text = model);
                    app.Click(app.On(() => App.Find<Button>(enter, "fwUpdateButton")));
                    Assert.Equal("型番は本体の表面中央にあるSC-から始まる文字列です。", app.Message());
                }
                // Sgbl.Write lists COK002 as adaptable by default, which matches this model.
                app.On(() => App.Find<TextBox>(enter, "serialNumTextBox").Text = "SC-COK002");
                app.Click(app.On(() => App.Find<Button>(enter, "fwUpdateButton")));

                app.ChooseFile(Sgbl.Write(firmware));
                Assert.Equal("ファームウェアアップデートが完了しました。", app.Message(120));
                Assert.Equal(firmware, File.ReadAllBytes(flash));
                Assert.Contains("okd >", unit.Send(""));
            }
        }

        [Fact]
        public void EmptyFirmwareLeavesTheUnitInItsBootloader()
        {
            using (Unit unit = new Unit("--mode", "CLI", "--fw", "2.1"))
            using (App app = new App())
            {
                ConnectNormal(app, unit);
                app.Click("fwUpdateButton");
                // A zero-length body fails the update and leaves the unit at the BL > prompt.
                app.ChooseFile(Sgbl.Write(new byte[0]));
                Assert.Equal("ファームウェアのアップデートに失敗しました。", app.Message(120));
                Assert.Contains("BL >", unit.Send(""));
            }
        }
    }
}
