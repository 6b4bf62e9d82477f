namespace DaldaRen.LUCDUXService
{
    using System.Runtime.Serialization;
    using DaldaRen.Tools;

    // Data contracts of IRemoterControlService that the proxy and its callers use, with the members they read.

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    public class Frame
    {
        [DataMember] public System.Windows.Int32Rect VideoSize { get; set; }
        [DataMember] public int VideoStride { get; set; }
        [DataMember] public byte[] Buffer { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    public class EnvCamConfiguration : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    public class ComputeStatisticsConfig : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    public class ComputedResult : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    public class RuntimeRawDataPackage : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/PMTracer.DCTUServices")]
    public class RuntimeParamsPackage
    {
        [DataMember] public Scan CurrentScan { get; set; }
        [DataMember] public float Elevation { get; set; }
        [DataMember] public float Heading { get; set; }
        [DataMember] public GeoLocation UnitLocation { get; set; }
        [DataMember] public int RelayStates { get; set; }
        [DataMember] public float EnvTemperature { get; set; }
        [DataMember] public float EnvHumidity { get; set; }
        [DataMember] public float InsideHumidity { get; set; }
        [DataMember] public float InsideTemperature { get; set; }
        [DataMember] public float LaserEnergy { get; set; }
        [DataMember] public float Frequency { get; set; }
        [DataMember] public int LaserWarnnings { get; set; }
        [DataMember] public int LaserAge { get; set; }
        [DataMember] public float LaserLDTemp { get; set; }
        [DataMember] public float LaserCrystalTemp { get; set; }
        [DataMember] public float LaserShellTemp { get; set; }
        [DataMember] public float DevicePowerConsumption { get; set; }
        [DataMember] public float AtomPressure { get; set; }
        [DataMember] public int AcquisitionProgress { get; set; }
        [DataMember] public float StorageTotalSpace { get; set; }
        [DataMember] public float StorageUsed { get; set; }
        [DataMember] public float WindDirection { get; set; }
        [DataMember] public float WindSpeed { get; set; }
        [DataMember] public float DewPoint { get; set; }
        [DataMember] public float RainRate { get; set; }
    }
}
