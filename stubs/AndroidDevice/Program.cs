// Stand-in for the Android device: launches the app's MainLauncher activity as Android would, shows
// each screen as text and takes typed commands in place of touches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

static class Program
{
    const string Usage = "commands: go ROUTE | type ENTRYNAME [TEXT] | tap TEXT | quit";
    static readonly Dictionary<VisualElement, IVisualElementRenderer> renderers = new Dictionary<VisualElement, IVisualElementRenderer>();

    static void Main()
    {
        // Single throws unless exactly one activity is MainLauncher, while Android gives each such
        // activity its own launcher entry.
        var launcher = typeof(GeezMedbileGis.Droid.Resource).Assembly.GetTypes()
            .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        Console.WriteLine("launch " + launcher.Name);
        Android.App.Application.Context.StartActivity(new Intent(Android.App.Application.Context, launcher));
        for (var line = ""; line != null && line != "quit"; line = Console.ReadLine()?.Trim())
        {
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var shell = (Shell)Xamarin.Forms.Application.Current.MainPage;
            var page = CurrentPage(shell);
            try
            {
                if (words.Length == 2 && words[0] == "go")
                    shell.GoToAsync("//" + words[1]).GetAwaiter().GetResult();
                else if (words.Length >= 2 && words[0] == "type")
                    page.FindByName<Entry>(words[1]).Text = words.Length == 3 ? words[2] : "";
                else if (words.Length >= 2 && words[0] == "tap")
                    Tap(shell, page, line.Substring(4).Trim());
                else if (line != "")
                    Console.WriteLine(Usage);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            Show(shell);
        }
    }

    static Page CurrentPage(Shell shell) =>
        ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();

    static IEnumerable<Element> Flyout(Shell shell) => ((IShellController)shell).GenerateFlyoutGrouping().SelectMany(g => g);

    static IEnumerable<Element> Descendants(Element element) =>
        new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

    static void Tap(Shell shell, Page page, string text)
    {
        var menuItem = Flyout(shell).OfType<BaseShellItem>().FirstOrDefault(m => m is IMenuItemController && m.Title == text);
        var button = Descendants(page).OfType<Button>().FirstOrDefault(b => b.Text == text);
        if (menuItem != null)
            ((IMenuItemController)menuItem).Activate();
        else if (button != null)
            ((IButtonController)button).SendClicked();
        else
            Console.WriteLine("nothing to tap: " + text);
    }

    static string Image(ImageSource source)
    {
        var file = (source as FileImageSource)?.File;
        var found = file != null && File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", "drawable", file));
        return found ? file : file + " (missing)";
    }

    static void Show(Shell shell)
    {
        Console.WriteLine($"== {Activity.Foreground.GetType().Name}\nflyout:");
        foreach (var item in Flyout(shell).OfType<BaseShellItem>())
        {
            var selected = item == shell.CurrentItem ? "* " : "  ";
            var menu = item is IMenuItemController ? " (menu)" : "";
            Console.WriteLine($"{selected}[{Image(item.FlyoutIcon)}] {item.Title}{menu}");
        }
        var page = CurrentPage(shell);
        Console.WriteLine($"page: {page.Title}");
        Show(page, "  ");
    }

    static void Show(Element element, string indent)
    {
        if (element is VisualElement visual && !visual.IsVisible)
            return;
        if (element is VisualElement view && Registrar.Registered.GetHandlerType(view.GetType()) != null)
        {
            if (!renderers.TryGetValue(view, out var renderer))
                renderers[view] = renderer = Platform.CreateRendererWithContext(view, Activity.Foreground);
            Console.WriteLine($"{indent}{view.GetType().Name}: {((dynamic)renderer).Control}");
            return;
        }
        switch (element)
        {
            case Label label:
                Console.WriteLine(indent + label.Text);
                break;
            case Entry entry:
                Console.WriteLine($"{indent}entry {entry.StyleId} \"{entry.Placeholder}\": {entry.Text}");
                break;
            case Button button:
                Console.WriteLine($"{indent}<{button.Text}>");
                break;
            case Image image:
                Console.WriteLine($"{indent}image {Image(image.Source)}");
                break;
            case CollectionView collection:
                foreach (var item in collection.ItemsSource ?? new object[0])
                {
                    // Every item gets a view from the template, while Android's CollectionView
                    // makes views only for items on screen.
                    var itemView = (View)collection.ItemTemplate.CreateContent();
                    itemView.BindingContext = item;
                    Show(itemView, indent + "| ");
                }
                break;
        }
        foreach (var child in ((IElementController)element).LogicalChildren)
            Show(child, indent);
    }
}
