/*
 * Feeds Data's row checks with values at and just past each limit, and round-trips every
 * MeasurementMode and OutputMode name and code.
 */
using System;
using System.Linq;
using ElectricPotentialSensor_SupportSoftware;
using Xunit;

namespace Tests
{
    /// <summary>The checks and conversions the setting file and the sensor parameters rest on.</summary>
    public class DataTests
    {
        readonly Data data = new Data();

        [Fact]
        public void SensorRowRanges()
        {
            Assert.True(data.SensorDataStrCheck(new[] { "6", "400", "IonBalance", "10" }));
            Assert.True(data.SensorDataStrCheck(new[] { "100", "20", "HighVoltage", "1000" }));
            Assert.False(data.SensorDataStrCheck(new[] { "101", "300", "Normal", "100" }));
            Assert.False(data.SensorDataStrCheck(new[] { "50", "19", "Normal", "100" }));
            Assert.False(data.SensorDataStrCheck(new[] { "50", "300", "Standard", "100" }));
            Assert.False(data.SensorDataStrCheck(new[] { "50", "300", "Normal", "150" }));
            Assert.False(data.SensorDataStrCheck(new[] { "5.5", "300", "Normal", "100" }));
        }

        [Fact]
        public void OutputRowRanges()
        {
            // Mode names must match exactly, so Off fails where OFF passes; a second field of 20.1
            // fails where 20 passes, and a negative fourth field fails.
            Assert.True(data.OutputDataStrCheck(new[] { "OFF", "20", "-20", "0", "20" }));
            Assert.False(data.OutputDataStrCheck(new[] { "Off", "0.1", "-0.1", "0.05", "0.05" }));
            Assert.False(data.OutputDataStrCheck(new[] { "High", "20.1", "-0.1", "0.05", "0.05" }));
            Assert.False(data.OutputDataStrCheck(new[] { "High", "0.1", "-0.1", "-0.01", "0.05" }));
            Assert.False(data.OutputDataStrCheck(new[] { "High", "0.1", "x", "0.05", "0.05" }));
        }

        [Fact]
        public void NamesAndCodesConvertBothWays()
        {
            foreach (MeasurementMode mode in Enum.GetValues(typeof(MeasurementMode)))
            {
                Assert.Equal(mode, data.ConvertStringIntoMeasurementMode(mode.ToString()));
                Assert.Equal((int)mode, data.GetMeasurementModePrm(mode));
            }
            foreach (OutputMode mode in Enum.GetValues(typeof(OutputMode)))
            {
                Assert.Equal(mode, data.ConvertStringIntoOutputMode(mode.ToString()));
                Assert.Equal((int)mode, data.GetOutputModePrm(mode));
            }
            // Cycle codes 0 to 5 map to 10, 50, 100, 200, 500 and 1000 and back; a cycle not in
            // the list, such as 30, gives code 2, the code for 100.
            Assert.Equal(new[] { 10, 50, 100, 200, 500, 1000 }, Enumerable.Range(0, 6).Select(data.ConvertOutputCycleParameter));
            Assert.Equal(Enumerable.Range(0, 6), new[] { 10, 50, 100, 200, 500, 1000 }.Select(data.GetOutputCyclePrm));
            Assert.Equal(2, data.GetOutputCyclePrm(30));
        }
    }
}
