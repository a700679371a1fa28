// Tab "Tải lên tự động": updating the tool through the appcast.
using AutoUpdaterDotNET;

namespace Render
{
    public partial class Main : Form
    {
        private void btnUpdateTool_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            throw new NotImplementedException();
        }
    }
}
