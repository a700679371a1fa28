namespace Render
{
    public class frmBackupConfig : Form
    {
        public frmBackupConfig()
        {
            throw new NotImplementedException();
        }
    }
}
