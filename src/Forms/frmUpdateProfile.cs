namespace Render
{
    public class frmUpdateProfile : Form
    {
        public frmUpdateProfile(List<string> ids)
        {
            throw new NotImplementedException();
        }
    }
}
