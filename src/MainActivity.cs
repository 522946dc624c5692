/*
 * Android activity that boots the app. OnCreate chooses the toolbar layout and runs the base
 * setup. It then registers itself as Instance, as the permission helper's activity and as the
 * shared file loader, all before Forms.Init and LoadApplication, so code that runs during loading
 * finds them set.
 */
using System.IO;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Velrivel.App.Droid.Helpers;
using Velrivel.Views.Base;
using Velrivel.Views.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Velrivel.App.Droid
{
    public class MainActivity : FormsAppCompatActivity, IFile
    {
        public static MainActivity Instance;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ToolbarResource = Resource.Layout.Toolbar;
            base.OnCreate(savedInstanceState);
            Instance = this;
            RequestPermissionsHelper.Activity = this;
            Interface.File = this;
            Forms.Init(this, savedInstanceState);
            LoadApplication(new Velrivel.AppLogic.Base.App());
        }

        public Stream LoadFile(string fileName) => Assets.Open(fileName);

        public void UpdateStatusBarColor(Color color) => Window.SetStatusBarColor(color.ToAndroid());

        /// <summary>
        /// Reads the shared nav bar colour at call time, so whatever was assigned last decides the
        /// colour used.
        /// </summary>
        public void UpdateStatusBarColor() => UpdateStatusBarColor(Settings.SectionBackColorForNavBar);

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            RequestPermissionsHelper.RequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
