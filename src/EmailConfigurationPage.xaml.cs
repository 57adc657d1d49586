/*
 * Builds a phone page whose shown code-behind only loads its XAML-defined layout through
 * InitializeComponent, adding no handlers or state here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Phone;
using System.IO.IsolatedStorage;

namespace zCellular {
public partial class EmailConfigurationPage : PhoneApplicationPage {
  public EmailConfigurationPage() {
    InitializeComponent();
  }
}
}
