using System;
using System.IO;
using System.Xml.Serialization;

namespace DaldaRen.Tools
{
    public static class Helper
    {
        public static void ZeroMe<T>(T[] array)
        {
            Array.Clear(array, 0, array.Length);
        }

        public static float[] ToFloatArray(int[] array)
        {
            return Array.ConvertAll(array, v => (float)v);
        }

        /// <summary>
        /// Calculated data travels as little-endian float32 bytes.
        /// </summary>
        public static float[] ToFloatArray(this System.Data.Linq.Binary data)
        {
            var bytes = data.ToArray();
            var ret = new float[bytes.Length / 4];
            Buffer.BlockCopy(bytes, 0, ret, 0, ret.Length * 4);
            return ret;
        }

        public static System.Data.Linq.Binary ToBinary(this float[] data)
        {
            var bytes = new byte[data.Length * 4];
            Buffer.BlockCopy(data, 0, bytes, 0, bytes.Length);
            return new System.Data.Linq.Binary(bytes);
        }

        public static double[] ToDoubleArray(this float[] array)
        {
            return Array.ConvertAll(array, v => (double)v);
        }

        /// <summary>
        /// Chart x value of a time: days since 0001-01-01.
        /// </summary>
        public static double ToPlotValue(DateTime dt)
        {
            return dt.Ticks / (double)TimeSpan.TicksPerDay;
        }
    }

    public static class Serializer
    {
        public static T FromXMLFile<T>(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        public static void ToXMLFile<T>(T obj, string fileName)
        {
            using (var stream = File.Create(fileName))
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
        }
    }
}
