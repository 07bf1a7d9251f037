// Stand-in for the Lottie binding (Com.Airbnb.Lottie): the animation view reads its composition from
// Resources/raw and, once its activity is on screen, plays it to its end, telling its listeners.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Animation;
using Android.Content;
using Android.Widget;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : ImageView
    {
        readonly List<Animator.IAnimatorListener> listeners = new List<Animator.IAnimatorListener>();
        readonly Animator animator = new Animator();
        bool autoPlay, loop;
        string rawRes;

        public LottieAnimationView(Context context) : base(context)
        {
        }

        public void AddAnimatorListener(Animator.IAnimatorListener listener) => listeners.Add(listener);

        internal override void Inflate(Dictionary<string, string> attributes)
        {
            autoPlay = attributes.GetValueOrDefault("lottie_autoPlay") == "true";
            loop = attributes.GetValueOrDefault("lottie_loop") == "true";
            rawRes = attributes.GetValueOrDefault("lottie_rawRes")?.Replace("@raw/", "");
        }

        protected override void OnAttachedToWindow()
        {
            if (autoPlay)
                PlayAnimation();
        }

        /// <summary>Reads the composition up to its last frame (op); a looping animation never ends.</summary>
        public void PlayAnimation()
        {
            var file = Directory.GetFiles(AppResources.Path("raw"), rawRes + ".*").Single();
            using (var composition = JsonDocument.Parse(File.ReadAllText(file)))
                composition.RootElement.GetProperty("op").GetDouble();
            listeners.ForEach(l => l.OnAnimationStart(animator));
            if (!loop)
                listeners.ForEach(l => l.OnAnimationEnd(animator));
        }
    }
}
