namespace zCellular
{
    using Microsoft.CellularAPI;
    using Microsoft.zCellularHelper;

    /// <summary>
    /// The native objects that the pages use, created once by App (App.NativeInstace).
    /// </summary>
    public class NativeInstance
    {
        public NativeInstance()
        {
            CellularCOM = new Cellular();
            AirplaneModeCOM = new AirplaneMode();
            CellHelperCOM = new CellHelper();
        }

        public Cellular CellularCOM { get; private set; }
        public AirplaneMode AirplaneModeCOM { get; private set; }
        public CellHelper CellHelperCOM { get; private set; }
    }
}
