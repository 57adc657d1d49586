/*
 * Edits one proxy: a new one, or a copy of App.CurrentProxy, which is set together with
 * App.CurrentProxyConnection before navigating here. Save adds a new proxy to the connection or
 * hands the edits to the existing proxy, and Delete removes the existing proxy. Save, Cancel and
 * Delete all clear both shared properties and then go back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace zCellular
{
    public partial class ProxyDetailsPage : PhoneApplicationPage
    {
        /// <summary>
        /// Set when no proxy was selected on entry; it decides whether Save adds or updates.
        /// </summary>
        private bool _isNew;

        /// <summary>
        /// Created only when editing an existing proxy, so a new proxy gets no Delete button.
        /// </summary>
        private ApplicationBarIconButton DeleteButton;

        public ProxyDetailsPage()
        {
            InitializeComponent();
            
            if (App.CurrentProxy == null)
            {
                _isNew = true;
                this.DataContext = new Proxy();
            }
            else
            {
                // Clone the values so we can throw them away if needed
                this.DataContext = App.CurrentProxy.Clone();

                DeleteButton = new ApplicationBarIconButton(new Uri("/UI/Assets/appbar.delete.rest.png", UriKind.Relative));
                DeleteButton.Text = "Delete";
                DeleteButton.Click += DeleteButton_Click;
                // Index 1 requires the page's application bar to already hold at least one button,
                // or Insert throws.
                ApplicationBar.Buttons.Insert(1, DeleteButton);
            }
        }

        public Proxy Model
        {
            get
            {
                // Set in the constructor to either a fresh Proxy or the clone.
                return (Proxy)this.DataContext;
            }
        }

        private void CleanupSharedProperties()
        {
            App.CurrentProxyConnection = null;
            App.CurrentProxy = null;
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Tapping an application bar button does not take focus from the text box, so the
            // binding is pushed by hand to get the last typed name into Model.
            ProxyName.GetBindingExpression(TextBox.TextProperty).UpdateSource();

            // With no connection set, a new proxy is dropped and the page still closes.
            if (_isNew)
            {
                // Add
                if (App.CurrentProxyConnection != null)
                {
                    App.CurrentProxyConnection.AddProxy(Model);
                }
            }
            else
            {
                // Update
                App.CurrentProxy.Assign(Model);
            }

            // The constructor treats a null CurrentProxy as a new proxy, so leaving it set would
            // open the next visit in edit mode.
            CleanupSharedProperties();

            NavigationService.GoBack();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            CleanupSharedProperties();
            
            NavigationService.GoBack();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Remove the proxy
            if (App.CurrentProxyConnection != null)
            {
                // Removes the shared original, not the clone held in Model.
                App.CurrentProxyConnection.RemoveProxy(App.CurrentProxy);
            }

            CleanupSharedProperties();

            NavigationService.GoBack();
        }
    }
}
