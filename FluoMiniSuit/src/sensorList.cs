using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace FluoMiniSuit
{
    /// <summary>
    /// This class is the list with all the sensors
    /// </summary>
   public class sensorList
    {        
        /// <summary>
        /// Insertion order is the search order; every find returns the first match.
        /// </summary>
        List<Sensor> allSensors;
        /// <summary>
        /// Constructor with no parameters
        /// </summary>
        public sensorList()
        {
            allSensors = new List<Sensor>();
        }
        /// <summary>
        /// This method return the list
        /// </summary>
        /// <returns> the list of sensors</returns>
        public List<Sensor> getList()
        {
            return allSensors;
        }
        /// <summary>
        /// This method adds a sensor to the list
        /// </summary>
        /// <param name="addSensor"></param>
        public void Add(Sensor addSensor)
        {
            allSensors.Add(addSensor);
        }
        /// <summary>
        /// This method removes a sensor from the list
        /// </summary>
        /// <param name="removeSensor"></param>
        public void Remove(Sensor removeSensor)
        {
            // List.Remove uses Equals, which Sensor does not override, so only the same instance
            // is removed.
            allSensors.Remove(removeSensor);
        }
        /// <summary>
        /// This method checks if a sensor is in the readfiles and returns it if true
        /// </summary>
        /// <param name="nm">name of the sensor</param>
        /// <returns></returns>
        public Sensor checkForReadfile(string nm)
        {
            foreach (Sensor sen in getList())
            {
                if (sen.isInGraph() == true)
                {
                    if (sen.getName() == nm)
                    {
                        return sen;
                    }
                }          
            }
            return null;
        }
        /// <summary>
        /// this method finds a sensor by port
        /// </summary>
        /// <param name="pt">port of the sensor</param>
        /// <returns></returns>
        public Sensor findSensorByPort(string pt)
        {
            foreach (Sensor sen in allSensors)
            {
                if (sen.getPort() == pt)
                {
                    return sen;
                }
            }
            return null;
        }
        /// <summary>
        /// this method find a sensor by name
        /// </summary>
        /// <param name="nm">name of the sensor</param>
        /// <returns></returns>
        public Sensor findSensorByName(string nm)
        {
            foreach (Sensor sen in allSensors)
            {
                // Names can repeat, since a sensor may hold any name; the earliest added one wins.
                if (sen.getName() == nm)
                {
                    return sen;
                }
            }
            return null;
        }
        /// <summary>
        /// this method checks if the list contains a sensor and returns true if it does
        /// </summary>
        /// <param name="chk"></param>
        /// <returns></returns>
        public bool contains(Sensor chk)
        {
            // Compares name, port and type name rather than the reference, so a separate Sensor
            // with equal values counts as present.
            foreach (Sensor sen in allSensors)
            {
                if (sen.getName() == chk.getName() && sen.getPort() == chk.getPort() && sen.getTypeName() == chk.getTypeName())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
