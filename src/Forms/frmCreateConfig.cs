namespace Render
{
    public class frmCreateConfig : Form
    {
        public string ConfigName { get; private set; }

        public frmCreateConfig(string current)
        {
            throw new NotImplementedException();
        }
    }
}
