/*
 * Turns the layered callback interfaces of the cellular API into a single .NET event for one
 * modem. Modem implements the modem existence callbacks. When a modem is added, it registers
 * itself for that modem's CAN availability changes. Each added CAN is in turn registered for
 * registration, signal strength and network time changes. Every callback wraps its data in a
 * ModemEventArgs tagged with a ModemEvent value and raises ModemEvent synchronously on the calling
 * thread. The _modem field holds the current modem between the added and removed callbacks.
 */
namespace zCellular
{
    using Microsoft.CellularAPI;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;

    public class ModemEventArgs : EventArgs
    {
        public enum ModemEvent
        {
            ModemAdded,
            ModemExistenceDone,
            ModemRemoved,

            CanAdded,
            CanDone,
            CanRemoved,

            RegistrationStatusChange,
            SignalQualityChanged,
            NetworkTimeChanged
        }

        public struct NetworkTimeChangedParams
        {
            public _SYSTEMTIME pUTCSystemTime;           // [in] The new UTC system time
            public uint TimeZoneOffsetMinutes;        // [in] The current time zone offset
            public uint DaylightSavingsOffsetMinutes; // [in] The current offset required to take into account daylight saving time
        };

        /// <summary>
        /// Holds the single payload for every event kind. It is null for CanDone, and for
        /// ModemExistenceDone when no modem has been added.
        /// </summary>
        private object _eventData = null;

        public ModemEvent EventType { get; private set; }
        /// <summary>
        /// Each accessor casts the same payload, so only the one that matches EventType is
        /// meaningful: ModemCOM for the modem events, CanCOM for the CAN events, and
        /// RegistrationStatus, SignalStrength or NetworkTime for the rest. A mismatched accessor
        /// throws when a payload is present.
        /// </summary>
        public ICellularModem ModemCOM { get { return (ICellularModem)_eventData; } }
        public ICan CanCOM { get { return (ICan)_eventData; } }
        public IRegistrationStatus[] RegistrationStatus { get { return (IRegistrationStatus[])_eventData; } }
        public RILSIGNALQUALITY[] SignalStrength { get { return (RILSIGNALQUALITY[])_eventData; } }
        /// <summary>
        /// Unboxes the struct stored by the network-time constructor, so each caller gets its own
        /// copy.
        /// </summary>
        public NetworkTimeChangedParams NetworkTime { get { return (NetworkTimeChangedParams)_eventData; } }

        public ModemEventArgs(ModemEvent type)
        {
            this.EventType = type;
        }

        public ModemEventArgs(ModemEvent type, ICellularModem cellModem)
        {
            this.EventType = type;
            this._eventData = cellModem;
        }

        public ModemEventArgs(ModemEvent type, ICan can)
        {
            this.EventType = type;
            this._eventData = can;
        }

        public ModemEventArgs(ModemEvent type, IRegistrationStatus[] status)
        {
            this.EventType = type;
            this._eventData = status;
        }

        public ModemEventArgs(ModemEvent type, RILSIGNALQUALITY[] signal)
        {
            this.EventType = type;
            this._eventData = signal;
        }

        public ModemEventArgs(ModemEvent type, _SYSTEMTIME pUTCSystemTime, uint dwTimeZoneOffsetMinutes, uint dwDaylightSavingsOffsetMinutes)
        {
            this.EventType = type;
            // Every field of this local struct is set below before it is stored, which C# requires
            // before a struct local can be boxed into _eventData.
            NetworkTimeChangedParams networkTimeChanged;

            networkTimeChanged.DaylightSavingsOffsetMinutes = dwDaylightSavingsOffsetMinutes;
            networkTimeChanged.pUTCSystemTime = pUTCSystemTime;
            networkTimeChanged.TimeZoneOffsetMinutes = dwTimeZoneOffsetMinutes;

            this._eventData = networkTimeChanged;
        }
    }

    /// <summary>
    /// Provides a wrapper over the underlying wp7 cellular APIs
    /// The wp7 cellular apis, while reasonably comprehensive, are also somewhat round-about with multiple layers
    /// of interfaces to support status changes.  This object represents a single modem and simplifies the programming
    /// model dealing with this single modem.  It fires a .net event to broadcast the status changes that interest 
    /// consumers of this object.
    /// </summary>
    public class Modem : ICellularModemExistenceChange, ICellularCanAvailabilityChange,
        ICanRegistrationStateChange, ISignalStrengthChange, INetworkTimeChange
    {
        /// <summary>
        /// Set on ModemAdded and cleared on ModemRemoved; it is null before any modem is added.
        /// </summary>
        private ICellularModem _modem;

        /// <summary>
        /// Gets the handle to the modem COM object.  This can be used to insure that callbacks are bound to the
        /// correct modem object
        /// </summary>
        public ICellularModem ModemCOM { get { return _modem; } }

        public event EventHandler<ModemEventArgs> ModemEvent;

        /// <summary>
        /// Does nothing when there are no subscribers. Handlers run synchronously inside the API
        /// callback.
        /// </summary>
        private void FireModemEvent(ModemEventArgs args)
        {
            if (ModemEvent != null)
                ModemEvent(this, args);
        }

        public void OnModemAdded(ICellularModem pModem)
        {
            if (pModem == null)
                return;
            // If this registration throws, _modem stays unchanged and no ModemAdded event is
            // raised.
            pModem.RegisterForCanAvailabilityChanges(this);
            _modem = pModem;

            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.ModemAdded, pModem));
        }

        public void OnModemExistenceDone()
        {
            Debug.WriteLine("Received OnModemExistenceDone callback");
            // Carries _modem, which is null if no OnModemAdded with a non-null modem came first.
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.ModemExistenceDone, _modem));
        }

        public void OnModemRemoved(ICellularModem pModem)
        {
            // Checked only in debug builds; in release builds, any removal clears _modem.
            Debug.Assert(pModem == _modem);
            _modem = null;
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.ModemRemoved, pModem));
        }

        public void OnCanAdded(ICan pCan)
        {
            if (pCan == null)
                return;

            // Each registration has its own try block, so a failure in one still lets the others
            // run. Failures are shown in a message box, and CanAdded is raised regardless.
            try
            {
                pCan.RegisterForRegistrationChanges(this);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Exception occurred registering for registration changes.  Message:\r\n" + ex.Message);
            }

            try
            {
                pCan.RegisterForSignalStrengthChanges(this, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred registering for signal strength changes.  Message:\r\n" + ex.Message);
            }

            try
            {
                pCan.RegisterForNetworkTime(this, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred registering for network time changes.  Message:\r\n" + ex.Message);
            }

            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.CanAdded, pCan));
        }

        public void OnCanDone()
        {
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.CanDone));
        }

        public void OnCanRemoved(ICan pCan)
        {
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.CanRemoved, pCan));
        }

        public void OnNetworkTimeChanged(ref _SYSTEMTIME pUTCSystemTime, uint dwTimeZoneOffsetMinutes, uint dwDaylightSavingsOffsetMinutes)
        {
            // The ref time struct is copied by value into the event args, so subscribers never
            // hold the caller's storage.
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.NetworkTimeChanged,
                pUTCSystemTime, dwTimeZoneOffsetMinutes, dwDaylightSavingsOffsetMinutes));
        }

        public void OnRegistrationStatusChanged(ref IRegistrationStatus status, uint cStatus)
        {
            // Only the single status passed by ref goes into the array. cStatus is not read, so
            // the array always holds exactly one entry.
            List<IRegistrationStatus> stats = new List<IRegistrationStatus>();
            stats.Add(status);
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.RegistrationStatusChange,
                stats.ToArray()));
        }

        public void OnSignalQualityChanged(ref RILSIGNALQUALITY pSignalQualities, uint cSignalQualities, int context)
        {
            // As with registration status, only pSignalQualities is wrapped in a one-element
            // array; cSignalQualities and context are not read.
            List<RILSIGNALQUALITY> signalQualities = new List<RILSIGNALQUALITY>();
            signalQualities.Add(pSignalQualities);
            FireModemEvent(new ModemEventArgs(ModemEventArgs.ModemEvent.SignalQualityChanged,
                signalQualities.ToArray()));
        }
    }
}
