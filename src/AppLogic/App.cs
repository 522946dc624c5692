using Xamarin.Forms;

namespace Velrivel.AppLogic.Base
{
    public class App : Application
    {
        public static App I;
        public static AppLogic Logic = new AppLogic();
        public AppConfig Config = new AppConfig();

        public App()
        {
            // Each construction overwrites I, so it refers to the most recently created App.
            I = this;
            MainPage = new NavigationPage(new ContentPage());
        }
    }

    public class AppLogic
    {
        public bool IsContainer;
    }

    public class AppConfig
    {
        public string AppId = "velrivel";
    }
}
