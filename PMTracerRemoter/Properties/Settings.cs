using System.Configuration;

namespace PMTracerRemoter.Properties
{
    /// <summary>
    /// The program's user settings, kept between runs by Save.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Dignostic { get { return (bool)this["Dignostic"]; } set { this["Dignostic"] = value; } }

        /// <summary>
        /// The lidar terminal, host or host:port; this machine until one is connected to.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("localhost")]
        public string TerminalAddress { get { return (string)this["TerminalAddress"]; } set { this["TerminalAddress"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string PMTName { get { return (string)this["PMTName"]; } set { this["PMTName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("60")]
        public int Duration { get { return (int)this["Duration"]; } set { this["Duration"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3600")]
        public int TotalDuration { get { return (int)this["TotalDuration"]; } set { this["TotalDuration"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnabledControlRefresh { get { return (bool)this["EnabledControlRefresh"]; } set { this["EnabledControlRefresh"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ManualSelfCheck { get { return (bool)this["ManualSelfCheck"]; } set { this["ManualSelfCheck"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public float EnergyFactor { get { return (float)this["EnergyFactor"]; } set { this["EnergyFactor"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseFactorForEnergy { get { return (bool)this["UseFactorForEnergy"]; } set { this["UseFactorForEnergy"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseVoltageForEnergy { get { return (bool)this["UseVoltageForEnergy"]; } set { this["UseVoltageForEnergy"] = value; } }

        [UserScopedSetting, DefaultSettingValue("PMTracer Remoter")]
        public string WindowTitle { get { return (string)this["WindowTitle"]; } set { this["WindowTitle"] = value; } }

        [UserScopedSetting, DefaultSettingValue("PMTracer Remoter")]
        public string ApplicationName { get { return (string)this["ApplicationName"]; } set { this["ApplicationName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DefaultExtMethod { get { return (int)this["DefaultExtMethod"]; } set { this["DefaultExtMethod"] = value; } }

        /// <summary>
        /// The cloud relay's address; none until one is set.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Server { get { return (string)this["Server"]; } set { this["Server"] = value; } }
    }
}
