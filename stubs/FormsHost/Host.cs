// Stand-in for the Xamarin.Android host (its activity's Forms.Init and LoadApplication), whose platform and
// renderers can't be had here. It installs Xamarin.Forms' platform services, creates App as LoadApplication
// would, and prints the main page's visual tree as text instead of drawing it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost;

public class Host : IPlatformServices, ISystemResourcesProvider
{
    public static void Main()
    {
        Init();
        Print(new azure_m.App().MainPage, "");
    }

    public static void Init()
    {
        Device.PlatformServices = new Host();
        DependencyService.Register<ISystemResourcesProvider, Host>();
    }

    static void Print(Element element, string indent)
    {
        Console.WriteLine($"{indent}{element.GetType().Name} {Seen(element)}".TrimEnd());
        foreach (var child in ((IElementController)element).LogicalChildren)
            Print(child, indent + "  ");
    }

    static string Seen(Element element) => element switch
    {
        Label label => label.FormattedText?.ToString() ?? label.Text,
        Button button => button.Text,
        IImageElement image => (image.Source as FileImageSource)?.File,
        Entry entry => entry.Placeholder,
        Picker picker => $"{picker.Title}: {string.Join(", ", picker.ItemsSource.Cast<object>())}",
        _ => null
    };

    public IResourceDictionary GetSystemResources() => new ResourceDictionary();

    public string RuntimePlatform => Device.Android;
    public bool IsInvokeRequired => false;
    public OSAppTheme RequestedTheme => OSAppTheme.Light;
    /// <summary>
    /// Runs the action at once on the calling thread, unlike Xamarin.Forms on Android, which posts
    /// it to the main looper and returns.
    /// </summary>
    public void BeginInvokeOnMainThread(Action action) => action();
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    /// <summary>
    /// Gives 14 for every named size and element type, unlike Xamarin.Forms on Android, which picks
    /// a different size for each NamedSize.
    /// </summary>
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
    public Color GetNamedColor(string name) => Color.Default;
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
    public Ticker CreateTicker() => throw new NotSupportedException();
    public string GetHash(string input) => throw new NotSupportedException();
    public string GetMD5Hash(string input) => throw new NotSupportedException();
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
    public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
    public void OpenUriAction(Uri uri) => throw new NotSupportedException();
    public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    public void QuitApplication() => throw new NotSupportedException();
}
