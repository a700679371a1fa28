namespace Render
{
    public class frmAddProfile : Form
    {
        public frmAddProfile()
        {
            throw new NotImplementedException();
        }
    }
}
