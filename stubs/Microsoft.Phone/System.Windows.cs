// Stand-in for the phone's Silverlight runtime (System.Windows): only what the app calls. It builds
// components from their markup and runs their events as the phone would, with no rendering.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        // The phone raises this; the stand-in has no loop of its own to raise it from.
#pragma warning disable CS0067
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
#pragma warning restore CS0067

        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// Reads the markup at "/Assembly;component/File.xaml" from that assembly and builds it
        /// onto the component: the root element is the component itself.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            var root = ReadMarkup(Assembly.Load(parts[0]), parts[1]);
            SetAttributes(component, root, component);
            foreach (var child in root.Elements())
                Build(component, child);
        }

        // The root element of the markup file that the assembly ships under that name.
        internal static XElement ReadMarkup(Assembly assembly, string file)
        {
            var markup = assembly.GetManifestResourceStream(file)
                ?? throw new ArgumentException("No markup at " + file);
            return XDocument.Load(markup).Root;
        }

        // Creates each element whose type the stand-in has; the rest (property elements such as
        // Grid.RowDefinitions, and types it doesn't model) are passed over, their children not.
        static void Build(object component, XElement element)
        {
            var type = element.Name.LocalName.Contains('.') ? null : TypeOf(element.Name);
            if (type != null)
            {
                var created = Activator.CreateInstance(type);
                (component as FrameworkElement)?.LoadedElements.Add(created);
                SetAttributes(created, element, component);
            }
            foreach (var child in element.Elements())
                Build(component, child);
        }

        static Type TypeOf(XName name)
        {
            var ns = name.NamespaceName;
            if (ns.StartsWith("clr-namespace:"))
            {
                // clr-namespace:Namespace;assembly=Assembly
                var parts = ns.Substring(14).Split(";assembly=");
                return Type.GetType(parts[0] + "." + name.LocalName + ", " + parts[1]);
            }
            var runtime = typeof(Application).Assembly;
            return runtime.GetType("System.Windows.Controls." + name.LocalName)
                ?? runtime.GetType("System.Windows." + name.LocalName);
        }

        // An attribute that names a property is set from its text, one that names an event is
        // joined to the component's method of that name. Markup extensions, attached properties
        // and what the stand-in doesn't model (layout, styling) are left out.
        static void SetAttributes(object target, XElement element, object component)
        {
            foreach (var attribute in element.Attributes())
            {
                var name = attribute.Name == Xaml + "Name" ? "Name" : attribute.Name.LocalName;
                if ((attribute.Name.Namespace != XNamespace.None && name != "Name")
                    || name.Contains('.') || attribute.Value.StartsWith("{"))
                    continue;
                var property = target.GetType().GetProperty(name);
                var eventInfo = target.GetType().GetEvent(name);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, property.PropertyType == typeof(object)
                        ? attribute.Value : Convert.ChangeType(attribute.Value, property.PropertyType));
                }
                else if (eventInfo != null)
                {
                    var method = component.GetType().GetMethod(attribute.Value,
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, method));
                }
            }
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        // Set from x:Name.
        public string Name { get; set; }

        /// <summary>
        /// The elements that LoadComponent made for this component, in document order.
        /// </summary>
        public List<object> LoadedElements { get; } = new List<object>();

        public object FindName(string name)
        {
            return LoadedElements.OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);
        }
    }
}

namespace System.Windows.Controls
{
    public class Page : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        // What a finger's tap on the button does.
        public void Tap()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}

// MainPage.xaml.cs names these namespaces; the app uses nothing in them.
namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
