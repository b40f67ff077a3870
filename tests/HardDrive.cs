using Xunit;

namespace Tests
{
    public class HardDrive
    {
        // The HD key shown at start-up and built into the serial key: a number of this machine, the same each time.
        [Fact]
        public void GetHardDriveNumberIsStable()
        {
            string lFirst = memdb.main.GetHardDriveNumber("C");
            Assert.Matches("^[0-9]+$", lFirst);
            Assert.Equal(lFirst, memdb.main.GetHardDriveNumber("C"));
        }
    }
}
