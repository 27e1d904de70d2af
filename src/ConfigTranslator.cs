/*
 * Converts between the main window's measurement controls and the unit's settings string.
 * ConfigEncode packs five checkboxes into a flag byte and appends the interval, and ConfigDecode
 * unpacks a string back onto the same controls.
 */
using System;

namespace assistant_tool_v2
{
    /// <summary>
    /// 計測設定と子機の設定文字列の変換。16進10桁で、上2桁がフラグ、下8桁が定期計測間隔(ms)。
    /// フラグは bit0 加速度、bit1 照度、bit2 温湿度、bit3 磁気の定期計測、bit4 ループ記録。
    /// </summary>
    static class ConfigTranslator
    {
        //画面の設定を子機の設定文字列に変換
        public static string ConfigEncode()
        {
            int flags = 0;
            if (MainForm.axisSensor.scheduleMeasurCheckBox.Checked) flags |= 0x01;
            if (MainForm.lightSensor.scheduleMeasurCheckBox.Checked) flags |= 0x02;
            if (MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked) flags |= 0x04;
            if (MainForm.magneSensor.scheduleMeasurCheckBox.Checked) flags |= 0x08;
            if (MainForm.mainForm.cyclicMeasureCheckBox.Checked) flags |= 0x10;

            // (int) drops any fraction of the interval. X2 and X8 zero-pad, so the string is
            // always 10 digits: acceleration and illuminance checked at 1000 ms gives "03" +
            // "000003E8".
            return flags.ToString("X2") + ((int)MainForm.mainForm.measureIntervalNumericUpDown.Value).ToString("X8");
        }

        //子機の設定文字列を画面に反映　未設定(None)なら何もしない
        public static void ConfigDecode(string config)
        {
            // A string containing "None" anywhere skips decoding and leaves the screen unchanged.
            if (config.Contains("None"))
            {
                return;
            }

            // A string shorter than 10 characters makes Substring throw, and non-hex text makes
            // Convert throw.
            int flags = Convert.ToInt32(config.Substring(0, 2), 16);
            // Each checkbox is set explicitly to true or false, and any bits above 0x10 are
            // ignored.
            MainForm.axisSensor.scheduleMeasurCheckBox.Checked = (flags & 0x01) != 0;
            MainForm.lightSensor.scheduleMeasurCheckBox.Checked = (flags & 0x02) != 0;
            MainForm.tempHumSensor.scheduleMeasurCheckBox.Checked = (flags & 0x04) != 0;
            MainForm.magneSensor.scheduleMeasurCheckBox.Checked = (flags & 0x08) != 0;
            MainForm.mainForm.cyclicMeasureCheckBox.Checked = (flags & 0x10) != 0;

            // チェックで下限が決まってから間隔を入れる
            MainForm.mainForm.measureIntervalNumericUpDown.Value = Convert.ToInt32(config.Substring(2, 8), 16);
        }
    }
}
