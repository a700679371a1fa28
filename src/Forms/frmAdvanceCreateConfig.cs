namespace Render
{
    /// <summary>
    /// frmCreateConfig for the advance tab's presets in AdvanceConfig/.
    /// </summary>
    public class frmAdvanceCreateConfig : frmCreateConfig
    {
        public frmAdvanceCreateConfig(string current) : base("AdvanceConfig", current)
        {
        }
    }
}
