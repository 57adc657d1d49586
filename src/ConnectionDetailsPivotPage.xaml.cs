/*
 * Edits a copy of the app's current connection on a pivot page and writes the changes back only on
 * save. The constructor fills the pickers' static lists, then binds a clone of
 * App.CurrentConnection as the DataContext, which Model reads back. Save first pushes a focused
 * text box's pending text into the clone, then copies the clone into the shared connection if it
 * was modified; Cancel just goes back. An Add button shows in the application bar only on the
 * fourth pivot item, and both it and the proxy list buttons pass the clone and a proxy through
 * static App fields to the proxy details page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
namespace zCellular
{
    public partial class ConnectionDetailsPivotPage : PhoneApplicationPage
    {
        private ApplicationBarIconButton AddProxyButton;

        public ConnectionDetailsPivotPage()
        {
            InitializeComponent();

            // Built in code and kept in a field, so ModifyApplicationBar can add and remove this
            // same instance.
            AddProxyButton = new ApplicationBarIconButton(new Uri("/UI/Assets/appbar.add.rest.png", UriKind.Relative));
            AddProxyButton.Text = "Add";
            AddProxyButton.Click += this.AddProxyButton_Click;

            // The pickers' lists are static: set before DataContext, so that each index binds to its list
            ConnectionType.ItemsSource = ConnMgrConnection.ConnectionTypesList;
            ConnectBehavior.ItemsSource = ConnMgrConnection.ConnectBehaviorsList;
            ReconnectAlgorithm.ItemsSource = ConnMgrConnection.ReconnectAlgsList;

            // Edits go to a clone, so App.CurrentConnection stays unchanged until Save and Cancel
            // needs no undo.
            this.DataContext = App.CurrentConnection.Clone();
        }

        private ConnMgrConnection Model
        {
            get
            {
                return (ConnMgrConnection)DataContext;
            }
        }

        private void UpdateTextBoxBindingIfFocused()
        {
            var focusedControl = System.Windows.Input.FocusManager.GetFocusedElement();
            // A text box binding writes its source only when it loses focus, and an application
            // bar tap does not take focus, so the last typed value would be missing from Model.
            if (focusedControl == null || !(focusedControl is TextBox))
                return;
            var textbox = focusedControl as TextBox;
            var binding = textbox.GetBindingExpression(TextBox.TextProperty);
            binding.UpdateSource();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            UpdateTextBoxBindingIfFocused();

            // When nothing changed, the shared connection is left alone and App.CurrentConnection
            // is not cleared.
            if (Model.Modified)
            {
                App.CurrentConnection.Assign(Model);
                App.CurrentConnection.Modified = false;
                App.CurrentConnection = null;
            }
            NavigationService.GoBack();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            NavigationService.GoBack();
        }

        private void ModifyApplicationBar(object item, bool add)
        {
            if (!add)
            {
                // The Contains checks mean repeated selection events add the button at most once.
                if (this.ApplicationBar.Buttons.Contains(item))
                {
                    this.ApplicationBar.Buttons.Remove(item);
                }
            }
            else
            {
                if (!this.ApplicationBar.Buttons.Contains(item))
                {
                    this.ApplicationBar.Buttons.Add(item);
                }
            }
        }

        private void Pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (((Pivot)sender).SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    ModifyApplicationBar(AddProxyButton, false);
                    break;

                // Index 3 is the fourth pivot item, the only one that shows the Add button.
                case 3:
                    ModifyApplicationBar(AddProxyButton, true);
                    break;

                default:
                    break;
            }
        }

        private void NavigateToProxyDetailsPage()
        {
            App.CurrentProxyConnection = this.Model;         
            NavigationService.Navigate(new Uri("/ProxyDetailsPage.xaml", UriKind.Relative));
        }

        private void AddProxyButton_Click(object sender, EventArgs e)
        {
            // Cleared here, unlike the list button, which sets it to the tapped proxy.
            App.CurrentProxy = null;
            NavigateToProxyDetailsPage();
        }

        private void ProxiesListItemButton_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            // Each list button's Tag holds its Proxy.
            App.CurrentProxy = (Proxy)button.Tag;
            NavigateToProxyDetailsPage();
        }
    }
}
