// Tab "Quản lí tệp": the file buttons that work on the codes of richInputManager.

namespace Render
{
    public partial class Main : Form
    {
        private void button11_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnBackupFiles_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnNormalFiles_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnDeleteFilesNotRender_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnCountFilesRender_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnCountFilesTotal_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
    }
}
