using Xunit;

namespace assistant_tool_v2.Tests
{
    public class ConfigTranslatorTests
    {
        [Fact]
        public void DecodedSettingsEncodeBackAndNoneChangesNothing()
        {
            using (App app = new App())
            {
                // Each string is decoded and then re-encoded. It must come back exactly, with
                // uppercase hex and leading zeros.
                foreach (string hex in new[] { "1F000003E8", "050000EA60" })
                {
                    app.On(() => ConfigTranslator.ConfigDecode(hex));
                    Assert.Equal(hex, app.On(() => ConfigTranslator.ConfigEncode()));
                }
                // These checks run on the last string: 0x05 sets temp/humidity (bit2) and leaves
                // light (bit1) clear, and EA60 is 60000 ms.
                Assert.True(app.On(() => MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked));
                Assert.False(app.On(() => MainForm.lightSensor.scheduleMeasurCheckBox.Checked));
                Assert.Equal(60000, app.On(() => app.Main.measureIntervalNumericUpDown.Value));

                // "None" must leave the previous settings in place.
                app.On(() => ConfigTranslator.ConfigDecode("None"));
                Assert.Equal("050000EA60", app.On(() => ConfigTranslator.ConfigEncode()));
            }
        }
    }
}
