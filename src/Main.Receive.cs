// Tab "Nhận video mới": the receiver and upload server processes and their settings.
using System.Diagnostics;

namespace Render
{
    public partial class Main : Form
    {
        private void ExternalProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void ExternalProcess_Exited(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void LogMessage(string message)
        {
            throw new NotImplementedException();
        }

        private void btnStartUpload_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnSaveConfigSubcribe_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnSelectCountry_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
