namespace Microsoft.zCellularHelper
{
    /// <summary>
    /// The callbacks through which the native helper (CellHelperCOM) reports
    /// the progress and results of its queries to a page.
    /// </summary>
    public interface IProgressReport
    {
        /// <summary>
        /// Each call hands back the context the page passed with its query, as CellHelper does.
        /// </summary>
        void AdapterAddToBox(string message, int context);
        void CMAddToBox(string message, int context);
        void PingAdapName(string message, int context);
        void PingAddToBox(string message, int context);
        void PingLocalIPv4(string message, int context);
        void PingLocalIPv6(string message, int context);
        void PingReset(int context);
        void PingServerIP(string message, int context);
        void PingStatus(string message, int context);
        void ProgressReport(string commandLine, int context);
        void TaskComplete(string commandLine, int context);
        void WwanAddToBox(string message, int context);
        /// <summary>
        /// Takes no context; CellHelper calls it once, after the last WwanAddToBox line of a query.
        /// </summary>
        void WwanQueryEnable();
    }
}
