using System.Linq;
using rental;
using Xunit;

namespace Tests
{
    public class Settings
    {
        // The Settings table read and written as every screen keeps its options.
        [Fact]
        public void SettingReadsBackWhatWasSet()
        {
            App.Start();
            Assert.Equal("none", Common.GetSetting("o'key", "none"));
            Assert.True(Common.SetSetting("o'key", "1"));
            Assert.True(Common.SetSetting("o'key", "2"));
            Assert.Equal("2", Common.GetSetting("o'key", ""));
            Assert.Equal(2, Common.GetSetting<int>("o'key", 0));
            Assert.Equal(1, Common.DBController.ExecuteScalar<int>("select count(*) from [Settings] where SET_Key='o''key'"));

            Common.SetSetting("o'key", "x");
            Assert.Equal(7, Common.GetSetting<int>("o'key", 7));
        }

        // Customer names from a surname get the next number (4 and 7 skipped); the surnames, the
        // defaults among them, are offered sorted by their traditional stroke count (艹 counted
        // as 4), other letters left out.
        [Fact]
        public void CustomerNamesAreNumberedAndTheirSurnamesSortedByStrokes()
        {
            App.Start();
            foreach (string lName in new[] { "葉", "陳", "A", "李", "王" })
                Common.GetCustomerName(lName);
            Assert.Equal(new[] { "陳002", "陳003", "陳005" }, new[] { Common.GetCustomerName("陳"), Common.GetCustomerName("陳"), Common.GetCustomerName("陳") });

            Common.ClearChineseNameSelection();
            var lSelection = Common.GetChineseNameSelection();
            Assert.Equal(lSelection.Select(_Item => _Item.Stroke).OrderBy(_Stroke => _Stroke), lSelection.Select(_Item => _Item.Stroke));
            lSelection = lSelection.Where(_Item => "葉陳A李王".Contains(_Item.Caption)).ToList();
            Assert.Equal(new[] { "王", "李", "陳", "葉" }, lSelection.Select(_Item => _Item.Caption));
            Assert.Equal(new[] { 4, 7, 11, 13 }, lSelection.Select(_Item => _Item.Stroke));
        }
    }
}
