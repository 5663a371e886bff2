// A plain stand-in for the phone's part of Xamarin.Forms: it starts App26.App, shows its pages as text,
// taps a button whose label is typed, goes back on an empty line and prints what the phone would open.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

// Runs App26.App's navigation page from the console, answering every alert with false and every
// action sheet with the next input line, then printing the current page's title, image addresses,
// button labels and web addresses after each step.
var phone = new Phone();
Device.PlatformServices = phone;
DependencyService.RegisterSingleton<ISystemResourcesProvider>(phone);
MessagingCenter.Subscribe<Page, AlertArguments>(phone, Page.AlertSignalName, (page, alert) =>
{
    Console.WriteLine($"alert {alert.Title} / {alert.Message} / {alert.Cancel}");
    alert.SetResult(false);
});
MessagingCenter.Subscribe<Page, ActionSheetArguments>(phone, Page.ActionSheetSignalName, (page, sheet) =>
{
    Console.WriteLine($"sheet {sheet.Title}: {string.Join(" | ", sheet.Buttons)} / {sheet.Cancel}");
    sheet.SetResult(Console.ReadLine());
});

var navigation = (NavigationPage)new App26.App().MainPage;
for (var line = ""; line != null; line = Console.ReadLine())
{
    if (line == "")
        await navigation.PopAsync();
    foreach (var button in navigation.CurrentPage.Descendants().OfType<Button>().Where(b => b.Text == line))
        ((IButtonController)button).SendClicked();
    var shown = navigation.CurrentPage;
    Console.WriteLine($"== {shown.Title}");
    foreach (var text in shown.Descendants().Select(view => view switch
    {
        Image image => $"image {(image.Source as UriImageSource)?.Uri}",
        Button button => $"[{button.Text}]",
        WebView web => $"web {(web.Source as UrlWebViewSource)?.Url}",
        _ => null,
    }).OfType<string>())
        Console.WriteLine(text);
    shown.IsPlatformEnabled = true;
}

class Phone : IPlatformServices, IIsolatedStorageFile, ISystemResourcesProvider
{
    static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "App26")).FullName;
    static string At(string path) => Path.Combine(Root, path);

    public bool IsInvokeRequired => false;
    public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
    public string RuntimePlatform => "Phone";
    public void BeginInvokeOnMainThread(Action action) => action();
    public Ticker CreateTicker() => null;
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    /// <summary>
    /// Hashes come back as the input itself here, whereas Xamarin.Forms platforms return an MD5 hex
    /// digest of it.
    /// </summary>
    public string GetHash(string input) => input;
    public string GetMD5Hash(string input) => input;
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
    public Color GetNamedColor(string name) => Color.Default;
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
    public IIsolatedStorageFile GetUserStoreForApplication() => this;
    public void OpenUriAction(Uri uri) => Console.WriteLine($"open {uri}");
    /// <summary>
    /// Timers never fire here, whereas Xamarin.Forms calls the callback on each interval until it
    /// returns false.
    /// </summary>
    public void StartTimer(TimeSpan interval, Func<bool> callback) { }
    public void QuitApplication() { }
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();

    public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(At(path)));
    public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(At(path)));
    public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(At(path)));
    public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult<DateTimeOffset>(File.GetLastWriteTime(At(path)));
    public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(At(path), mode, access));
    public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(At(path), mode, access, share));
}
