using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace zCellular
{
    public partial class App : Application
    {
        // The native objects, created once at start
        public static NativeInstance NativeInstace { get; private set; }

        // The connection and proxy that the details pages edit
        public static ConnMgrConnection CurrentConnection { get; set; }
        public static ConnMgrConnection CurrentProxyConnection { get; set; }
        public static Proxy CurrentProxy { get; set; }

        public static PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();

            NativeInstace = new NativeInstance();

            // The frame that the start page of WMAppManifest.xml is navigated in;
            // it is shown once the first navigation is done
            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
        }

        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
