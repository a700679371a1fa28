/*
 * Checks that opening Main loads its saved settings and file lists. It rewrites two values in
 * config.xml in the program folder, opens the window, and reads controls by field name to compare
 * the tab count, the first tab's text, combo box items and the two rewritten values. The original
 * text is written back in finally, so later tests see the file unchanged even when an assertion
 * fails.
 */
using System.Xml.Linq;

namespace Render.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainLoadsItsFilesAndShowsTheNineTabs()
        {
            string config = Path.Combine(Ui.AppFolder, "config.xml");
            // The raw text is kept, not the parsed tree, so the restore in finally writes back
            // exactly what was read.
            string saved = File.ReadAllText(config);
            var root = XElement.Parse(saved);
            // SetElementValue creates the child element when it is missing, so Main_Load finds
            // both values whatever the file held before.
            root.SetElementValue("txtPortGPM", "19995");
            root.SetElementValue("numIgnoreRender", "12");
            root.Save(config);
            try
            {
                using (var main = Ui.Open())
                {
                    var tabs = Ui.Get<TabControl>(main, "tabControl1");
                    Assert.Equal(9, tabs.TabPages.Count);
                    Assert.Equal("Xuất video", tabs.TabPages[0].Text);
                    Assert.Contains("DejaVuSans.ttf", Ui.Get<ComboBox>(main, "cbbAdvanceTitleFont").Items.Cast<string>());
                    Assert.Contains("Default.xml", Ui.Get<ComboBox>(main, "cbbAdvanceConfig").Items.Cast<string>());
                    Assert.Contains("Default.xml", Ui.Get<ComboBox>(main, "cbbSelectConfig").Items.Cast<string>());
                    Assert.Equal("19995", Ui.Get<TextBox>(main, "txtPortGPM").Text);
                    Assert.Equal(12, Ui.Get<NumericUpDown>(main, "numIgnoreRender").Value);
                    Assert.Equal("idVideo", Ui.Get<DataGridView>(main, "dgvAutoRender").Columns["idVideo"].Name);
                }
            }
            finally
            {
                File.WriteAllText(config, saved);
            }
        }
    }
}
