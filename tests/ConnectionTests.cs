/*
 * Checks how ConnMgrConnection and ConnMgrConnectionsList behave. The list is built from the
 * simulated phone's connections. Edits to a clone leave the original and its proxies untouched
 * until Assign copies them back. The same proxy instance is added only once. Picker string arrays
 * follow enum value order. The connection type and connect behavior pick which panels are visible.
 * Only the first fact replaces SimulatedPhone.Current, which the helper reads when it is
 * constructed.
 */
using System.Linq;
using System.Windows;
using Microsoft.CellularAPI;
using Microsoft.zCellularHelper;
using Xunit;
using zCellular;

public class ConnectionTests
{
    [Fact]
    public void ConnectionsList_HoldsTheConnectionManagersConnections()
    {
        // The shared phone must be replaced before NativeInstance is built, because CellHelper
        // takes SimulatedPhone.Current in its field initializer.
        var phone = SimulatedPhone.Current = new SimulatedPhone();
        // Type holds the enum's int value, and the list maps it to a radio type name, here WiFi
        // and Cell.
        phone.Connections.Add(new SimulatedConnection { Name = "Home", Type = (int)ConnMgrConnectionType.WiFi });
        phone.Connections.Add(new SimulatedConnection { Name = "Internet", Type = (int)ConnMgrConnectionType.CellGsmPacketType });

        // as ConnMgrPivotPage builds it
        var list = new ConnMgrConnectionsList(new NativeInstance().CellHelperCOM);
        Assert.Equal(new[] { "Home", "Internet" }, list.Select(c => c.ConnectionName));
        Assert.Equal(new[] { "WiFi", "Cell" }, list.Select(c => c.ConnectionRadioType));
        // Freshly listed connections are expected to start unmodified.
        Assert.All(list, c => Assert.False(c.Modified));
    }

    [Fact]
    public void Editing_CloneChangedAndAssignedBackLands_DroppedCloneLeavesOriginalAndItsProxies()
    {
        // as ConnectionDetailsPivotPage edits App.CurrentConnection
        var connection = new ConnMgrConnection { ConnectionName = "Internet" };
        connection.AddProxy(new Proxy { Name = "kept" });
        // Resets the flag so the later check shows that editing a clone never marks the original
        // as modified.
        connection.Modified = false;

        var dropped = connection.Clone();
        dropped.ConnectionName = "Dropped";
        dropped.ReconnectAttempts = 9;
        // as ProxyDetailsPage adds to and updates the proxies of the clone
        dropped.AddProxy(new Proxy { Name = "dropped" });
        // The original still lists only "kept" afterwards, so the clone holds its own copies of
        // the proxies rather than shared instances.
        dropped.ProxiesList[0].Assign(new Proxy { Name = "renamed" });
        Assert.Equal("Internet", connection.ConnectionName);
        Assert.Equal(0, connection.ReconnectAttempts);
        Assert.Equal(new[] { "kept" }, connection.ProxiesList.Select(p => p.Name));
        Assert.False(connection.Modified);

        var model = connection.Clone();
        model.ConnectionName = "MMS";
        // The behavior is set by its int index and read back as the enum through ConnectBehavior.
        model.ConnectBehaviorIndex = (int)ConnMgrConnectBehavior.AlwaysConnected;
        model.AddProxy(new Proxy { Name = "added" });
        Assert.True(model.Modified);
        // Assign is what keeps an edit: it copies the clone's name, behavior and proxy list into
        // the original object.
        connection.Assign(model);
        Assert.Equal("MMS", connection.ConnectionName);
        Assert.Equal(ConnMgrConnectBehavior.AlwaysConnected, connection.ConnectBehavior);
        // The original's proxy stays first and the added one follows, in insertion order.
        Assert.Equal(new[] { "kept", "added" }, connection.ProxiesList.Select(p => p.Name));
    }

    [Fact]
    public void Proxies_AddedRenamedThroughCloneAndAssign_Removed()
    {
        // as ProxyDetailsPage adds, updates and deletes a proxy of App.CurrentProxyConnection
        var connection = new ConnMgrConnection();
        var proxy = new Proxy { Name = "first" };
        connection.AddProxy(proxy);
        // Adding the same instance a second time leaves a single entry.
        connection.AddProxy(proxy);
        Assert.Single(connection.ProxiesList);
        // The no-proxies text is Collapsed while the list has entries and Visible again once it is
        // empty.
        Assert.Equal(Visibility.Collapsed, connection.NoProxiesTextVisibility);

        var model = proxy.Clone();
        model.Name = "renamed";
        Assert.Equal("first", proxy.Name);
        // The list holds this very instance, so assigning into it shows up through ProxiesList.
        proxy.Assign(model);
        Assert.Equal("renamed", connection.ProxiesList[0].Name);

        connection.RemoveProxy(proxy);
        Assert.Empty(connection.ProxiesList);
        Assert.Equal(Visibility.Visible, connection.NoProxiesTextVisibility);
    }

    [Fact]
    public void PickerLists_AreTheDescriptionsInValueOrder_OrTheNames()
    {
        // Entries come in enum value order with their description texts, so AlwaysConnected
        // appears as "Always Connected".
        Assert.Equal(new[] { "Default", "Always Connected", "On Demand" }, ConnMgrConnection.ConnectBehaviorsList);
        Assert.Equal("Cellular - 3GPP", ConnMgrConnection.ConnectionTypesList[(int)ConnMgrConnectionType.CellGsmPacketType]);
        Assert.Equal("Exponential Randomized Backoff", ConnMgrConnection.ReconnectAlgsList[(int)ConnMgrReconnectAlgorithms.ExpRandBackoff]);
        // Passing false gives the plain enum names instead of descriptions.
        Assert.Equal(new[] { "IPv4", "IPv6", "IPAll" }, GenericUtils.GetEnumAsStringArray<WwanCspNetworkProtocols>(false));
    }

    [Fact]
    public void TypeAndConnectBehavior_ChooseTheShownPanels()
    {
        // A WiFi hotspot counts as the WiFi radio type and shows the WiFi panel.
        var connection = new ConnMgrConnection { ConnectionType = ConnMgrConnectionType.WiFiHotspot };
        Assert.Equal("WiFi", connection.ConnectionRadioType);
        Assert.Equal(Visibility.Visible, connection.WifiSpecificPanelVisibility);
        Assert.Equal(Visibility.Collapsed, connection.CellSpecificPanelVisibility);

        // Setting the index by the enum's int value acts like setting ConnectionType.
        connection.ConnectionTypeIndex = (int)ConnMgrConnectionType.CellLteEhrpdPacketType;
        Assert.Equal("Cell", connection.ConnectionRadioType);
        Assert.Equal("cell specific", connection.TypeSpecificHeader);

        // The default behavior shows the idle timeout panel, and AlwaysConnected swaps it for the
        // reconnect algorithm panel.
        Assert.Equal(Visibility.Visible, connection.IdleTimeoutPanelVisibility);
        Assert.Equal(Visibility.Collapsed, connection.ReconnectAlgPanelVisibility);
        connection.ConnectBehavior = ConnMgrConnectBehavior.AlwaysConnected;
        Assert.Equal(Visibility.Collapsed, connection.IdleTimeoutPanelVisibility);
        Assert.Equal(Visibility.Visible, connection.ReconnectAlgPanelVisibility);
    }
}
