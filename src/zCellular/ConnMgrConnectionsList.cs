/*
 * Builds an observable list of connection models from the native helper, copying each connection's
 * name, description and type, then clearing Modified.
 */
using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;
using Microsoft.zCellularHelper;

namespace zCellular {
  public class ConnMgrConnectionsList : ObservableCollection<ConnMgrConnection> {
    // the phone connection manager's connections, read through the native helper
    public ConnMgrConnectionsList(CellHelper helper) {
      foreach (var connection in helper.GetConnections()) {
        ConnMgrConnection conn=new ConnMgrConnection();
        conn.ConnectionName=connection.Name;
        conn.ConnectionDescription=connection.Description;
        conn.ConnectionType=(ConnMgrConnectionType)connection.Type;
        // The setters above mark the entry as modified, so the flag is reset here.
        conn.Modified=false;
        Add(conn);
      }
    }
  }
}
