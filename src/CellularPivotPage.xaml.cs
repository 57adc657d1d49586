/*
 * Drives a cellular diagnostics page: it registers a Modem object for modem existence changes and
 * turns its registration, signal and network time events into label, gauge and colour updates. It
 * also offers buttons that set radio power and airplane mode, rewrite diagnostic service registry
 * values, and apply a chosen filter file. Modem event handlers capture their values first and then
 * post control updates through the Dispatcher, so controls are only touched on the UI thread.
 * Network time is kept as an offset that a one second DispatcherTimer keeps applying, and
 * ClearText stops that timer when the modem is removed. The WWAN query runs on a worker thread and
 * reports back through the IProgressReport callbacks this page implements, most of which are
 * empty.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Microsoft.CellularAPI;
using System.Text;
using Microsoft.zCellularHelper;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Threading;

namespace zCellular
{
    public partial class CellularPivotPage : PhoneApplicationPage, IProgressReport
    {

        #region private
        const string ZCellularPath = "C:\\test\\zCellular";
        /// <summary>
        /// Folder the constructor scans for QXDM_*.xml filter files. SaveFilteringButton_Click
        /// writes this same folder literally into its command line, so changing this constant alone
        /// won't change where the chosen filter is read from.
        /// </summary>
        const string QxdmXmlPath = "C:\\test\\zCellular";
        const string QCDiagBridgeControllerExe = "C:\\test\\zCellular\\QCDiagBridgeController.exe";
        /// <summary>
        /// Local clock minus the last network time. timer_Tick subtracts it from DateTime.Now so
        /// the label keeps advancing between network time events. It is zero until the first such
        /// event.
        /// </summary>
        private TimeSpan timeOffset;
        /// <summary>
        /// Ticks once a second on the UI thread. It is started only by HandleNetworkTimeChange and
        /// stopped by ClearText.
        /// </summary>
        private DispatcherTimer timer;
        private Modem modem;
        #endregion private

        #region constructors
        public CellularPivotPage()
        {
            InitializeComponent();
            // The modem must exist before its event is subscribed and before it is passed to the
            // registration call below.
            modem = new Modem();


            timeOffset = TimeSpan.Zero;
            this.timer = new DispatcherTimer();
            this.timer.Interval = new TimeSpan(0, 0, 1);
            this.timer.Tick += new EventHandler(timer_Tick);

            // The handler is attached before registration, so an event raised as soon as the modem
            // is registered already has a listener.
            modem.ModemEvent += Modem_ModemEvent;
            App.NativeInstace.CellularCOM.RegisterForModemExistenceChanges(modem);

            // A missing folder gives an empty list rather than an exception from GetFiles. Each
            // match is listed by its bare name, for example C:\test\zCellular\QXDM_a.xml becomes
            // QXDM_a, which SaveFilteringButton_Click turns back into a path by appending .xml.
            String[] xmlPaths = Directory.Exists(QxdmXmlPath) ? Directory.GetFiles(QxdmXmlPath, "QXDM_*.xml") : new String[0];
            foreach (String xmlPath in xmlPaths)
            {
                FilterChoices.Items.Add(System.IO.Path.GetFileNameWithoutExtension(xmlPath));
            }
        }

        #endregion constructors

        #region Methods called in response to  modem events

        /// <summary>
        /// Routes each modem event to the handler for its type. Removal resets the display, and any
        /// other event type is ignored.
        /// </summary>
        void Modem_ModemEvent(object sender, ModemEventArgs e)
        {
            switch (e.EventType)
            {
                default:
                    break;
                case ModemEventArgs.ModemEvent.CanRemoved:
                    ClearText();
                    break;
                case ModemEventArgs.ModemEvent.RegistrationStatusChange:
                    HandleRegistrationStatusChange(e.RegistrationStatus);
                    break;
                case ModemEventArgs.ModemEvent.SignalQualityChanged:
                    HandleSignalQualityChange(e.SignalStrength);
                    break;
                case ModemEventArgs.ModemEvent.NetworkTimeChanged:
                    HandleNetworkTimeChange(e.NetworkTime);
                    break;

            }
        }

        private void HandleNetworkTimeChange(
            ModemEventArgs.NetworkTimeChangedParams networkTimeChangedParams)
        {
            DateTime displayTime;

            _SYSTEMTIME systime = networkTimeChangedParams.pUTCSystemTime;
            // Builds the time from the system time fields down to whole seconds, so any sub-second
            // part is dropped. Out-of-range fields would make this constructor throw.
            displayTime = new DateTime(
                systime.wYear,
                systime.wMonth,
                systime.wDay,
                systime.wHour,
                systime.wMinute,
                systime.wSecond);

            // For example, if DateTime.Now is 10:00:05 and the network reports 10:00:00, the
            // offset is 5 seconds, and every tick then shows Now minus 5 seconds.
            timeOffset = DateTime.Now - displayTime;

            // Update elements on the UI thread
            this.Dispatcher.BeginInvoke(() =>
            {
                NITZLabel.Text = displayTime.ToString();
                // Ticking begins only once a network time is known, so the label never shows the
                // unadjusted local clock before that.
                timer.Start();
            });
        }

        private void HandleSignalQualityChange(RILSIGNALQUALITY[] pSignalQualities)
        {
            // Only the first entry is read, so the array must hold at least one element or this
            // line throws.
            int numSignalBars = pSignalQualities[0].nNumSignalBars;

            this.Dispatcher.BeginInvoke(() =>
             {
                 // The bar count is copied into a local before posting, so the lambda does not
                 // hold the event's array.
                 SignalStrength.Value = numSignalBars;
             });
        }

        private void HandleRegistrationStatusChange(IRegistrationStatus[] iRegistrationStatus)
        {
            // Only the first registration entry is shown. The system type is captured here for
            // both the label and the colour choice.
            IRegistrationStatus status = iRegistrationStatus[0];
            RILSYSTEMTYPE type = status.SystemType;
            // Sizes the byte array to the whole long-name buffer, copies its raw UTF-16 code units
            // byte for byte, and then decodes them as Unicode text.
            byte[] nameBytes = new byte[Buffer.ByteLength(status.OperatorName.wszLongName)];
            Buffer.BlockCopy(status.OperatorName.wszLongName, 0, nameBytes, 0, nameBytes.Length);
            string operatorName = Encoding.Unicode.GetString(nameBytes, 0, nameBytes.Length);

            // Update elements on the UI thread
            this.Dispatcher.BeginInvoke(() =>
            {
                OperatorNameLabel.Text = operatorName;
                SystemTypeLabel.Text = type.ToString();
                // A GERAN system type paints the indicator green and any other type paints it
                // blue. That blue is the same one ClearText uses, so non-GERAN registration and a
                // removed modem look alike.
                if (type == RILSYSTEMTYPE.RIL_SYSTEMTYPE_GERAN)
                {
                    goTime.Fill = new SolidColorBrush(Color.FromArgb(255, 0, 255, 0));
                }
                else
                {
                    goTime.Fill = new SolidColorBrush(Color.FromArgb(255, 0, 0, 255));
                }
            });
        }

        /// <summary>
        /// DispatcherTimer raises Tick on the UI thread, so the label is set directly without
        /// BeginInvoke.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            NITZLabel.Text = (DateTime.Now - timeOffset).ToString();
        }

        /// <summary>
        /// Puts the labels into a searching state after modem removal. Like the event handlers, it
        /// posts its work to the UI thread.
        /// </summary>
        private void ClearText()
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                OperatorNameLabel.Text = "...searching...";
                SystemTypeLabel.Text = "...searching...";
                goTime.Fill = new SolidColorBrush(Color.FromArgb(255, 0, 0, 255));
                // Stopping the timer keeps the offset from moving the clock on after removal. The
                // time label keeps its last value until a new network time arrives.
                timer.Stop();
            });
        }
        #endregion

        #region Methods that describe their own functionality
        /// <summary>
        /// Nothing happens when no modem interface is present. Any exception from the power change
        /// is reported as a request to wait, with no other detail.
        /// </summary>
        private void TurnOffRadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (modem.ModemCOM != null)
            {
                try
                {
                    modem.ModemCOM.SetPowerState(MODEMPOWERSTATE.MPS_DEEPSLEEP);
                }
                catch
                {
                    MessageBox.Show("Please wait a moment\n");
                }
            }
        }

        /// <summary>
        /// Mirrors TurnOffRadioButton_Click but requests the normal power state, with the same null
        /// check and catch-all message.
        /// </summary>
        private void TurnOnRadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (modem.ModemCOM != null)
            {
                try
                {
                    modem.ModemCOM.SetPowerState(MODEMPOWERSTATE.MPS_NORMAL);
                }
                catch
                {
                    MessageBox.Show("Please wait a moment\n");
                }
            }
        }

        /// <summary>
        /// Nothing happens when the airplane mode interface is absent. Unlike the radio buttons,
        /// errors here are not caught.
        /// </summary>
        private void FlightModeOnButton_Click(object sender, RoutedEventArgs e)
        {
            if (App.NativeInstace.AirplaneModeCOM != null)
            {
                App.NativeInstace.AirplaneModeCOM.SetAirplaneModeState
                    (AIRPLANEMODESTATE.AMS_AIRPLANE);
            }
        }

        private void FlightModeOffButton_Click(object sender, RoutedEventArgs e)
        {
            if (App.NativeInstace.AirplaneModeCOM != null)
            {
                App.NativeInstace.AirplaneModeCOM.SetAirplaneModeState
                    (AIRPLANEMODESTATE.AMS_NORMAL);
            }
        }

        /// <summary>
        /// Each registry value is written through runprivileged.exe as a separate process, and no
        /// result is checked. This variant sets Start to 4 for DIAGROUTER, QCDIAGROUTER and
        /// QCDiagBridge, which is the Windows service value for disabled. The port and transport
        /// values match those in the other two QXDM modes.
        /// </summary>
        private void QXDMDisabledButton_Click(object sender, RoutedEventArgs e)
        {
            //Raise permissions if neccessary
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v DestinationPort /t REG_DWORD /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v LocalPort /t REG_DWORD /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v DestinationAddress /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v Start /t REG_DWORD /d 4 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v TCPPort /t REG_SZ /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v TransportType /t REG_DWORD /d 0 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v ServerName /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v Start /t REG_DWORD /d 4 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v TCPPort /t REG_SZ /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v TransportType /t REG_DWORD /d 0 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v ServerName /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDiagBridge /v Start /t REG_DWORD /d 4 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDiagBridge /v LocalPort /t REG_DWORD /d 2500 /f""");
            MessageBox.Show("For settings to take, please reboot your phone");
        }

        /// <summary>
        /// Same writes as QXDMDisabledButton_Click, except that Start is 3, the Windows
        /// manual-start value, for all three services.
        /// </summary>
        private void QXDMETWMode_Click(object sender, RoutedEventArgs e)
        {
            //Raise permissions if neccessary
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v DestinationPort /t REG_DWORD /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v LocalPort /t REG_DWORD /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v DestinationAddress /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v Start /t REG_DWORD /d 3 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v TCPPort /t REG_SZ /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v TransportType /t REG_DWORD /d 0 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v ServerName /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v Start /t REG_DWORD /d 3 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v TCPPort /t REG_SZ /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v TransportType /t REG_DWORD /d 0 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v ServerName /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDiagBridge /v Start /t REG_DWORD /d 3 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDiagBridge /v LocalPort /t REG_DWORD /d 2500 /f""");
            MessageBox.Show("For settings to take, please reboot your phone");
        }

        /// <summary>
        /// Same writes again, but only DIAGROUTER and QCDIAGROUTER get Start 3, while QCDiagBridge
        /// gets Start 4 and so stays disabled. The Start values are the only difference between the
        /// three QXDM mode buttons.
        /// </summary>
        private void QXDMNetworkModeButton_Click(object sender, RoutedEventArgs e)
        {
            //Raise permissions if neccessary
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v DestinationPort /t REG_DWORD /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v LocalPort /t REG_DWORD /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SOFTWARE\Microsoft\IpOverUsb\Diagrouter /v DestinationAddress /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v Start /t REG_DWORD /d 3 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v TCPPort /t REG_SZ /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v TransportType /t REG_DWORD /d 0 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\DIAGROUTER /v ServerName /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v Start /t REG_DWORD /d 3 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v TCPPort /t REG_SZ /d 2500 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v TransportType /t REG_DWORD /d 0 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDIAGROUTER /v ServerName /t REG_SZ /d 127.0.0.1 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDiagBridge /v Start /t REG_DWORD /d 4 /f""");
            App.NativeInstace.CellHelperCOM.StartProcess(@"C:\data\test\bin\runprivileged.exe -c ""C:\windows\system32\reg add HKLM\SYSTEM\controlset001\services\QCDiagBridge /v LocalPort /t REG_DWORD /d 2500 /f""");
            MessageBox.Show("For settings to take, please reboot your phone");
        }

        /// <summary>
        /// Requires a filter selection, because the selected name becomes part of the command line
        /// below.
        /// </summary>
        private void SaveFilteringButton_Click(object sender, RoutedEventArgs e)
        {
            if (FilterChoices.SelectedValue == null)
            {
                MessageBox.Show("Please choose a filter before saving");
                return;
            }

            string commandLine = @"C:\data\test\bin\runprivileged.exe -c ""C:\test\zCellular\QCDiagBridgeController.exe C:\test\zCellular\"
                + (string)FilterChoices.SelectedValue + @".xml""";
            App.NativeInstace.CellHelperCOM.StartProcess(commandLine);
            MessageBox.Show("QXDM filters updated");

        }
        #endregion

        #region Methods for CSP/WWAN RPC
        /// <summary>
        /// The button stays disabled until WwanQueryEnable is called, which is the only place on
        /// this page that re-enables it. This prevents overlapping queries.
        /// </summary>
        private void WwanQueryButton_Click(object sender, RoutedEventArgs e)
        {
            WwanQueryButton.IsEnabled = false;

            Thread thread = new Thread(new ThreadStart(() =>
                {
                    // Runs on the worker thread so the UI stays responsive. This page is passed as
                    // the IProgressReport that receives WwanAddToBox and WwanQueryEnable calls,
                    // with context 0.
                    App.NativeInstace.CellHelperCOM.WwanQuery(this,0);
                }
                ));

            thread.Start();

        }

        /// <summary>
        /// The clear is queued through the Dispatcher like the additions, so it runs in order with
        /// any additions already posted.
        /// </summary>
        private void WwanClearButton_Click(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(() =>
                WwanListBox.Items.Clear());
        }

        /// <summary>
        /// May be called from the query's worker thread, so the add is marshalled to the UI thread.
        /// The context argument is not used.
        /// </summary>
        public void WwanAddToBox(string message, int context)
        {
            this.Dispatcher.BeginInvoke(() =>
                WwanListBox.Items.Add(message));

        }

        /// <summary>
        /// Re-enables the query button on the UI thread, so it is safe to call from the worker
        /// thread when the query ends.
        /// </summary>
        public void WwanQueryEnable()
        {
            this.Dispatcher.BeginInvoke(() =>
                WwanQueryButton.IsEnabled = true);

        }


        #endregion

        #region Menu
        /// <summary>
        /// The menu items navigate to sibling pages by relative URI.
        /// </summary>
        private void ConnMgrMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/ConnMgrPivotPage.xaml", UriKind.Relative));
        }

        private void WiFiMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/WiFiPivotPage.xaml", UriKind.Relative));
        }

        private void EmailConfigurationMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/EmailConfigurationPage.xaml", UriKind.Relative));
        }
        #endregion

        #region IProgressReport methods

        /// <summary>
        /// These IProgressReport callbacks have no display on this page, so calls to them do
        /// nothing.
        /// </summary>
        public void AdapterAddToBox(string message, int context)
        {
        }

        public void CMAddToBox(string message, int context)
        {
        }

        public void PingAdapName(string message, int context)
        {
        }

        public void PingAddToBox(string message, int context)
        {
        }

        public void PingLocalIPv4(string message, int context)
        {
        }

        public void PingLocalIPv6(string message, int context)
        {
        }

        public void PingReset(int context)
        {
        }

        public void PingServerIP(string message, int context)
        {
        }

        public void PingStatus(string message, int context)
        {
        }

        public void ProgressReport(string commandLine, int context)
        {
        }

        public void TaskComplete(string commandLine, int context)
        {
        }
        #endregion
    }
}
