using System.Threading.Tasks;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.Views;
using Xunit;

namespace Syvelia.Mobile.Tests
{
    public class LoginTests
    {
        [Fact]
        public async Task CustomerLogsInAndSeesDashboardWithCustomerMenu()
        {
            using var app = AppSession.Start();
            await app.LoginAsync("customer");
            await app.PageAsync<DashboardPage>();
            Assert.Contains("Place Order", app.MenuNames);
        }
    }
}
