// Stands in for the Silverlight plug-in, which can't be had here: the runtime's application,
// elements, dispatcher and XAML loading, and the browser bridge. It draws nothing.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class Application
    {
        static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
        static Application current;

        public Application()
        {
            current = this;
        }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        UIElement rootVisual;
        public UIElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                rootVisual = value;
                // The plug-in raises Loaded once the new root is in the live tree.
                FrameworkElement root = value as FrameworkElement;
                if (root != null)
                {
                    Raise(delegate { root.OnLoaded(); });
                }
            }
        }

        // The host's part: the plug-in raises Startup once it has created the application.
        public void Start()
        {
            Raise(delegate { Startup?.Invoke(this, new StartupEventArgs()); });
        }

        // What escapes a host event's handlers goes to UnhandledException and, unless a
        // handler marks it handled, is thrown on.
        internal static void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception, false);
                current.UnhandledException?.Invoke(current, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }

        // Builds the component from its XAML, embedded in its assembly under the path after
        // ";component/".
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            path = path.Substring(path.IndexOf(";component/") + ";component/".Length);
            using (Stream xaml = component.GetType().Assembly.GetManifestResourceStream(path))
            {
                Fill(component, component, XElement.Load(xaml));
            }
        }

        static void Fill(object component, object target, XElement xaml)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in xaml.Attributes())
            {
                string name = attribute.Name.LocalName;
                EventInfo raised = type.GetEvent(name);
                if (attribute.Name.Namespace == Xaml && name == "Name")
                {
                    ((FrameworkElement)component).names.Add(attribute.Value, target);
                }
                else if (raised != null)
                {
                    raised.AddEventHandler(target, Delegate.CreateDelegate(raised.EventHandlerType, component, attribute.Value));
                }
                // Attached properties such as Grid.Row only place an element in the layout.
                else if (!attribute.IsNamespaceDeclaration && attribute.Name.Namespace != Xaml && !name.Contains('.'))
                {
                    PropertyInfo property = type.GetProperty(name);
                    property.SetValue(target, Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            foreach (XElement child in xaml.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element adds its children to that property's collection.
                    foreach (XElement item in child.Elements())
                    {
                        ((IList)type.GetProperty(name.Substring(name.IndexOf('.') + 1)).GetValue(target)).Add(Create(component, item));
                    }
                }
                else if (target is UserControl)
                {
                    ((UserControl)target).Content = (UIElement)Create(component, child);
                }
                else
                {
                    ((Grid)target).Children.Add((UIElement)Create(component, child));
                }
            }
        }

        static object Create(object component, XElement xaml)
        {
            // The default namespace names the stand-in's System.Windows.Controls and
            // System.Windows; clr-namespace:N;assembly=A names namespace N in the stand-in.
            Assembly stubs = typeof(Application).Assembly;
            string space = xaml.Name.NamespaceName;
            string name = xaml.Name.LocalName;
            Type type = space.StartsWith("clr-namespace:")
                ? stubs.GetType(space.Split(':', ';')[1] + "." + name)
                : stubs.GetType("System.Windows.Controls." + name) ?? stubs.GetType("System.Windows." + name);
            object element = Activator.CreateInstance(type);
            Fill(component, element, xaml);
            return element;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        public object Tag { get; set; }

        // Drawing properties keep their XAML text: the stand-in draws nothing.
        public string Margin { get; set; }

        public object FindName(string name)
        {
            object element;
            names.TryGetValue(name, out element);
            return element;
        }

        internal void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        // The stand-in has one thread and no message loop: the work runs at once.
        public DispatcherOperation BeginInvoke(Action a)
        {
            a();
            return new DispatcherOperation();
        }
    }

    public class DispatcherOperation
    {
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The page's script engine is not here: the script goes to standard error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
