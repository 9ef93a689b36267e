// Stand-in for the phone's runtime (Microsoft.Phone): only what the app calls, with no rendering.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : Page
    {
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        public object Content { get; private set; }

        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        /// <summary>
        /// Creates the page that the x:Class of the app's markup at that uri names, shows it and
        /// raises Navigated; NavigationFailed, with the exception, when there is no such page.
        /// </summary>
        public void Navigate(Uri source)
        {
            try
            {
                var app = Application.Current.GetType().Assembly;
                var markup = Application.ReadMarkup(app, source.OriginalString.TrimStart('/'));
                var pageClass = (string)markup.Attribute(Application.Xaml + "Class");
                Content = Activator.CreateInstance(app.GetType(pageClass, true));
            }
            catch (Exception exception)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(exception));
                return;
            }
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class PhoneApplicationService
    {
        // The one that App.xaml declares is the one the app reaches.
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        // The phone raises these as it launches, activates, deactivates and closes the app.
#pragma warning disable CS0067
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;
#pragma warning restore CS0067
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
