// Stand-in for the native helper component behind CellHelperCOM
// (Microsoft.zCellularHelper), which is not in this repository. On the phone it
// runs command lines privileged and reads the modem and the connection manager;
// here it works on the SimulatedPhone of the cellular API stand-in: StartProcess
// prints each command line, WwanQuery reports the modem's state line by
// line, CMQuerying the connection manager's connections for a query type, and
// GetConnections lists those connections.
namespace Microsoft.zCellularHelper
{
    using System;
    using System.Collections.Generic;
    using Microsoft.CellularAPI;

    public class CellHelper
    {
        private readonly SimulatedPhone _phone = SimulatedPhone.Current;

        public void StartProcess(string commandLine)
        {
            Console.WriteLine(commandLine);
        }

        public void WwanQuery(IProgressReport report, int context)
        {
            report.WwanAddToBox("Power state: " + _phone.PowerState, context);
            report.WwanAddToBox("Airplane mode: " + _phone.AirplaneModeState, context);
            if (_phone.Can == null || _phone.Registration == null)
            {
                report.WwanAddToBox("Not registered", context);
            }
            else
            {
                report.WwanAddToBox("Operator: " + new string(_phone.Registration.OperatorName.wszLongName), context);
                report.WwanAddToBox("System type: " + _phone.Registration.SystemType, context);
                report.WwanAddToBox("Signal bars: " + _phone.SignalBars, context);
                report.WwanAddToBox("Network time: " + _phone.NetworkTime, context);
            }
            report.WwanQueryEnable();
        }

        /// <summary>
        /// queryType: 0 configuration, 1 state, 2 roaming, 3 all.
        /// </summary>
        public void CMQuerying(IProgressReport report, int context, int queryType)
        {
            foreach (SimulatedConnection connection in _phone.Connections)
            {
                if (queryType == 0 || queryType == 3)
                    report.CMAddToBox(connection.Name + ": type " + connection.Type + ", " + connection.Description, context);
                if (queryType == 1 || queryType == 3)
                    report.CMAddToBox(connection.Name + ": " + (connection.Connected ? "connected" : "disconnected"), context);
                if (queryType == 2 || queryType == 3)
                    report.CMAddToBox(connection.Name + ": " + (connection.Roaming ? "roaming" : "home"), context);
            }
        }

        public IList<SimulatedConnection> GetConnections()
        {
            return _phone.Connections;
        }
    }
}
