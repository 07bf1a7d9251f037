// Stand-in for Syncfusion's SfTextInputLayout (Syncfusion.Xamarin.Core is not served here): a plain
// Xamarin.Forms layout holding the leading view and the input view, with only the members that
// GissDictionaryPage.xaml sets. The hint is shown as the input's placeholder.
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType { Filled, Outlined }

    public enum ViewPosition { Inside, Outside }

    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : StackLayout
    {
        View leadingView, inputView;
        string hint;

        public SfTextInputLayout()
        {
            Orientation = StackOrientation.Horizontal;
        }

        public ContainerType ContainerType { get; set; }
        public Color FocusedColor { get; set; }
        public ViewPosition LeadingViewPosition { get; set; }
        public double OutlineCornerRadius { get; set; }

        public string Hint
        {
            get => hint;
            set { hint = value; ShowHint(); }
        }

        public View LeadingView
        {
            get => leadingView;
            set { leadingView = value; Children.Insert(0, value); }
        }

        public View InputView
        {
            get => inputView;
            set { inputView = value; Children.Add(value); ShowHint(); }
        }

        void ShowHint()
        {
            if (inputView is Entry entry)
                entry.Placeholder = hint;
        }
    }
}
