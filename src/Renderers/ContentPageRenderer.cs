/*
 * Renders every NavigationPage on Android and keeps the status bar colour in step with page
 * navigation. Each push records the current section colour on a static stack and applies it, and
 * each pop reapplies the colour beneath. Setting up the page resets the status bar and, in
 * container mode, shows an app-specific navbar logo.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Velrivel.App.Droid;
using Velrivel.App.Droid.Helpers;
using Velrivel.AppLogic.Base;
using Velrivel.Views.Base;
using Velrivel.Views.Interfaces;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(NavigationPage), typeof(Velrivel.App.Droid.Renderers.ContentPageRenderer))]

namespace Velrivel.App.Droid.Renderers
{
    public class ContentPageRenderer : NavigationPageRenderer
    {
        public ContentPageRenderer(Context context)
            : base(context)
        {
        }

        static AndroidX.AppCompat.Widget.Toolbar GetToolbar()
        {
            // Yields null when there is no current activity, it is not a MainActivity, or it has
            // no toolbar view.
            var mainActivity = CrossCurrentActivity.Current?.Activity as MainActivity;
            return mainActivity?.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            var isContainer = Velrivel.AppLogic.Base.App.Logic.IsContainer;

            MainActivity.Instance.UpdateStatusBarColor();

            if (isContainer)
            {
                var logo = new BitmapDrawable(Interface.File.LoadFile($"{Velrivel.AppLogic.Base.App.I.Config.AppId}_navbar_logo.png"));

                var logoImageView = (ImageView)FindViewById(Resource.Id.navbarLogoImageView);
                logoImageView.SetImageDrawable(logo);
                // The view's minimum size is four times the drawable's in each dimension, so a
                // minimum of 30 by 10 becomes 120 by 40.
                logoImageView.SetMinimumWidth(logo.MinimumWidth * 4);
                logoImageView.SetMinimumHeight(logo.MinimumHeight * 4);
            }
        }

        /// <summary>
        /// Static, so every renderer instance shares one stack; pushes with colours A then B leave
        /// [A, B] showing B, and one pop leaves [A] showing A.
        /// </summary>
        static List<Color> ColorHierachy = new List<Color>();

        protected override System.Threading.Tasks.Task<bool> OnPushAsync(Xamarin.Forms.Page view, bool animated)
        {
            // Records whatever value the setting holds when the push runs.
            ColorHierachy.Add(Settings.SectionBackColorForNavBar);

            MainActivity.Instance.UpdateStatusBarColor(ColorHierachy[ColorHierachy.Count - 1]);

            return base.OnPushAsync(view, animated);
        }

        protected override System.Threading.Tasks.Task<bool> OnPopViewAsync(Xamarin.Forms.Page page, bool animated)
        {
            // Drops the popped page's colour, then restores the one below it, or the setting once
            // the root page is shown again.
            ColorHierachy.RemoveAt(ColorHierachy.Count - 1);

            // Every pop needs a matching earlier push, since RemoveAt on an empty list throws.
            if (ColorHierachy.Count == 0)
            {
                MainActivity.Instance.UpdateStatusBarColor();
            }
            else
            {
                MainActivity.Instance.UpdateStatusBarColor(ColorHierachy[ColorHierachy.Count - 1]);
            }

            return base.OnPopViewAsync(page, animated);
        }
    }
}
