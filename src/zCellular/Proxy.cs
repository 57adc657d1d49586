/*
 * Holds a proxy's name, which starts empty, and notifies listeners of Name only when a set
 * actually changes its value.
 */
namespace zCellular {
public class Proxy : ClonableNotifyPropertyChangedBase<Proxy> {
  public Proxy() {
    _name="";
  }

  private string _name;
  public string Name {
    get {
      return _name;
    }
    set {
      if (_name!=value) {
        _name=value;
        NotifyPropertyChanged("Name");
      }
    }
  }

  public override void ValidateChanges(Proxy obj) {
    // nothing to validate
  }
}
}
