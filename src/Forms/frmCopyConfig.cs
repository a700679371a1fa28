/*
 * Lists every preset XML in AdvanceConfig/ except the current one. On Copy it writes a copy of the
 * current preset over each checked file, keeping only that file's own txtAdvanceInput value. Files
 * are rewritten one by one, so an error partway leaves the earlier ones already changed; the error
 * is shown and the dialog stays open.
 */
using System.Xml.Linq;

namespace Render
{
    /// <summary>
    /// Copies the current advance preset onto the presets checked in the list; each keeps its own
    /// input folder (txtAdvanceInput), so only the render settings are copied.
    /// </summary>
    public class frmCopyConfig : Form
    {
        private readonly string folder = Path.Combine(Application.StartupPath, "AdvanceConfig");
        /// <summary>
        /// A file name with its .xml extension, matched against Path.GetFileName when filling the
        /// list and combined with folder when loading.
        /// </summary>
        private readonly string current;
        protected readonly CheckedListBox listConfigs = new CheckedListBox { Location = new Point(12, 32), Size = new Size(260, 160), CheckOnClick = true };

        public frmCopyConfig(string current)
        {
            this.current = current;
            Text = "Sao chép cấu hình";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(284, 236);
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                if (Path.GetFileName(file) != current)
                {
                    listConfigs.Items.Add(Path.GetFileName(file));
                }
            }
            var btnCopy = new Button { Text = "Sao chép", Location = new Point(116, 200) };
            var btnCancel = new Button { Text = "Huỷ", Location = new Point(197, 200), DialogResult = DialogResult.Cancel };
            btnCopy.Click += btnCopy_Click;
            Controls.AddRange(new Control[] { new Label { Text = "Chép " + current + " sang:", Location = new Point(12, 10), AutoSize = true }, listConfigs, btnCopy, btnCancel });
            CancelButton = btnCancel;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                XElement source = XElement.Load(Path.Combine(folder, current));
                foreach (string name in listConfigs.CheckedItems)
                {
                    string path = Path.Combine(folder, name);
                    // The XElement copy constructor builds a fresh tree for each target, so one
                    // target's input folder does not carry into the next.
                    XElement copy = new XElement(source);
                    // The target is read before it is overwritten. When it has no txtAdvanceInput
                    // child, the copied element is emptied rather than left with the source's
                    // folder.
                    copy.SetElementValue("txtAdvanceInput", XElement.Load(path).Element("txtAdvanceInput")?.Value ?? "");
                    copy.Save(path);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
