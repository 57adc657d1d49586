/*
 * Shows a page defined entirely in its XAML; the constructor only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace zCellular
{
    public partial class WiFiPivotPage : PhoneApplicationPage
    {
        public WiFiPivotPage()
        {
            InitializeComponent();
        }
    }
}
