using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;

namespace zCellular {
  public class ConnMgrConnectionsList : ObservableCollection<ConnMgrConnection> {
    public ConnMgrConnectionsList() {
    }
  }
}
