namespace DaldaRen.LUCDUXService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControlUnit", Namespace="http://schemas.datacontract.org/2004/07/LUC")]
    [System.SerializableAttribute()]
    public class ControlUnit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu AcquisitionStatuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AcqusitionProgressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float AtomPressureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float[] AvaliableDetectResolutionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu ControlBoardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.Sailing CurrentSailingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.Scan CurrentScanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float DevicePowerConsumptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float DewPointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float ElevationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableAtomSensorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableEnvCamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableRemoteCamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float EnvHumidityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float EnvTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirmwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float FrequencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu GyroscopeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float HeadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float InsideHumidityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float InsideTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LaserAgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float LaserCrystalTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float LaserEnergyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float LaserLDTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float LaserShellTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LaserWarnningsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu LocationServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxLaserAgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu PanTiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.OperationParameters ParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float RainRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RelayStatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReuseTickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float StorageTotalSpaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float StorageUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.GeoLocation UnitLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float WindDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float WindSpeedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu AcquisitionStatu {
            get {
                return this.AcquisitionStatuField;
            }
            set {
                if ((object.ReferenceEquals(this.AcquisitionStatuField, value) != true)) {
                    this.AcquisitionStatuField = value;
                    this.RaisePropertyChanged("AcquisitionStatu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AcqusitionProgress {
            get {
                return this.AcqusitionProgressField;
            }
            set {
                if ((this.AcqusitionProgressField.Equals(value) != true)) {
                    this.AcqusitionProgressField = value;
                    this.RaisePropertyChanged("AcqusitionProgress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float AtomPressure {
            get {
                return this.AtomPressureField;
            }
            set {
                if ((this.AtomPressureField.Equals(value) != true)) {
                    this.AtomPressureField = value;
                    this.RaisePropertyChanged("AtomPressure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float[] AvaliableDetectResolutions {
            get {
                return this.AvaliableDetectResolutionsField;
            }
            set {
                if ((object.ReferenceEquals(this.AvaliableDetectResolutionsField, value) != true)) {
                    this.AvaliableDetectResolutionsField = value;
                    this.RaisePropertyChanged("AvaliableDetectResolutions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu ControlBoard {
            get {
                return this.ControlBoardField;
            }
            set {
                if ((object.ReferenceEquals(this.ControlBoardField, value) != true)) {
                    this.ControlBoardField = value;
                    this.RaisePropertyChanged("ControlBoard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.Sailing CurrentSailing {
            get {
                return this.CurrentSailingField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentSailingField, value) != true)) {
                    this.CurrentSailingField = value;
                    this.RaisePropertyChanged("CurrentSailing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.Scan CurrentScan {
            get {
                return this.CurrentScanField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentScanField, value) != true)) {
                    this.CurrentScanField = value;
                    this.RaisePropertyChanged("CurrentScan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DevName {
            get {
                return this.DevNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DevNameField, value) != true)) {
                    this.DevNameField = value;
                    this.RaisePropertyChanged("DevName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float DevicePowerConsumption {
            get {
                return this.DevicePowerConsumptionField;
            }
            set {
                if ((this.DevicePowerConsumptionField.Equals(value) != true)) {
                    this.DevicePowerConsumptionField = value;
                    this.RaisePropertyChanged("DevicePowerConsumption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float DewPoint {
            get {
                return this.DewPointField;
            }
            set {
                if ((this.DewPointField.Equals(value) != true)) {
                    this.DewPointField = value;
                    this.RaisePropertyChanged("DewPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Elevation {
            get {
                return this.ElevationField;
            }
            set {
                if ((this.ElevationField.Equals(value) != true)) {
                    this.ElevationField = value;
                    this.RaisePropertyChanged("Elevation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableAtomSensor {
            get {
                return this.EnableAtomSensorField;
            }
            set {
                if ((this.EnableAtomSensorField.Equals(value) != true)) {
                    this.EnableAtomSensorField = value;
                    this.RaisePropertyChanged("EnableAtomSensor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableEnvCam {
            get {
                return this.EnableEnvCamField;
            }
            set {
                if ((this.EnableEnvCamField.Equals(value) != true)) {
                    this.EnableEnvCamField = value;
                    this.RaisePropertyChanged("EnableEnvCam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableRemoteCam {
            get {
                return this.EnableRemoteCamField;
            }
            set {
                if ((this.EnableRemoteCamField.Equals(value) != true)) {
                    this.EnableRemoteCamField = value;
                    this.RaisePropertyChanged("EnableRemoteCam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float EnvHumidity {
            get {
                return this.EnvHumidityField;
            }
            set {
                if ((this.EnvHumidityField.Equals(value) != true)) {
                    this.EnvHumidityField = value;
                    this.RaisePropertyChanged("EnvHumidity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float EnvTemperature {
            get {
                return this.EnvTemperatureField;
            }
            set {
                if ((this.EnvTemperatureField.Equals(value) != true)) {
                    this.EnvTemperatureField = value;
                    this.RaisePropertyChanged("EnvTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.FirmwareVersionField, value) != true)) {
                    this.FirmwareVersionField = value;
                    this.RaisePropertyChanged("FirmwareVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Frequency {
            get {
                return this.FrequencyField;
            }
            set {
                if ((this.FrequencyField.Equals(value) != true)) {
                    this.FrequencyField = value;
                    this.RaisePropertyChanged("Frequency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu Gyroscope {
            get {
                return this.GyroscopeField;
            }
            set {
                if ((object.ReferenceEquals(this.GyroscopeField, value) != true)) {
                    this.GyroscopeField = value;
                    this.RaisePropertyChanged("Gyroscope");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Heading {
            get {
                return this.HeadingField;
            }
            set {
                if ((this.HeadingField.Equals(value) != true)) {
                    this.HeadingField = value;
                    this.RaisePropertyChanged("Heading");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float InsideHumidity {
            get {
                return this.InsideHumidityField;
            }
            set {
                if ((this.InsideHumidityField.Equals(value) != true)) {
                    this.InsideHumidityField = value;
                    this.RaisePropertyChanged("InsideHumidity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float InsideTemperature {
            get {
                return this.InsideTemperatureField;
            }
            set {
                if ((this.InsideTemperatureField.Equals(value) != true)) {
                    this.InsideTemperatureField = value;
                    this.RaisePropertyChanged("InsideTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LaserAge {
            get {
                return this.LaserAgeField;
            }
            set {
                if ((this.LaserAgeField.Equals(value) != true)) {
                    this.LaserAgeField = value;
                    this.RaisePropertyChanged("LaserAge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float LaserCrystalTemperature {
            get {
                return this.LaserCrystalTemperatureField;
            }
            set {
                if ((this.LaserCrystalTemperatureField.Equals(value) != true)) {
                    this.LaserCrystalTemperatureField = value;
                    this.RaisePropertyChanged("LaserCrystalTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float LaserEnergy {
            get {
                return this.LaserEnergyField;
            }
            set {
                if ((this.LaserEnergyField.Equals(value) != true)) {
                    this.LaserEnergyField = value;
                    this.RaisePropertyChanged("LaserEnergy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float LaserLDTemperature {
            get {
                return this.LaserLDTemperatureField;
            }
            set {
                if ((this.LaserLDTemperatureField.Equals(value) != true)) {
                    this.LaserLDTemperatureField = value;
                    this.RaisePropertyChanged("LaserLDTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float LaserShellTemperature {
            get {
                return this.LaserShellTemperatureField;
            }
            set {
                if ((this.LaserShellTemperatureField.Equals(value) != true)) {
                    this.LaserShellTemperatureField = value;
                    this.RaisePropertyChanged("LaserShellTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LaserWarnnings {
            get {
                return this.LaserWarnningsField;
            }
            set {
                if ((this.LaserWarnningsField.Equals(value) != true)) {
                    this.LaserWarnningsField = value;
                    this.RaisePropertyChanged("LaserWarnnings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu LocationService {
            get {
                return this.LocationServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationServiceField, value) != true)) {
                    this.LocationServiceField = value;
                    this.RaisePropertyChanged("LocationService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLaserAge {
            get {
                return this.MaxLaserAgeField;
            }
            set {
                if ((this.MaxLaserAgeField.Equals(value) != true)) {
                    this.MaxLaserAgeField = value;
                    this.RaisePropertyChanged("MaxLaserAge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu PanTilt {
            get {
                return this.PanTiltField;
            }
            set {
                if ((object.ReferenceEquals(this.PanTiltField, value) != true)) {
                    this.PanTiltField = value;
                    this.RaisePropertyChanged("PanTilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.OperationParameters Parameters {
            get {
                return this.ParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.ParametersField, value) != true)) {
                    this.ParametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float RainRate {
            get {
                return this.RainRateField;
            }
            set {
                if ((this.RainRateField.Equals(value) != true)) {
                    this.RainRateField = value;
                    this.RaisePropertyChanged("RainRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RelayStates {
            get {
                return this.RelayStatesField;
            }
            set {
                if ((this.RelayStatesField.Equals(value) != true)) {
                    this.RelayStatesField = value;
                    this.RaisePropertyChanged("RelayStates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReuseTick {
            get {
                return this.ReuseTickField;
            }
            set {
                if ((this.ReuseTickField.Equals(value) != true)) {
                    this.ReuseTickField = value;
                    this.RaisePropertyChanged("ReuseTick");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float StorageTotalSpace {
            get {
                return this.StorageTotalSpaceField;
            }
            set {
                if ((this.StorageTotalSpaceField.Equals(value) != true)) {
                    this.StorageTotalSpaceField = value;
                    this.RaisePropertyChanged("StorageTotalSpace");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float StorageUsed {
            get {
                return this.StorageUsedField;
            }
            set {
                if ((this.StorageUsedField.Equals(value) != true)) {
                    this.StorageUsedField = value;
                    this.RaisePropertyChanged("StorageUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.GeoLocation UnitLocation {
            get {
                return this.UnitLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitLocationField, value) != true)) {
                    this.UnitLocationField = value;
                    this.RaisePropertyChanged("UnitLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float WindDirection {
            get {
                return this.WindDirectionField;
            }
            set {
                if ((this.WindDirectionField.Equals(value) != true)) {
                    this.WindDirectionField = value;
                    this.RaisePropertyChanged("WindDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float WindSpeed {
            get {
                return this.WindSpeedField;
            }
            set {
                if ((this.WindSpeedField.Equals(value) != true)) {
                    this.WindSpeedField = value;
                    this.RaisePropertyChanged("WindSpeed");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Point", Namespace="http://schemas.datacontract.org/2004/07/System.Windows")]
    [System.SerializableAttribute()]
    public struct Point : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double _xField;
        
        private double _yField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double _x {
            get {
                return this._xField;
            }
            set {
                if ((this._xField.Equals(value) != true)) {
                    this._xField = value;
                    this.RaisePropertyChanged("_x");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double _y {
            get {
                return this._yField;
            }
            set {
                if ((this._yField.Equals(value) != true)) {
                    this._yField = value;
                    this.RaisePropertyChanged("_y");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemsStatuPackage", Namespace="http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    [System.SerializableAttribute()]
    public class ItemsStatuPackage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu CameraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu ControlBoardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu GyroscopeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu LocationServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DaldaRen.Tools.LUCItemStatu PanTiltField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu Camera {
            get {
                return this.CameraField;
            }
            set {
                if ((object.ReferenceEquals(this.CameraField, value) != true)) {
                    this.CameraField = value;
                    this.RaisePropertyChanged("Camera");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu ControlBoard {
            get {
                return this.ControlBoardField;
            }
            set {
                if ((object.ReferenceEquals(this.ControlBoardField, value) != true)) {
                    this.ControlBoardField = value;
                    this.RaisePropertyChanged("ControlBoard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu Gyroscope {
            get {
                return this.GyroscopeField;
            }
            set {
                if ((object.ReferenceEquals(this.GyroscopeField, value) != true)) {
                    this.GyroscopeField = value;
                    this.RaisePropertyChanged("Gyroscope");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu LocationService {
            get {
                return this.LocationServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationServiceField, value) != true)) {
                    this.LocationServiceField = value;
                    this.RaisePropertyChanged("LocationService");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DaldaRen.Tools.LUCItemStatu PanTilt {
            get {
                return this.PanTiltField;
            }
            set {
                if ((object.ReferenceEquals(this.PanTiltField, value) != true)) {
                    this.PanTiltField = value;
                    this.RaisePropertyChanged("PanTilt");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
