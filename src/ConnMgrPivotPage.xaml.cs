/*
 * Runs connection-manager queries through the native helper and lists the returned lines on the
 * page. A click reads which query option is checked and runs CMQuerying on a worker thread,
 * passing the page as the IProgressReport callback. CMAddToBox then posts each result line to the
 * UI thread. The page binds to itself, so it exposes ConnectionsList, and tapping a listed
 * connection stores it in App.CurrentConnection before navigating.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Phone;
using System.IO.IsolatedStorage;
using Microsoft.zCellularHelper;
using System.Threading;

namespace zCellular
{
    public partial class ConnMgrPivotPage : PhoneApplicationPage, IProgressReport
    {
        private ConnMgrConnectionsList _connList;

        public ConnMgrPivotPage() {
            InitializeComponent();
            _connList=new ConnMgrConnectionsList(App.NativeInstace.CellHelperCOM);
            // Bindings resolve against this page's own properties, such as ConnectionsList.
            DataContext=this;
        }

        private void CMQueryButton_Click(object sender, RoutedEventArgs e) {
            int queryType=0;
            // Options are tested in order, so the first checked wins and none checked gives 3;
            // Convert.ToBoolean turns an unset (null) IsChecked into false.
            if (Convert.ToBoolean(CMConnConfig.IsChecked))
                queryType=0;
            else if (Convert.ToBoolean(CMConnState.IsChecked))
                queryType=1;
            else if (Convert.ToBoolean(CMRoam.IsChecked))
                queryType=2;
            else
                queryType=3;

            // The native query runs off the UI thread, and its results return through this page's
            // IProgressReport methods.
            Thread thread=new Thread(()=>{
                App.NativeInstace.CellHelperCOM.CMQuerying(this,0,queryType);
            });
            thread.Start();
        }

        private void CMClearButton_Click(object sender, RoutedEventArgs e) {
            Dispatcher.BeginInvoke(()=>{
              CMListBox.Items.Clear();
            });
        }

        #region IProgressReport implement

        /// <summary>
        /// Of the callbacks below, only CMAddToBox does anything on this page.
        /// </summary>
        public void AdapterAddToBox(string message, int context) {
        }

        public void CMAddToBox(string message, int context) {
          // This is called from the query thread, so the list change must be posted to the
          // dispatcher.
          Dispatcher.BeginInvoke(() => {
            CMListBox.Items.Add(message);
          });
        }

        public void PingAdapName(string message, int context) {
        }

        public void PingAddToBox(string message, int context) {
        }

        public void PingLocalIPv4(string message, int context) {
        }

        public void PingLocalIPv6(string message, int context) {
        }

        public void PingReset(int context) {
        }

        public void PingServerIP(string message, int context) {
        }

        public void PingStatus(string message, int context) {
        }

        public void ProgressReport(string commandLine, int context) {
        }

        public void TaskComplete(string commandLine, int context) {
        }

        public void WwanAddToBox(string message, int context) {
        }

        public void WwanQueryEnable() {
        }
        #endregion // IProgressReport implement

        public ConnMgrConnectionsList ConnectionsList {
          get {
            return _connList;
          }
        }

        private void ConnectionListItemButton_Click(object sender, RoutedEventArgs e) {
          Button button = (Button)sender;
          // The Tag must hold a ConnMgrConnection or the cast throws.
          App.CurrentConnection=(ConnMgrConnection)button.Tag;
          // Navigate to connection pane layout
          this.NavigationService.Navigate(new Uri("/ConnectionDetailsPivotPage.xaml", UriKind.Relative));
        }
    }
}
