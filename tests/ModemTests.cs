/*
 * Drives the simulated phone's network side and checks the events a Modem raises through
 * ModemEvent. Each test instance creates a fresh SimulatedPhone as Current before NativeInstance,
 * so the cellular objects work on it. The constructor then registers the modem with CellularCOM,
 * which hands it the phone's one modem. Parallel runs are turned off because Current is a single
 * static field shared by every test. Raised events collect in a list that TakeEventTypes reads and
 * empties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.CellularAPI;
using Xunit;
using zCellular;

// The simulated phone is one for all the objects that are created after it
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ModemTests
{
    /// <summary>
    /// Field initializers run in declaration order, so the phone is Current before native and its
    /// cellular objects are created.
    /// </summary>
    private readonly SimulatedPhone phone = SimulatedPhone.Current = new SimulatedPhone();
    private readonly NativeInstance native = new NativeInstance();
    private readonly List<ModemEventArgs> events = new List<ModemEventArgs>();
    private readonly Modem modem = new Modem();

    public ModemTests()
    {
        // as CellularPivotPage registers its modem
        modem.ModemEvent += (sender, e) => events.Add(e);
        // The stub calls OnModemAdded and OnModemExistenceDone synchronously, so the modem is set
        // up before any test body runs.
        native.CellularCOM.RegisterForModemExistenceChanges(modem);
    }

    // the operator name as CellularPivotPage reads it
    private static string OperatorName(IRegistrationStatus status)
    {
        // Buffer.ByteLength counts two bytes per char, so the five chars of "Alpha" give 10 bytes,
        // which decode back to "Alpha" as UTF-16.
        byte[] lnew = new byte[Buffer.ByteLength(status.OperatorName.wszLongName)];
        Buffer.BlockCopy(status.OperatorName.wszLongName, 0, lnew, 0, lnew.Length);
        return Encoding.Unicode.GetString(lnew, 0, lnew.Length);
    }

    private List<ModemEventArgs.ModemEvent> TakeEventTypes()
    {
        var types = events.Select(e => e.EventType).ToList();
        events.Clear();
        return types;
    }

    [Fact]
    public void Status_ReportsOperatorSystemTypeSignalBarsAndNetworkTime()
    {
        // The fresh phone had no registration, bars or time, so registering reported nothing. Each
        // call here then reports once: two registration events, one signal event and one time
        // event.
        phone.Register("Alpha", RILSYSTEMTYPE.RIL_SYSTEMTYPE_GERAN);
        phone.SetSignalBars(4);
        phone.SetNetworkTime(new DateTime(2026, 12, 10, 23, 5, 30));
        phone.Register("Beta", RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE);

        var registrations = events.Where(e => e.EventType == ModemEventArgs.ModemEvent.RegistrationStatusChange)
            .Select(e => e.RegistrationStatus[0]).ToList();
        Assert.Equal(new[] { "Alpha", "Beta" }, registrations.Select(OperatorName));
        Assert.Equal(new[] { RILSYSTEMTYPE.RIL_SYSTEMTYPE_GERAN, RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE },
            registrations.Select(s => s.SystemType));

        var signal = Assert.Single(events, e => e.EventType == ModemEventArgs.ModemEvent.SignalQualityChanged);
        Assert.Equal(4, signal.SignalStrength[0].nNumSignalBars);

        // The UTC time passes through the _SYSTEMTIME fields and rebuilds to the same value, down
        // to the seconds.
        var time = Assert.Single(events, e => e.EventType == ModemEventArgs.ModemEvent.NetworkTimeChanged).NetworkTime.pUTCSystemTime;
        Assert.Equal(new DateTime(2026, 12, 10, 23, 5, 30),
            new DateTime(time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond));
    }

    // "off" removes the can, "on" brings it back with its registration
    private void AssertCanRemovedThenBack(Action off, Action on)
    {
        phone.Register("Alpha", RILSYSTEMTYPE.RIL_SYSTEMTYPE_UMTS);
        // Clears the registration event so that only the off and on events are counted.
        events.Clear();

        off();
        // Removing the can raises nothing but CanRemoved, and no status is reported.
        Assert.Equal(new[] { ModemEventArgs.ModemEvent.CanRemoved }, TakeEventTypes());

        on();
        // The new can reports the stored registration as soon as a listener registers with it, and
        // the expected order puts that event before CanAdded. No signal or time events occur
        // because neither was set.
        Assert.Equal("Alpha", OperatorName(events[0].RegistrationStatus[0]));
        Assert.Equal(new[] { ModemEventArgs.ModemEvent.RegistrationStatusChange, ModemEventArgs.ModemEvent.CanAdded },
            TakeEventTypes());
    }

    [Fact]
    public void RadioOffAndOn_RemovesTheCanThenBringsItBackWithItsRegistration()
    {
        // as CellularPivotPage's radio buttons
        AssertCanRemovedThenBack(
            () => modem.ModemCOM.SetPowerState(MODEMPOWERSTATE.MPS_DEEPSLEEP),
            () => modem.ModemCOM.SetPowerState(MODEMPOWERSTATE.MPS_NORMAL));
    }

    [Fact]
    public void FlightModeOnAndOff_RemovesTheCanThenBringsItBackWithItsRegistration()
    {
        // as CellularPivotPage's flight mode buttons
        AssertCanRemovedThenBack(
            () => native.AirplaneModeCOM.SetAirplaneModeState(AIRPLANEMODESTATE.AMS_AIRPLANE),
            () => native.AirplaneModeCOM.SetAirplaneModeState(AIRPLANEMODESTATE.AMS_NORMAL));
    }
}
