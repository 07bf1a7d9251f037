// Stand-in for the parts of Mono.Android that the Android head calls (no Android here): activities
// started from intents, layouts inflated from the app's Resources/ folder, views found by id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.OS;
using Android.Views;

namespace Android.Content
{
    public class Context
    {
        public void StartActivity(Intent intent)
        {
            var theme = intent.Component.GetCustomAttribute<ActivityAttribute>()?.Theme;
            if (theme != null && !AppResources.DefinesStyle(theme.Replace("@style/", "")))
                throw new InvalidOperationException($"{intent.Component.Name}: resource {theme} not found");
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            if (this is Activity caller && caller.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                caller.Finish();
            // This stub creates the activity and runs its OnCreate at once, inside StartActivity;
            // Android only queues the start and creates the activity after the caller returns.
            activity.Create();
        }
    }

    public class Intent
    {
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Type Component { get; }
    }

    /// <summary>The app's Resources/ folder, copied beside the program, and its ids in the app's Resource class.</summary>
    static class AppResources
    {
        public static string Path(params string[] parts) =>
            System.IO.Path.Combine(new[] { AppContext.BaseDirectory, "Resources" }.Concat(parts).ToArray());

        public static bool DefinesStyle(string name) =>
            Directory.GetFiles(Path("values"), "*.xml").SelectMany(f => XDocument.Load(f).Root.Elements("style"))
                .Any(style => (string)style.Attribute("name") == name);

        static FieldInfo[] Ids(Assembly app, string kind) =>
            app.GetTypes().Single(t => t.Name == kind && t.DeclaringType?.Name == "Resource").GetFields();

        public static string Name(Assembly app, string kind, int id) =>
            Ids(app, kind).Single(f => (int)f.GetRawConstantValue() == id).Name;

        public static int Id(Assembly app, string kind, string name) =>
            (int)Ids(app, kind).Single(f => f.Name == name).GetRawConstantValue();

        /// <summary>Builds the views of a layout file: a tag names a widget or, in full, a bound Java class.</summary>
        public static View Inflate(Assembly app, XElement element, Context context)
        {
            var tag = element.Name.LocalName;
            var typeName = tag.Contains('.')
                ? string.Join(".", tag.Split('.').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)))
                : "Android.Widget." + tag;
            var type = typeof(View).Assembly.GetType(typeName)
                ?? throw new InvalidOperationException("Error inflating class " + tag);
            var view = (View)Activator.CreateInstance(type, context);
            var attributes = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            if (attributes.TryGetValue("id", out var id))
                view.Id = Id(app, "Id", id.Substring(id.IndexOf('/') + 1));
            view.Inflate(attributes);
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Inflate(app, child, context));
            return view;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        /// <summary>The activity on the screen: the last one started that has not finished.</summary>
        public static Activity Foreground { get; private set; }

        View contentView;

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create()
        {
            Foreground = this;
            OnCreate(null);
            // Here views are attached as soon as OnCreate returns; on Android they attach only
            // once the window is shown, after onResume.
            contentView?.DispatchAttachedToWindow();
        }

        public void Finish()
        {
            // This stub only raises the flag, so the activity keeps running and stays Foreground;
            // Android finishes and destroys it.
            IsFinishing = true;
        }

        public void SetContentView(int layoutResID)
        {
            var app = GetType().Assembly;
            var layout = Android.Content.AppResources.Path("layout", Android.Content.AppResources.Name(app, "Layout", layoutResID) + ".xml");
            contentView = Android.Content.AppResources.Inflate(app, XDocument.Load(layout).Root, this);
        }

        public T FindViewById<T>(int id) where T : View => contentView?.FindViewById<T>(id);
    }

    public class Application : Android.Content.Context
    {
        public static Android.Content.Context Context { get; } = new Application();
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Animation
{
    public class Animator
    {
        public interface IAnimatorListener
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }
}

namespace Android.Views
{
    public class View
    {
        public View(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }
        public int Id { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public T FindViewById<T>(int id) where T : View => Find(id) as T;

        internal virtual View Find(int id) => Id == id ? this : null;

        /// <summary>Takes the attributes of the view's tag in a layout file.</summary>
        internal virtual void Inflate(Dictionary<string, string> attributes)
        {
        }

        internal virtual void DispatchAttachedToWindow() => OnAttachedToWindow();

        protected virtual void OnAttachedToWindow()
        {
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Android.Content.Context context) : base(context)
        {
        }

        /// <summary>
        /// No parent check here; Android throws when the child already has a parent.
        /// </summary>
        public void AddView(View child) => children.Add(child);

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        internal override void DispatchAttachedToWindow()
        {
            base.DispatchAttachedToWindow();
            children.ForEach(c => c.DispatchAttachedToWindow());
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
        }
    }
}

namespace Android.Widget
{
    public class ImageView : Android.Views.View
    {
        public ImageView(Android.Content.Context context) : base(context)
        {
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Ids come from the app's own Resource class alone here; there are no library ids to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
