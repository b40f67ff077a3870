using Xunit;

namespace Tests
{
    public class Start
    {
        [Fact]
        public void LoginAcceptsTheSeededAdminAndRefusesTheRest()
        {
            App.Start();
            Assert.Equal("請輸入登入名稱！", App.Login("", "admin"));
            Assert.Equal("請輸入密碼！", App.Login("admin", ""));
            Assert.Equal("密碼錯誤！", App.Login("admin", "wrong"));
            Assert.Equal("登入名稱錯誤！", App.Login("nobody", "admin"));
            Assert.Null(App.Login("admin", "admin"));
            Assert.Equal("admin", rental.Common.LoginUser.Login);
            Assert.Equal(1, rental.Program.GetLoginCount());
        }
    }
}
