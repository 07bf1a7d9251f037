/*
 * Shows the splash layout and opens MainActivity once its Lottie animation ends. The activity is
 * its own animation listener, and only the end callback does anything. NoHistory keeps the splash
 * out of the back stack, so Back from MainActivity does not return to it.
 */
using Android.App;
using Android.OS;
using Com.Airbnb.Lottie;
using Android.Animation;
using GeezMedbileGis.Droid;
using Android.Content;

namespace GeezMedbileGis.Droid
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]

    public class SplashActivity : Activity, Animator.IAnimatorListener
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.splash_popup);
            // FindViewById only finds the animation view after SetContentView has loaded the
            // splash layout.
            var lottieAnimationView = FindViewById<LottieAnimationView>(Resource.Id.settingsLottieAnimation);
            lottieAnimationView.AddAnimatorListener(this);
        }
        public void OnAnimationCancel(Animator animation)
        {
        }

        public void OnAnimationEnd(Animator animation)
        {
            // Only the end callback navigates, so a cancelled animation leaves the splash on
            // screen.
            StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
        }

        public void OnAnimationRepeat(Animator animation)
        {
        }

        public void OnAnimationStart(Animator animation)
        {
        }
    }
}
