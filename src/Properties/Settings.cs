using System.Configuration;

namespace Dalrovio.UI.Properties
{
    /// <summary>
    /// User settings of the navigator, written by hand in the shape that the settings designer
    /// generates.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings _default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _default; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double WindowLeft
        {
            get { return (double)this["WindowLeft"]; }
            set { this["WindowLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double WindowTop
        {
            get { return (double)this["WindowTop"]; }
            set { this["WindowTop"] = value; }
        }
    }
}
