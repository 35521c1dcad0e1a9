using Xunit;

namespace FluoMiniSuit.Tests
{
    public class SensorListTests
    {
        [Fact]
        public void FindSensorByNameReturnsTheEarliestAdded()
        {
            sensorList sensors = new sensorList();
            Sensor first = new Sensor("COM3", "100", "2.0", "Leaf");
            sensors.Add(first);
            sensors.Add(new Sensor("COM4", "100", "2.0", "Leaf"));
            Assert.Same(first, sensors.findSensorByName("Leaf"));
            Assert.Null(sensors.findSensorByName("Stem"));
        }

        [Fact]
        public void ContainsComparesNamePortAndTypeName()
        {
            sensorList sensors = new sensorList();
            sensors.Add(new Sensor("COM3", "100", "2.0", "Leaf"));
            Assert.True(sensors.contains(new Sensor("COM3", "102", "2.0", "Leaf")));
            Assert.False(sensors.contains(new Sensor("COM4", "100", "2.0", "Leaf")));
            Assert.False(sensors.contains(new Sensor("COM3", "100", "2.0", "Stem")));
            Assert.False(sensors.contains(new Sensor("COM3", "103", "2.0", "Leaf")));
        }

        [Fact]
        public void CheckForReadfileFindsOnlySensorsInTheGraph()
        {
            sensorList sensors = new sensorList();
            Sensor hidden = new Sensor("COM3", "100", "2.0", "Leaf");
            Sensor shown = new Sensor("COM4", "100", "2.0", "Leaf");
            sensors.Add(hidden);
            sensors.Add(shown);
            shown.setInGraph(true);
            Assert.Same(shown, sensors.checkForReadfile("Leaf"));
            hidden.setInGraph(true);
            Assert.Same(hidden, sensors.checkForReadfile("Leaf"));
        }
    }
}
