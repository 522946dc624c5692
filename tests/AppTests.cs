/*
 * Boots the stubbed activity through Main. It then checks that after a pop the status bar shows
 * the colour that was set when the now-top page was pushed, and that permission answers reach the
 * matching callbacks.
 */
using System.Threading.Tasks;
using Android.Content.PM;
using Velrivel.App.Droid;
using Velrivel.App.Droid.Helpers;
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
        // Color.Red has hex #FFFF0000; the stub's ToAndroid parses FFFF0000 in base 16 as a signed
        // 32-bit value, -65536, hence the unchecked cast.
        Assert.Equal(unchecked((int)0xFFFF0000), MainActivity.Instance.Window.StatusBarColor);
        await navigation.PopAsync();
    }

    [Fact]
    public void PermissionAnswersReachTheirCallbacks()
    {
        var answers = new bool?[3];
        var both = new[] { "camera", "location" };
        MainActivity.Main();
        var activity = MainActivity.Instance;
        RequestPermissionsHelper.RequestPermission("camera", granted => answers[0] = granted);
        RequestPermissionsHelper.RequestPermissions(both, granted => answers[1] = granted);
        activity.OnRequestPermissionsResult(0, new[] { "camera" }, new[] { Permission.Granted });
        RequestPermissionsHelper.RequestPermission("camera", granted => answers[2] = granted);
        activity.OnRequestPermissionsResult(2, new string[0], new Permission[0]);
        activity.OnRequestPermissionsResult(1, both, new[] { Permission.Granted, Permission.Denied });
        // The test expects codes 0, 1 and 2 to match the three requests in order. A full grant
        // gives true, while a partial grant and an empty answer both give false. A callback that
        // is never called leaves null.
        Assert.Equal(new bool?[] { true, false, false }, answers);
    }
}
