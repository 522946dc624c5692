using System.Threading.Tasks;
using Velrivel.App.Droid;
using Velrivel.AppLogic.Base;
using Velrivel.Views.Base;
using Xamarin.Forms;
using Xunit;

public class AppTests
{
    [Fact]
    public async Task StatusBarFollowsNavigation()
    {
        MainActivity.Main();
        var navigation = App.I.MainPage.Navigation;
        Settings.SectionBackColorForNavBar = Color.Red;
        await navigation.PushAsync(new ContentPage());
        Settings.SectionBackColorForNavBar = Color.Blue;
        await navigation.PushAsync(new ContentPage());
        await navigation.PopAsync();
        Assert.Equal(unchecked((int)0xFFFF0000), MainActivity.Instance.Window.StatusBarColor);
        await navigation.PopAsync();
    }
}
