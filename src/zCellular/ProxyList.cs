/*
 * An observable collection of Proxy objects that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace zCellular {
  public class ProxyList : ObservableCollection<Proxy> {
  }
}
