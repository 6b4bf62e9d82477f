using System;
using System.Windows;

namespace DaldaRen.Tools
{
    /// <summary>
    /// One raw record of the lidar: the two channel returns and the conditions they were taken in.
    /// </summary>
    public class LidarRawData
    {
        public DateTime AcquiredAt { get; set; }
        public int[] ChA { get; set; }
        public int[] ChB { get; set; }
        public float Resolution { get; set; }
        public int Frequency { get; set; }
        public float Energy { get; set; }
        public float Pitch { get; set; }
        public float Heading { get; set; }
        public float Altitude { get; set; }
        public float Temperature { get; set; }
        public float Humidity { get; set; }
        public float AtomPressure { get; set; }
        public float InnerTemperature { get; set; }
        public float InnerHumidity { get; set; }
        public float LaserTemperature { get; set; }
    }

    public class GeoLocation
    {
        public GeoLocation() { }
        public GeoLocation(float longitude, float latitude, float altitude)
        {
            Longitude = longitude;
            Latitude = latitude;
            Altitude = altitude;
        }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double Altitude { get; set; }
    }

    public class Scan
    {
        public DateTime StartAt { get; set; }
        public DateTime EndAt { get; set; }
        public GeoLocation Location { get; set; }
    }

    public class Sailing : Scan
    {
    }

    public class LUCItemStatu
    {
        public ItemStatu Statu { get; set; }
        public XError Error { get; set; }
    }

    public class OperationParameters
    {
        public DetectMode DetectMode { get; set; }
        public float Resolution { get; set; }
        public int Frequency { get; set; }
        public Point[] Points { get; set; }
        public float StartHeading { get; set; }
        public float StartPitch { get; set; }
        public float EndHeading { get; set; }
        public float EndPitch { get; set; }
        public float ScanInterval { get; set; }
        public int Duration { get; set; }
        public int TotalDuration { get; set; }
    }

    /// <summary>
    /// Inversion parameters of DSP.DataProcesser, kept in .cpf files by Serializer. The overlap and
    /// afterpulse tables hold one value every 15 m up to 30 km.
    /// </summary>
    public class AlgrithmParams
    {
        public const int TableLength = 2000;

        public float[] OverlapA { get; set; }
        public float[] OverlapB { get; set; }
        public float[] AfterPulseA { get; set; }
        public float[] AfterPulseB { get; set; }
        public float Offset { get; set; }
        public float CNRHoldline { get; set; }
        public float CNRHoldline1 { get; set; }
        public int Dec_factor { get; set; }
        public float ChannelRatio { get; set; }
        public float DPROffset { get; set; }
        public float CLholdline { get; set; }
        public float PBLholdline { get; set; }
        public float ZMin { get; set; }
        public float ZMax { get; set; }
        public float S1 { get; set; }
        public float Theta1 { get; set; }
        public float Theta2 { get; set; }
        public float A { get; set; }
        public float B { get; set; }

        /// <summary>
        /// A new set each time: full overlap, no afterpulse.
        /// </summary>
        public static AlgrithmParams Default
        {
            get
            {
                var p = new AlgrithmParams
                {
                    OverlapA = new float[TableLength],
                    OverlapB = new float[TableLength],
                    AfterPulseA = new float[TableLength],
                    AfterPulseB = new float[TableLength],
                    CNRHoldline = 3,
                    CNRHoldline1 = 3,
                    Dec_factor = 2,
                    ChannelRatio = 1,
                    CLholdline = 0.5f,
                    PBLholdline = 0,
                    ZMin = 100,
                    ZMax = 3000,
                    S1 = 50,
                    Theta1 = 0.25f,
                    Theta2 = 0.06f,
                    A = 1,
                    B = 1,
                };
                for (int i = 0; i < TableLength; i++)
                {
                    p.OverlapA[i] = 1;
                    p.OverlapB[i] = 1;
                }
                return p;
            }
        }

        public AlgrithmParams DeepClone()
        {
            var p = (AlgrithmParams)MemberwiseClone();
            p.OverlapA = (float[])OverlapA?.Clone();
            p.OverlapB = (float[])OverlapB?.Clone();
            p.AfterPulseA = (float[])AfterPulseA?.Clone();
            p.AfterPulseB = (float[])AfterPulseB?.Clone();
            return p;
        }
    }
}
