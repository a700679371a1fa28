namespace Render
{
    public class frmRestoreConfig : Form
    {
        public frmRestoreConfig()
        {
            throw new NotImplementedException();
        }
    }
}
