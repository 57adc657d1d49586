/*
 * Holds one connection-manager connection as a bindable model: user-editable settings (name, type,
 * connect and reconnect behaviour, cellular access, authentication, addressing and DNS, Wi-Fi and
 * proxies) sit beside status fields such as connection state, adapter, addresses and
 * characteristics. The editable setters store a value only when it differs, set Modified and raise
 * change events. Several also raise events for computed properties, such as integer index views of
 * enums and panel visibilities, so bound controls re-read them. Status setters raise events
 * without touching Modified. Clone gives the copy its own proxy list.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.zCellularHelper;
using System.Windows;

namespace zCellular {
public class ConnMgrConnection : ClonableNotifyPropertyChangedBase<ConnMgrConnection> {
  /// <summary>
  /// Fields are written directly rather than through the setters, so construction raises no change
  /// events and leaves Modified false. Strings start as "" rather than null, the bool? fields set
  /// here start false, and both collections are created so the Count checks in the visibility
  /// properties have a list to read.
  /// </summary>
  public ConnMgrConnection() {
    _adapterName="";
    _cellAccessString="";
    _cellAuthType=WwanCspAuthTypes.None;
    _cellForProvisioning=false;
    _cellIPv4Address="";
    _cellIPv4PrimaryDNS="";
    _cellIPv4SecondaryDNS="";
    _cellNegIPHdrCompression=false;
    _cellNegSoftwareCompression=false;
    _cellNetworkProtocol=WwanCspNetworkProtocols.IPv4;
    _cellPassword="";
    _cellSpecificIpAddress=false;
    _cellSpecificNameServers=false;
    _cellTetheringNAI=false;
    _cellUsername="";
    _charBandwidth="";
    _charCellular="";
    _charDPUState="";
    _charPersistent="";
    _charRoaming="";
    _charVoiceConflict="";
    _connDesc="";
    _connectBehavior=ConnMgrConnectBehavior.Default;
    _connectionState="";
    _connName="";
    _connType=ConnMgrConnectionType.CellGsmPacketType;
    _deviceType="";
    _idleTimeout=0;
    _interfaceIndex="";
    _ipAddresses=new ObservableCollection<String>();
    _isEnabled=false;
    _isExemptFromDisablePolicy=false;
    _modified=false;
    _networkType="";
    _proxiesList=new ProxyList();
    _reconnectAEDS=0;
    _reconnectAlg=ConnMgrReconnectAlgorithms.None;
    _reconnectAttempts=0;
    _reconnectDelaySeconds=0;
    _requiresMappingPolicy=false;
    _wifiProfileXml="";
  }

  /// <summary>
  /// Dirty flag for unsaved edits. Every editable setter sets it true and none of them clears it,
  /// so it goes back to false only when a caller assigns false, as ConnMgrConnectionsList does
  /// after loading.
  /// </summary>
  private bool _modified;
  public bool Modified {
    get {
      return _modified;
    }
    set {
      // The equality guard is repeated in every setter here, so assigning the value already held
      // raises no event and does not mark the object modified.
      if (_modified!=value) {
        _modified=value;
        NotifyPropertyChanged("Modified");
      }
    }
  }

  /// <summary>
  /// WiFi and WiFiHotspot map to "WiFi"; every other type, including the default CellGsmPacketType,
  /// maps to "Cell".
  /// </summary>
  public string ConnectionRadioType {
    get {
      switch (ConnectionType) {
        case ConnMgrConnectionType.WiFi:
        case ConnMgrConnectionType.WiFiHotspot:
          return "WiFi";
        default:
          return "Cell";
      }
    }
    // Assignments are discarded; the value always follows ConnectionType and is refreshed by that
    // setter's notification.
    set {}
  }

  /// <summary>
  /// Exposes the enum as its numeric value for index-based selection. Setting it goes through
  /// ConnectionType, so Modified and all dependent notifications follow. An enum cast does not
  /// check range, so an int with no matching member is stored as it is.
  /// </summary>
  public int ConnectionTypeIndex {
    get {
      return (int)ConnectionType;
    }
    set {
      ConnectionType=(ConnMgrConnectionType)value;
    }
  }

  private ConnMgrConnectionType _connType;
  public ConnMgrConnectionType ConnectionType {
    get {
      return _connType;
    }
    // The five computed properties notified below have no backing fields, so bindings re-read them
    // only on these events; any new property derived from ConnectionType needs its own
    // notification added here.
    set {
      if (_connType!=value) {
        _connType=value;
        Modified=true;
        NotifyPropertyChanged("ConnectionType");
        NotifyPropertyChanged("ConnectionTypeIndex");
        NotifyPropertyChanged("ConnectionRadioType");
        NotifyPropertyChanged("TypeSpecificHeader");
        NotifyPropertyChanged("CellSpecificPanelVisibility");
        NotifyPropertyChanged("WifiSpecificPanelVisibility");
      }
    }
  }

  private string _connName;
  public string ConnectionName {
    get {
      return _connName;
    }
    set {
      if (_connName!=value) {
        _connName=value;
        Modified=true;
        NotifyPropertyChanged("ConnectionName");
      }
    }
  }

  private string _connDesc;
  public string ConnectionDescription {
    get {
      return _connDesc;
    }
    set {
      if (_connDesc!=value) {
        _connDesc=value;
        Modified=true;
        NotifyPropertyChanged("ConnectionDescription");
      }
    }
  }

  private bool? _isEnabled;
  public bool? IsEnabled {
    get {
      return _isEnabled;
    }
    set {
      // Nullable comparison: a change from null to false counts as a change, so it sets Modified
      // and notifies.
      if (_isEnabled!=value) {
        _isEnabled=value;
        Modified=true;
        NotifyPropertyChanged("IsEnabled");
      }
    }
  }

  private bool? _requiresMappingPolicy;
  public bool? RequiresMappingPolicy {
    get {
      return _requiresMappingPolicy;
    }
    set {
      if (_requiresMappingPolicy!=value) {
        _requiresMappingPolicy=value;
        Modified=true;
        NotifyPropertyChanged("RequiresMappingPolicy");
      }
    }
  }

  private bool? _isExemptFromDisablePolicy;
  public bool? IsExemptFromDisablePolicy {
    get {
      return _isExemptFromDisablePolicy;
    }
    set {
      if (_isExemptFromDisablePolicy!=value) {
        _isExemptFromDisablePolicy=value;
        Modified=true;
        NotifyPropertyChanged("IsExemptFromDisablePolicy");
      }
    }
  }

  public int ConnectBehaviorIndex {
    get {
      return (int)ConnectBehavior;
    }
    set {
      ConnectBehavior=(ConnMgrConnectBehavior)value;
    }
  }

  /// <summary>
  /// This panel and ReconnectAlgPanelVisibility are exact complements: AlwaysConnected shows the
  /// reconnect-algorithm panel and hides the idle-timeout panel, and any other behaviour does the
  /// reverse.
  /// </summary>
  public Visibility IdleTimeoutPanelVisibility {
    get {
      return (ConnectBehavior==ConnMgrConnectBehavior.AlwaysConnected)?
       Visibility.Collapsed
       :
       Visibility.Visible;
    }
  }
  public Visibility ReconnectAlgPanelVisibility {
    get {
      return (ConnectBehavior!=ConnMgrConnectBehavior.AlwaysConnected)?
       Visibility.Collapsed
       :
       Visibility.Visible;
    }
  }

  private ConnMgrConnectBehavior _connectBehavior;
  public ConnMgrConnectBehavior ConnectBehavior {
    get {
      return _connectBehavior;
    }
    set {
      // Both visibility properties are recomputed from ConnectBehavior, so they are notified here
      // whenever it changes.
      if (_connectBehavior!=value) {
        _connectBehavior=value;
        Modified=true;
        NotifyPropertyChanged("ConnectBehavior");
        NotifyPropertyChanged("ConnectBehaviorIndex");
        NotifyPropertyChanged("IdleTimeoutPanelVisibility");
        NotifyPropertyChanged("ReconnectAlgPanelVisibility");
      }
    }
  }

  /// <summary>
  /// Same numeric mapping as ConnectionTypeIndex; setting it goes through ReconnectAlg, which
  /// notifies both names.
  /// </summary>
  public int ReconnectAlgIndex {
    get {
      return (int)ReconnectAlg;
    }
    set {
      ReconnectAlg=(ConnMgrReconnectAlgorithms)value;
    }
  }

  private ConnMgrReconnectAlgorithms _reconnectAlg;
  public ConnMgrReconnectAlgorithms ReconnectAlg {
    get {
      return _reconnectAlg;
    }
    set {
      if (_reconnectAlg!=value) {
        _reconnectAlg=value;
        Modified=true;
        NotifyPropertyChanged("ReconnectAlg");
        NotifyPropertyChanged("ReconnectAlgIndex");
      }
    }
  }

  private int _idleTimeout;
  /// <summary>
  /// No range check: any int, zero or negative included, is stored as long as it differs from the
  /// current value.
  /// </summary>
  public int IdleTimeout {
    get {
      return _idleTimeout;
    }
    set {
      if (_idleTimeout!=value) {
        _idleTimeout=value;
        Modified=true;
        NotifyPropertyChanged("IdleTimeout");
      }
    }
  }

  private int _reconnectDelaySeconds;
  public int ReconnectDelaySeconds {
    get {
      return _reconnectDelaySeconds;
    }
    set {
      if (_reconnectDelaySeconds!=value) {
        _reconnectDelaySeconds=value;
        Modified=true;
        NotifyPropertyChanged("ReconnectDelaySeconds");
      }
    }
  }

  private int _reconnectAttempts;
  public int ReconnectAttempts {
    get {
      return _reconnectAttempts;
    }
    set {
      if (_reconnectAttempts!=value) {
        _reconnectAttempts=value;
        Modified=true;
        NotifyPropertyChanged("ReconnectAttempts");
      }
    }
  }

  private int _reconnectAEDS;
  public int ReconnectAEDS {
    get {
      return _reconnectAEDS;
    }
    set {
      if (_reconnectAEDS!=value) {
        _reconnectAEDS=value;
        Modified=true;
        NotifyPropertyChanged("ReconnectAEDS");
      }
    }
  }

  private string _connectionState;
  /// <summary>
  /// Status field: unlike the edited settings, changing it does not set Modified.
  /// </summary>
  public string ConnectionState {
    get {
      return _connectionState;
    }
    set {
      if (_connectionState!=value) {
        _connectionState=value;
        NotifyPropertyChanged("ConnectionState");
      }
    }
  }

  /// <summary>
  /// Visible only while IPAddresses has zero items; it reads Count, so it relies on IPAddresses
  /// being non-null, as the constructor leaves it.
  /// </summary>
  public Visibility NoIpAddressesTextVisibility {
    get {
      return (this.IPAddresses.Count==0)?
       Visibility.Visible
       :
       Visibility.Collapsed;
    }
  }
  private ObservableCollection<string> _ipAddresses;
  /// <summary>
  /// Replacing the collection raises IPAddresses; adding or removing items inside it is reported by
  /// the ObservableCollection itself. Neither sets Modified.
  /// </summary>
  public ObservableCollection<string> IPAddresses {
    get {
      return _ipAddresses;
    }
    set {
      if (_ipAddresses!=value) {
        _ipAddresses=value;
        NotifyPropertyChanged("IPAddresses");
      }
    }
  }

  private string _adapterName;
  public string AdapterName {
    get {
      return _adapterName;
    }
    set {
      if (_adapterName!=value) {
        _adapterName=value;
        NotifyPropertyChanged("AdapterName");
      }
    }
  }

  private string _interfaceIndex;
  public string InterfaceIndex {
    get {
      return _interfaceIndex;
    }
    set {
      if (_interfaceIndex!=value) {
        _interfaceIndex=value;
        NotifyPropertyChanged("InterfaceIndex");
      }
    }
  }

  private string _deviceType;
  public string DeviceType {
    get {
      return _deviceType;
    }
    set {
      if (_deviceType!=value) {
        _deviceType=value;
        NotifyPropertyChanged("DeviceType");
      }
    }
  }

  private string _networkType;
  public string NetworkType {
    get {
      return _networkType;
    }
    set {
      if (_networkType!=value) {
        _networkType=value;
        NotifyPropertyChanged("NetworkType");
      }
    }
  }

  /// <summary>
  /// The Char* properties are status fields like ConnectionState: they notify on change but never
  /// set Modified.
  /// </summary>
  private string _charBandwidth;
  public string CharBandwidth {
    get {
      return _charBandwidth;
    }
    set {
      if (_charBandwidth!=value) {
        _charBandwidth=value;
        NotifyPropertyChanged("CharBandwidth");
      }
    }
  }

  private string _charRoaming;
  public string CharRoaming {
    get {
      return _charRoaming;
    }
    set {
      if (_charRoaming!=value) {
        _charRoaming=value;
        NotifyPropertyChanged("CharRoaming");
      }
    }
  }

  private string _charPersistent;
  public string CharPersistent {
    get {
      return _charPersistent;
    }
    set {
      if (_charPersistent!=value) {
        _charPersistent=value;
        NotifyPropertyChanged("CharPersistent");
      }
    }
  }

  private string _charCellular;
  public string CharCellular {
    get {
      return _charCellular;
    }
    set {
      if (_charCellular!=value) {
        _charCellular=value;
        NotifyPropertyChanged("CharCellular");
      }
    }
  }

  private string _charDPUState;
  public string CharDPUState {
    get {
      return _charDPUState;
    }
    set {
      if (_charDPUState!=value) {
        _charDPUState=value;
        NotifyPropertyChanged("CharDPUState");
      }
    }
  }

  private string _charVoiceConflict;
  public string CharVoiceConflict {
    get {
      return _charVoiceConflict;
    }
    set {
      if (_charVoiceConflict!=value) {
        _charVoiceConflict=value;
        NotifyPropertyChanged("CharVoiceConflict");
      }
    }
  }

  /// <summary>
  /// Uses the same WiFi/WiFiHotspot split as ConnectionRadioType; all other types get the cellular
  /// header.
  /// </summary>
  public string TypeSpecificHeader {
    get {
      switch (ConnectionType) {
        case ConnMgrConnectionType.WiFi:
        case ConnMgrConnectionType.WiFiHotspot:
          return "wifi specific";
        default:
          return "cell specific";
      }
    }
  }
  /// <summary>
  /// This panel and WifiSpecificPanelVisibility are complements, so for any ConnectionType exactly
  /// one of the two is visible.
  /// </summary>
  public Visibility CellSpecificPanelVisibility {
    get {
      switch (ConnectionType) {
        case ConnMgrConnectionType.WiFi:
        case ConnMgrConnectionType.WiFiHotspot:
          return Visibility.Collapsed;
        default:
          return Visibility.Visible;
      }
    }
  }
  public Visibility WifiSpecificPanelVisibility {
    get {
      switch (ConnectionType) {
        case ConnMgrConnectionType.WiFi:
        case ConnMgrConnectionType.WiFiHotspot:
        return Visibility.Visible;
        default:
        return Visibility.Collapsed;
      }
    }
  }
  private string _cellAccessString;
  public string CellAccessString {
    get {
      return _cellAccessString;
    }
    set {
      if (_cellAccessString!=value) {
        _cellAccessString=value;
        Modified=true;
        NotifyPropertyChanged("CellAccessString");
      }
    }
  }

  private string _cellUsername;
  public string CellUsername {
    get {
      return _cellUsername;
    }
    set {
      if (_cellUsername!=value) {
        _cellUsername=value;
        Modified=true;
        NotifyPropertyChanged("CellUsername");
      }
    }
  }

  private string _cellPassword;
  public string CellPassword {
    get {
      return _cellPassword;
    }
    set {
      if (_cellPassword!=value) {
        _cellPassword=value;
        Modified=true;
        NotifyPropertyChanged("CellPassword");
      }
    }
  }

  /// <summary>
  /// Compares with true, so both false and null collapse the address field; for example, null after
  /// a reset still hides it.
  /// </summary>
  public Visibility CellIPv4AddressVisibility {
    get {
      return (CellSpecificIpAddress==true)?
        Visibility.Visible
        :
        Visibility.Collapsed;
    }
  }
  private bool? _cellSpecificIpAddress;
  public bool? CellSpecificIpAddress {
    get {
      return _cellSpecificIpAddress;
    }
    set {
      // CellIPv4AddressVisibility is derived from this flag, so it is notified together with it.
      if (_cellSpecificIpAddress!=value) {
        _cellSpecificIpAddress=value;
        Modified=true;
        NotifyPropertyChanged("CellSpecificIpAddress");
        NotifyPropertyChanged("CellIPv4AddressVisibility");
      }
    }
  }

  /// <summary>
  /// Same rule as CellIPv4AddressVisibility: only an explicit true shows the DNS fields.
  /// </summary>
  public Visibility CellIPv4DNSVisibility {
    get {
      return (CellSpecificNameServers==true)?
       Visibility.Visible
       :
       Visibility.Collapsed;
    }
  }
  private bool? _cellSpecificNameServers;
  public bool? CellSpecificNameServers {
    get {
      return _cellSpecificNameServers;
    }
    set {
      // CellIPv4DNSVisibility depends on this flag and is notified with it.
      if (_cellSpecificNameServers!=value) {
        _cellSpecificNameServers=value;
        Modified=true;
        NotifyPropertyChanged("CellSpecificNameServers");
        NotifyPropertyChanged("CellIPv4DNSVisibility");
      }
    }
  }

  private bool? _cellNegIPHdrCompression;
  public bool? CellNegIPHdrCompression {
    get {
      return _cellNegIPHdrCompression;
    }
    set {
      if (_cellNegIPHdrCompression!=value) {
        _cellNegIPHdrCompression=value;
        Modified=true;
        NotifyPropertyChanged("CellNegIPHdrCompression");
      }
    }
  }

  private bool? _cellNegSoftwareCompression;
  public bool? CellNegSoftwareCompression {
    get {
      return _cellNegSoftwareCompression;
    }
    set {
      if (_cellNegSoftwareCompression!=value) {
        _cellNegSoftwareCompression=value;
        Modified=true;
        NotifyPropertyChanged("CellNegSoftwareCompression");
      }
    }
  }

  private bool? _cellForProvisioning;
  public bool? CellForProvisioning {
    get {
      return _cellForProvisioning;
    }
    set {
      if (_cellForProvisioning!=value) {
        _cellForProvisioning=value;
        Modified=true;
        NotifyPropertyChanged("CellForProvisioning");
      }
    }
  }

  private bool? _cellTetheringNAI;
  public bool? CellTetheringNAI {
    get {
      return _cellTetheringNAI;
    }
    set {
      if (_cellTetheringNAI!=value) {
        _cellTetheringNAI=value;
        Modified=true;
        NotifyPropertyChanged("CellTetheringNAI");
      }
    }
  }

  private string _cellIPv4Address;
  public string CellIPv4Address {
    get {
      return _cellIPv4Address;
    }
    set {
      if (_cellIPv4Address!=value) {
        _cellIPv4Address=value;
        Modified=true;
        NotifyPropertyChanged("CellIPv4Address");
      }
    }
  }

  private string _cellIPv4PrimaryDNS;
  public string CellIPv4PrimaryDNS {
    get {
      return _cellIPv4PrimaryDNS;
    }
    set {
      if (_cellIPv4PrimaryDNS!=value) {
        _cellIPv4PrimaryDNS=value;
        Modified=true;
        NotifyPropertyChanged("CellIPv4PrimaryDNS");
      }
    }
  }

  private string _cellIPv4SecondaryDNS;
  public string CellIPv4SecondaryDNS {
    get {
      return _cellIPv4SecondaryDNS;
    }
    set {
      if (_cellIPv4SecondaryDNS!=value) {
        _cellIPv4SecondaryDNS=value;
        Modified=true;
        NotifyPropertyChanged("CellIPv4SecondaryDNS");
      }
    }
  }

  /// <summary>
  /// Numeric view of CellNetworkProtocol; setting it routes through that setter, which notifies
  /// both names and marks Modified.
  /// </summary>
  public int CellNetworkProtocolIndex {
    get {
      return (int)CellNetworkProtocol;
    }
    set {
      CellNetworkProtocol=(WwanCspNetworkProtocols)value;
    }
  }

  private WwanCspNetworkProtocols _cellNetworkProtocol;
  public WwanCspNetworkProtocols CellNetworkProtocol {
    get {
      return _cellNetworkProtocol;
    }
    set {
      if (_cellNetworkProtocol!=value) {
        _cellNetworkProtocol=value;
        Modified=true;
        NotifyPropertyChanged("CellNetworkProtocol");
        NotifyPropertyChanged("CellNetworkProtocolIndex");
      }
    }
  }

  /// <summary>
  /// Numeric view of CellAuthType with the same routing; an out-of-range int is cast without a
  /// check.
  /// </summary>
  public int CellAuthTypeIndex {
    get {
      return (int)CellAuthType;
    }
    set {
      CellAuthType=(WwanCspAuthTypes)value;
    }
  }

  private WwanCspAuthTypes _cellAuthType;
  public WwanCspAuthTypes CellAuthType {
    get {
      return _cellAuthType;
    }
    set {
      if (_cellAuthType!=value) {
        _cellAuthType=value;
        Modified=true;
        NotifyPropertyChanged("CellAuthType");
        NotifyPropertyChanged("CellAuthTypeIndex");
      }
    }
  }

  private bool? _wifiInterfaceSpecific;
  /// <summary>
  /// The constructor does not set this field, so it starts as null.
  /// </summary>
  public bool? WifiInterfaceSpecific {
    get {
      return _wifiInterfaceSpecific;
    }
    set {
      if (_wifiInterfaceSpecific!=value) {
        _wifiInterfaceSpecific=value;
        Modified=true;
        NotifyPropertyChanged("WifiInterfaceSpecific");
      }
    }
  }

  private string _wifiProfileXml;
  /// <summary>
  /// Unlike the other settings, changing the profile XML raises its notification but does not set
  /// Modified.
  /// </summary>
  public string WifiProfileXml {
    get {
      return _wifiProfileXml;
    }
    set {
      if (_wifiProfileXml!=value) {
        _wifiProfileXml=value;
        NotifyPropertyChanged("WifiProfileXml");
      }
    }
  }

  private ProxyList _proxiesList;
  public ProxyList ProxiesList {
    get {
      return _proxiesList;
    }
    set {
      // Replacing the whole list sets Modified; changes made through AddProxy or RemoveProxy do
      // not.
      if (_proxiesList!=value) {
        _proxiesList=value;
        Modified=true;
        NotifyPropertyChanged("ProxiesList");
      }
    }
  }

  /// <summary>
  /// Visible only while ProxiesList holds zero proxies; it is re-notified by AddProxy and
  /// RemoveProxy.
  /// </summary>
  public Visibility NoProxiesTextVisibility {
    get {
      return (this.ProxiesList.Count==0)?
       Visibility.Visible
       :
       Visibility.Collapsed;
    }
  }

  /// <summary>
  /// Removes a proxy only if the list holds it, so removing an absent proxy raises nothing. It
  /// notifies NoProxiesTextVisibility as well, so the empty-list text appears when the last proxy
  /// goes.
  /// </summary>
  internal void RemoveProxy(Proxy proxy) {
    if (_proxiesList.Contains(proxy)) {
      _proxiesList.Remove(proxy);
      NotifyPropertyChanged("ProxiesList");
      NotifyPropertyChanged("NoProxiesTextVisibility");
    }
  }

  /// <summary>
  /// Ignores a proxy the list already contains, so the same proxy cannot appear twice; a real add
  /// notifies both the list and the empty-text visibility.
  /// </summary>
  internal void AddProxy(Proxy proxy) {
    if (!_proxiesList.Contains(proxy)) {
      _proxiesList.Add(proxy);
      NotifyPropertyChanged("ProxiesList");
      NotifyPropertyChanged("NoProxiesTextVisibility");
    }
  }

  /// <summary>
  /// Each read builds a new array from the enum through GenericUtils; nothing is cached, so the
  /// callers get a fresh array every time.
  /// </summary>
  public static string[] ConnectionTypesList {
    get {
      return GenericUtils.GetEnumAsStringArray<ConnMgrConnectionType>(true);
    }
  }

  public static string[] ConnectBehaviorsList {
    get {
      return GenericUtils.GetEnumAsStringArray<ConnMgrConnectBehavior>(true);
    }
  }

  public static string[] ReconnectAlgsList {
    get {
      return GenericUtils.GetEnumAsStringArray<ConnMgrReconnectAlgorithms>(true);
    }
  }

  public static string[] CellNetworkProtocolsList {
    get {
      return GenericUtils.GetEnumAsStringArray<WwanCspNetworkProtocols>(true);
    }
  }

  public static string[] CellAuthTypesList {
    get {
      return GenericUtils.GetEnumAsStringArray<WwanCspAuthTypes>(true);
    }
  }

  // the clone edits copies of the proxies, so that a clone dropped on cancel leaves them as they were
  public override ConnMgrConnection Clone() {
    ConnMgrConnection copy=base.Clone();
    // A fresh list means adding or removing proxies on the copy leaves the original's list
    // membership untouched.
    ProxyList proxies=new ProxyList();
    foreach (Proxy proxy in _proxiesList) {
      proxies.Add(proxy.Clone());
    }
    // Assigning through the setter means that, when the new list compares unequal to the copy's
    // current one, the copy is marked Modified and raises ProxiesList.
    copy.ProxiesList=proxies;
    return copy;
  }

  /// <summary>
  /// The empty body accepts any argument, null included, without throwing.
  /// </summary>
  public override void ValidateChanges(ConnMgrConnection obj) {
    // nothing to validate
  }
}
}
