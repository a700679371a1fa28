namespace Render
{
    public class frmCopyConfig : Form
    {
        public frmCopyConfig(string current)
        {
            throw new NotImplementedException();
        }
    }
}
