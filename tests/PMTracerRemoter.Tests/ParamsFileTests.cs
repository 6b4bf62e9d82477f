using System.IO;
using DaldaRen.Tools;
using Xunit;

namespace PMTracerRemoter.Tests
{
    public class ParamsFileTests
    {
        [Fact]
        public void AParamsFileReadsBackAsItWasSavedAndDefaultsAreNotShared()
        {
            var saved = AlgrithmParams.Default;
            saved.OverlapA[3] = 0.25f;
            saved.S1 = 40;
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cpf");
            try
            {
                Serializer.ToXMLFile(saved, file);
                var read = Serializer.FromXMLFile<AlgrithmParams>(file);

                Assert.Equal(0.25f, read.OverlapA[3]);
                Assert.Equal(40, read.S1);
                Assert.Equal(saved.OverlapB, read.OverlapB);
                Assert.Equal(1, AlgrithmParams.Default.OverlapA[3]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
