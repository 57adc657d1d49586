// Stand-in for Microsoft.CellularAPI, the phone's cellular API, which is not in
// this repository: a simulated phone with one modem and its can (the radio's
// connection to the network). Only the members that Modem and the pages call are
// here. The network side is played through SimulatedPhone (Register,
// SetSignalBars, SetNetworkTime, the connection manager's Connections); radio off
// or flight mode removes the can, radio on or flight mode off adds it back, and a
// listener that registers with the can is told the network's state at once.
namespace Microsoft.CellularAPI
{
    using System;
    using System.Collections.Generic;

    public enum RILSYSTEMTYPE
    {
        RIL_SYSTEMTYPE_GERAN,
        RIL_SYSTEMTYPE_UMTS,
        RIL_SYSTEMTYPE_LTE
    }

    public enum MODEMPOWERSTATE
    {
        MPS_NORMAL,
        MPS_DEEPSLEEP
    }

    public enum AIRPLANEMODESTATE
    {
        AMS_NORMAL,
        AMS_AIRPLANE
    }

    public struct RILSIGNALQUALITY
    {
        public int nNumSignalBars;
    }

    public struct _SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
    }

    public struct RILOPERATORNAMES
    {
        public char[] wszLongName;
    }

    public interface IRegistrationStatus
    {
        RILSYSTEMTYPE SystemType { get; }
        RILOPERATORNAMES OperatorName { get; }
    }

    public interface ICellularModemExistenceChange
    {
        void OnModemAdded(ICellularModem pModem);
        void OnModemExistenceDone();
        void OnModemRemoved(ICellularModem pModem);
    }

    public interface ICellularCanAvailabilityChange
    {
        void OnCanAdded(ICan pCan);
        void OnCanDone();
        void OnCanRemoved(ICan pCan);
    }

    public interface ICanRegistrationStateChange
    {
        void OnRegistrationStatusChanged(ref IRegistrationStatus status, uint cStatus);
    }

    public interface ISignalStrengthChange
    {
        void OnSignalQualityChanged(ref RILSIGNALQUALITY pSignalQualities, uint cSignalQualities, int context);
    }

    public interface INetworkTimeChange
    {
        void OnNetworkTimeChanged(ref _SYSTEMTIME pUTCSystemTime, uint dwTimeZoneOffsetMinutes, uint dwDaylightSavingsOffsetMinutes);
    }

    public interface ICellularModem
    {
        void RegisterForCanAvailabilityChanges(ICellularCanAvailabilityChange pCallback);
        void SetPowerState(MODEMPOWERSTATE state);
    }

    public interface ICan
    {
        void RegisterForRegistrationChanges(ICanRegistrationStateChange pCallback);
        void RegisterForSignalStrengthChanges(ISignalStrengthChange pCallback, int context);
        void RegisterForNetworkTime(INetworkTimeChange pCallback, int context);
    }

    /// <summary>
    /// The phone's cellular service: tells each listener of the phone's one modem.
    /// </summary>
    public class Cellular
    {
        private readonly SimulatedPhone _phone = SimulatedPhone.Current;

        public void RegisterForModemExistenceChanges(ICellularModemExistenceChange pCallback)
        {
            pCallback.OnModemAdded(_phone.Modem);
            pCallback.OnModemExistenceDone();
        }
    }

    /// <summary>
    /// The phone's flight mode switch.
    /// </summary>
    public class AirplaneMode
    {
        private readonly SimulatedPhone _phone = SimulatedPhone.Current;

        public void SetAirplaneModeState(AIRPLANEMODESTATE state)
        {
            _phone.AirplaneModeState = state;
            _phone.UpdateCan();
        }
    }

    /// <summary>
    /// A connection of the phone's connection manager, by the manager's type number
    /// (in the order of zCellular's ConnMgrConnectionType).
    /// </summary>
    public class SimulatedConnection
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int Type { get; set; }
        public bool Connected { get; set; }
        public bool Roaming { get; set; }
    }

    /// <summary>
    /// The simulated phone: its modem and can, the network it sees, its connections.
    /// The cellular objects and the helper that are created after Current is set use it.
    /// </summary>
    public class SimulatedPhone
    {
        public static SimulatedPhone Current = new SimulatedPhone();

        public readonly List<SimulatedConnection> Connections = new List<SimulatedConnection>();

        internal readonly SimulatedModem Modem;
        internal SimulatedCan Can;
        internal MODEMPOWERSTATE PowerState = MODEMPOWERSTATE.MPS_NORMAL;
        internal AIRPLANEMODESTATE AirplaneModeState = AIRPLANEMODESTATE.AMS_NORMAL;
        internal RegistrationStatus Registration;
        internal int? SignalBars;
        internal DateTime? NetworkTime;

        public SimulatedPhone()
        {
            Modem = new SimulatedModem(this);
            UpdateCan();
        }

        /// <summary>The network registers the phone on an operator.</summary>
        public void Register(string operatorName, RILSYSTEMTYPE systemType)
        {
            Registration = new RegistrationStatus(operatorName, systemType);
            if (Can != null)
                Can.ReportRegistration();
        }

        public void SetSignalBars(int bars)
        {
            SignalBars = bars;
            if (Can != null)
                Can.ReportSignalQuality();
        }

        /// <summary>The network sends its (UTC) time.</summary>
        public void SetNetworkTime(DateTime utc)
        {
            NetworkTime = utc;
            if (Can != null)
                Can.ReportNetworkTime();
        }

        /// <summary>The can is there while the radio is on and flight mode off.</summary>
        internal void UpdateCan()
        {
            bool on = PowerState == MODEMPOWERSTATE.MPS_NORMAL
                && AirplaneModeState == AIRPLANEMODESTATE.AMS_NORMAL;
            if (on && Can == null)
            {
                Can = new SimulatedCan(this);
                foreach (ICellularCanAvailabilityChange listener in Modem.Listeners.ToArray())
                    listener.OnCanAdded(Can);
            }
            else if (!on && Can != null)
            {
                SimulatedCan removed = Can;
                Can = null;
                foreach (ICellularCanAvailabilityChange listener in Modem.Listeners.ToArray())
                    listener.OnCanRemoved(removed);
            }
        }
    }

    internal class RegistrationStatus : IRegistrationStatus
    {
        public RegistrationStatus(string operatorName, RILSYSTEMTYPE systemType)
        {
            SystemType = systemType;
            OperatorName = new RILOPERATORNAMES { wszLongName = operatorName.ToCharArray() };
        }

        public RILSYSTEMTYPE SystemType { get; private set; }
        public RILOPERATORNAMES OperatorName { get; private set; }
    }

    internal class SimulatedModem : ICellularModem
    {
        private readonly SimulatedPhone _phone;
        internal readonly List<ICellularCanAvailabilityChange> Listeners = new List<ICellularCanAvailabilityChange>();

        public SimulatedModem(SimulatedPhone phone)
        {
            _phone = phone;
        }

        public void RegisterForCanAvailabilityChanges(ICellularCanAvailabilityChange pCallback)
        {
            Listeners.Add(pCallback);
            if (_phone.Can != null)
                pCallback.OnCanAdded(_phone.Can);
            pCallback.OnCanDone();
        }

        public void SetPowerState(MODEMPOWERSTATE state)
        {
            _phone.PowerState = state;
            _phone.UpdateCan();
        }
    }

    internal class SimulatedCan : ICan
    {
        private readonly SimulatedPhone _phone;
        private readonly List<ICanRegistrationStateChange> _registrationListeners = new List<ICanRegistrationStateChange>();
        private readonly List<ISignalStrengthChange> _signalListeners = new List<ISignalStrengthChange>();
        private readonly List<INetworkTimeChange> _timeListeners = new List<INetworkTimeChange>();

        public SimulatedCan(SimulatedPhone phone)
        {
            _phone = phone;
        }

        public void RegisterForRegistrationChanges(ICanRegistrationStateChange pCallback)
        {
            _registrationListeners.Add(pCallback);
            ReportRegistration();
        }

        public void RegisterForSignalStrengthChanges(ISignalStrengthChange pCallback, int context)
        {
            _signalListeners.Add(pCallback);
            ReportSignalQuality();
        }

        public void RegisterForNetworkTime(INetworkTimeChange pCallback, int context)
        {
            _timeListeners.Add(pCallback);
            ReportNetworkTime();
        }

        internal void ReportRegistration()
        {
            if (_phone.Registration == null)
                return;
            foreach (ICanRegistrationStateChange listener in _registrationListeners.ToArray())
            {
                IRegistrationStatus status = _phone.Registration;
                listener.OnRegistrationStatusChanged(ref status, 1);
            }
        }

        internal void ReportSignalQuality()
        {
            if (_phone.SignalBars == null)
                return;
            foreach (ISignalStrengthChange listener in _signalListeners.ToArray())
            {
                RILSIGNALQUALITY quality = new RILSIGNALQUALITY { nNumSignalBars = _phone.SignalBars.Value };
                listener.OnSignalQualityChanged(ref quality, 1, 0);
            }
        }

        internal void ReportNetworkTime()
        {
            if (_phone.NetworkTime == null)
                return;
            DateTime time = _phone.NetworkTime.Value;
            foreach (INetworkTimeChange listener in _timeListeners.ToArray())
            {
                _SYSTEMTIME systime = new _SYSTEMTIME
                {
                    wYear = (ushort)time.Year,
                    wMonth = (ushort)time.Month,
                    wDay = (ushort)time.Day,
                    wHour = (ushort)time.Hour,
                    wMinute = (ushort)time.Minute,
                    wSecond = (ushort)time.Second
                };
                listener.OnNetworkTimeChanged(ref systime, 0, 0);
            }
        }
    }
}
