// Stand-in for the Android device and libraries, which do not run here.
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using NSubstitute;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;

namespace Android.Runtime
{
    public class GeneratedEnumAttribute : Attribute { }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted }
}

namespace AndroidX.Core.App { }

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : AView { }
}

namespace Android.Widget
{
    public class ImageView : AView { public void SetImageDrawable(object drawable) { } }
}

namespace Android.Graphics.Drawables
{
    public class BitmapDrawable
    {
        public int MinimumWidth, MinimumHeight;
        /// <summary>
        /// The stream is ignored here and MinimumWidth and MinimumHeight stay 0, whereas Android
        /// decodes the image and sizes the drawable from it.
        /// </summary>
        public BitmapDrawable(Stream stream) { }
    }
}

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current;
        public Activity Activity;
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        public Stream Open(string name) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", name));
    }
}

namespace Android.Content
{
    public class Context : AView
    {
        public AssetManager Assets = new AssetManager();
    }
}

namespace Android.Views
{
    public class Window
    {
        public int StatusBarColor;
        public void SetStatusBarColor(int color) => StatusBarColor = color;
    }

    public class View
    {
        public void SetMinimumWidth(int minWidth) { }
        public void SetMinimumHeight(int minHeight) { }
        /// <summary>
        /// Always null here, whereas Android returns the view with that id when the hierarchy holds
        /// one.
        /// </summary>
        public View FindViewById(int id) => null;
        public T FindViewById<T>(int id) where T : View => null;
    }
}

namespace Android.App
{
    public class Activity : Context
    {
        public Window Window = new Window();
        /// <summary>
        /// Empty here, so nothing happens until a caller invokes OnRequestPermissionsResult itself;
        /// Android asks the user and then delivers the result.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        public static void Main()
        {
            Activity activity = new Velrivel.App.Droid.MainActivity();
            activity.OnCreate(null);
            Console.WriteLine($"status bar #{activity.Window.StatusBarColor:X8}");
        }
    }
}

namespace Xamarin.Forms
{
    public class ExportRendererAttribute : Attribute
    {
        public Type Target;
        public ExportRendererAttribute(Type handler, Type target) => Target = target;
    }

    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = Substitute.For<IPlatformServices>();
            DependencyService.RegisterSingleton(Substitute.For<ISystemResourcesProvider>());
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<T> : EventArgs { }

    public static class ColorExtensions
    {
        public static int ToAndroid(this Color color) => Convert.ToInt32(color.ToHex().Substring(1), 16);
    }

    public class FormsAppCompatActivity : Activity
    {
        public static int ToolbarResource;
        protected void LoadApplication(Application application) => Activator.CreateInstance(GetType().Assembly.GetCustomAttribute<ExportRendererAttribute>().Target, this);
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class NavigationPageRenderer : AView
    {
        public NavigationPageRenderer(Context context)
        {
            var controller = (INavigationPageController)Application.Current.MainPage;
            controller.PushRequested += (sender, e) => e.Task = OnPushAsync(e.Page, e.Animated);
            controller.PopRequested += (sender, e) => e.Task = OnPopViewAsync(e.Page, e.Animated);
            OnElementChanged(new ElementChangedEventArgs<NavigationPage>());
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<NavigationPage> e) { }
        protected virtual Task<bool> OnPushAsync(Page view, bool animated) => Task.FromResult(true);
        protected virtual Task<bool> OnPopViewAsync(Page page, bool animated) => Task.FromResult(true);
    }
}
