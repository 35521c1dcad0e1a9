using System.IO;
using FluoMiniSuit;
using Xunit;

namespace FluoMiniSuit.Tests
{
    public class IniTests
    {
        [Fact]
        public void IniReadValueReadsAKeyOfItsSectionAndGivesEmptyForAnAbsentKey()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "[Other]\nDefaultLocation=wrong\n[Data]\nDefaultLocation = /tmp/errors\n");
            Ini ini = new Ini(file);
            Assert.Equal("/tmp/errors", ini.IniReadValue("Data", "DefaultLocation"));
            Assert.Equal("", ini.IniReadValue("Data", "Missing"));
            File.Delete(file);
        }
    }
}
