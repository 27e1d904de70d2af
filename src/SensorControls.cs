using System.Drawing;
using System.Windows.Forms;

namespace assistant_tool_v2
{
    /// <summary>
    /// センサータブの中身。背景を透過にして、タブページの背景画像を見せる。
    /// </summary>
    public class SensorControl : UserControl
    {
        /// <summary>
        /// The field initializer runs before the constructor, so the box exists when it is added.
        /// ConfigTranslator reads and sets it directly.
        /// </summary>
        public CheckBox scheduleMeasurCheckBox = new CheckBox()
        {
            AutoSize = true,
            BackColor = Color.Transparent,
            Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128))),
            Location = new Point(20, 20),
            Text = "定期計測"
        };

        public SensorControl()
        {
            // Transparent lets the tab page image show behind every sensor page.
            BackColor = Color.Transparent;
            Controls.Add(scheduleMeasurCheckBox);
        }
    }

    //加速度センサー
    public class AxisControl : SensorControl { }

    //照度センサー
    public class LigthControl : SensorControl { }

    //温湿度センサー
    public class TempHumControl : SensorControl { }

    //磁気センサー
    public class MagneControl : SensorControl { }
}
