/*
 * Pins down the static rules that MyConvertor applies while converting a raw record. It maps
 * frequency to a graph index, sets the test-type bit from the adapter, the TDR flag and the cable
 * name, decides which standards grade length and impedance for pass/fail, and maps an adapter to a
 * wavelength. It also checks that ParseTests gives -1 for a raw test file that does not exist.
 */
using Xunit;
using ZenroNor;

namespace LANTATOR.Tests
{
    // The LANTEK I conversion rules (ZenroNor.MyConvertor) that turn a raw record into the LT2 layout.
    public class ConverterRulesTests
    {
        /// <summary>
        /// The index does not grow in step with frequency: going from 50 to 100 MHz adds 200, and
        /// going from 100 to 250 MHz adds 300.
        /// </summary>
        [Theory]
        [InlineData(50000, 276)]
        [InlineData(1000, 0)]
        [InlineData(100000, 476)]
        [InlineData(250000, 776)]
        public void FrequencyMapsToGraphIndexByBand(int khz, int index)
        {
            Assert.Equal(index, MyConvertor.FreqKhzToIndex(khz));
        }

        [Fact]
        public void TestTypeFollowsAdapterAndTdrBit()
        {
            // Adapter 3001 gives three types, so the cable name decides: MM Fiber gives 8, Single
            // Fiber Loopback gives 2048 and plain Loopback gives 1024.
            Assert.Equal(1u, MyConvertor.FindTestType(0, 0, "Cat 6"));
            Assert.Equal(2u, MyConvertor.FindTestType(4000, 0, "Coax"));
            Assert.Equal(8u, MyConvertor.FindTestType(3001, 0, "MM Fiber"));
            Assert.Equal(2048u, MyConvertor.FindTestType(3001, 0, "Single Fiber Loopback"));
            Assert.Equal(1024u, MyConvertor.FindTestType(3001, 0, "Loopback"));
            // With the 0x8000 TDR bit set, twisted pair moves from 1 to 64 and coax moves from 2
            // to 128.
            Assert.Equal(64u, MyConvertor.FindTestType(0, 0x8000, "Cat 6"));
            Assert.Equal(128u, MyConvertor.FindTestType(4000, 0x8000, "Coax"));
        }

        [Fact]
        public void PassFailGradingDependsOnStandard()
        {
            // Length is graded only for a TIA 568 standard on an ordinary cable; an ISO standard
            // or an Industrial cable turns the length grading off.
            Assert.False(MyConvertor.IsLengthTestedForPassFail("ISO 11801", "Cat 6"));
            Assert.False(MyConvertor.IsLengthTestedForPassFail("TIA", "Industrial Cat 6"));
            Assert.True(MyConvertor.IsLengthTestedForPassFail("TIA 568", "Cat 6"));
            Assert.False(MyConvertor.IsImpedanceTestedForPassFail("ANSI X3T9"));
            Assert.Equal(1300, MyConvertor.AdapterToWaveLength(3001));
            Assert.Equal(0, MyConvertor.AdapterToWaveLength(1));
        }

        [Fact]
        public void MissingRawTestFileIsRejected()
        {
            // The job and file named here do not exist under the temp folder, so the read gives
            // -1.
            Assert.Equal(-1, new ParseTests().ReadIndividualTest(System.IO.Path.GetTempPath(), "nojob", "none.itf", 0));
        }
    }
}
