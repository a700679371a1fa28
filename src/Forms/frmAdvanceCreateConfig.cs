namespace Render
{
    public class frmAdvanceCreateConfig : Form
    {
        public string ConfigName { get; private set; }

        public frmAdvanceCreateConfig(string current)
        {
            throw new NotImplementedException();
        }
    }
}
