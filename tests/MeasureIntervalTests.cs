/*
 * Checks how the interval limit label and the interval box's minimum follow the ticked sensors and
 * the loop-recording box, changing the form state only through app.On.
 */
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class MeasureIntervalTests
    {
        [Fact]
        public void TickedSensorsAndLoopRecordingSetTheIntervalRange()
        {
            using (App app = new App())
            {
                // Joins the label text and the Minimum into one string, so each assertion checks
                // both at once.
                string Range() => app.On(() => app.Main.measureIntervalLimitLabel.Text + app.Main.measureIntervalNumericUpDown.Minimum);

                app.On(() => MainForm.axisSensor.scheduleMeasurCheckBox.Checked = true);
                Assert.Equal("（10～3600000msの範囲）10", Range());

                app.On(() => app.Main.cyclicMeasureCheckBox.Checked = true);
                Assert.Equal("（13～3600000msの範囲）13", Range());

                app.On(() =>
                {
                    MainForm.lightSensor.scheduleMeasurCheckBox.Checked = true;
                    MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = true;
                    MainForm.magneSensor.scheduleMeasurCheckBox.Checked = true;
                });
                // With all four sensors ticked the minimum climbs to 152, while the upper bound
                // stays at 3600000 in every ticked case.
                Assert.Equal("（152～3600000msの範囲）152", Range());

                app.On(() =>
                {
                    foreach (SensorControl sensor in new SensorControl[] { MainForm.axisSensor, MainForm.lightSensor, MainForm.tempHumSensor, MainForm.magneSensor })
                    {
                        sensor.scheduleMeasurCheckBox.Checked = false;
                    }
                });
                // Unticking every sensor switches the label to its no-scheduled-measurement text,
                // drops the minimum to 5 and disables the box, even though loop recording is still
                // ticked.
                Assert.Equal("（定期計測なし）5", Range());
                Assert.False(app.On(() => app.Main.measureIntervalNumericUpDown.Enabled));
            }
        }
    }
}
