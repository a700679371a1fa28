/*
 * Saves the form's settings to flat XML files and restores some of them. Each Save method builds a
 * Root element with one child per control, named after that control. A child holds the control's
 * text, its numeric value as a string, a colour string from HelperCommon, or "1"/"0" for a
 * checkbox. The file goes under Application.StartupPath or, for prompts, under the chosen AI video
 * folder. The two Load methods read the same element names back, so a save and its matching load
 * must agree on names, folder and file name. Only the save methods catch exceptions and report
 * them in a message box.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using Render.Libs;
using OpenQA.Selenium;
namespace Render
{
    public partial class Main : Form
    {

        /// <summary>
        /// Writes the general settings to config.xml in the startup folder and replaces any
        /// existing file. Numeric controls are written through decimal ToString, so their text
        /// follows the current culture's number format, and any reader must parse them under the
        /// same culture.
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                // Rich text boxes are stored as the element's text content, so multi-line lists
                // such as richSubcribes or richFeed stay in one element. XElement escapes
                // characters like angle brackets in them.
                XElement config = new XElement("Root",
                new XElement("txtNgrok", txtNgrok.Text),
                new XElement("txtTelegram", txtTelegram.Text),
                new XElement("txtIdChat", txtIdChat.Text),
                new XElement("txtPort", txtPort.Text),
                new XElement("txtGpmLogin", txtGpmLogin.Text),
                new XElement("txtProxy", txtProxy.Text),
                new XElement("txtPortGPM", txtPortGPM.Text),
                new XElement("txtIpPhone", txtIpPhone.Text),
                new XElement("txtDurationSplit", txtDurationSplit.Text),
                new XElement("txtPathExpress", txtPathExpress.Text),
                new XElement("txtLocation", txtLocation.Text),
                new XElement("txtFolderVideoAi", txtFolderVideoAi.Text),
                new XElement("txtPathFolderAutoRender", txtPathFolderAutoRender.Text),
                new XElement("txtTimeLoop", txtTimeLoop.Text),
                new XElement("txtTimeDelay", txtTimeDelay.Text),
                new XElement("richSubcribes", richSubcribes.Text),
                new XElement("richVideoSplit", richVideoSplit.Text),
                new XElement("richVideoOut", richVideoOut.Text),
                new XElement("richPromt", richPromt.Text),
                new XElement("richListProfile", richListProfile.Text),
                new XElement("richHighlightAutoRender", richHighlightAutoRender.Text),
                new XElement("richProfileAutoRender", richProfileAutoRender.Text),
                new XElement("richFeed", richFeed.Text),
                new XElement("cbbTypeSplit", cbbTypeSplit.Text),
                new XElement("numRenew", numRenew.Value.ToString()),
                new XElement("numSplitAuto", numSplitAuto.Value.ToString()),
                new XElement("numCutForward", numCutForward.Value.ToString()),
                new XElement("numIgnore", numIgnore.Value.ToString()),
                new XElement("numIgnore", numIgnoreRender.Value.ToString()),
                new XElement("numCheck",numCheck.Value.ToString()),
                new XElement("numIgnoreRender", numIgnoreRender.Value.ToString()));
                // The file sits directly in the startup folder, not in a subfolder, so no
                // directory has to be created first.
                string folderApp = Application.StartupPath;
                config.Save(folderApp + @"\config.xml");
            }
            catch (Exception ex)
            {
                // The failure is shown and swallowed, so the caller carries on with no sign that
                // the file was not written.
                MessageBox.Show("Error save config.xml: " + ex.Message);
            }
        }
         /// <summary>
         /// Writes the subscription-watcher settings to their own file. Several element names match
         /// those in SaveConfig (txtTelegram, txtIdChat, richSubcribes, numRenew, numCheck,
         /// txtPort), but they are filled from different controls. For example, txtPort here holds
         /// numPortSubcribe's value. A reader must map each name according to which file it came
         /// from.
         /// </summary>
         public void SaveConfigSubcribe()
        {
            try
            {
                // timeCheck holds the raw text of txtTimeRange, and numRotationVpn is stored as a
                // culture-formatted number like the other numeric fields.
                XElement config = new XElement("Root",
                new XElement("apiYoutube", txtTokenYoutubeV3.Text),
                new XElement("txtTelegram", txtTele.Text),
                new XElement("txtIdChat", txtGroupTele.Text),
                new XElement("txtWebhookBaseUrl", txtWebhook.Text),
                new XElement("txtFolderExpress", txtFolderExpress.Text),
                new XElement("txtCountry", txtCountry.Text),
                new XElement("timeCheck", txtTimeRange.Text),
                new XElement("richSubcribes", richListSubcribe.Text),
                new XElement("numRenew", numRenewSubcribe.Value.ToString()),
                new XElement("numCheck", numCheckSubcribe.Value.ToString()),
                new XElement("txtPort", numPortSubcribe.Value.ToString()),
                new XElement("numRotationVpn", numRotationVpn.Value.ToString()));
                string folderApp = Application.StartupPath;
                // XElement.Save does not create folders, so the subcribe folder must already exist
                // under the startup folder. Otherwise the DirectoryNotFoundException ends up in
                // the catch below.
                config.Save(folderApp + @"\subcribe\config.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error save  subcribe/config.xml: " + ex.Message);
            }
        }
        /// <summary>
        /// Saves the AI prompt settings per channel, so each channel folder keeps its own copy. The
        /// same three values are also written to the general config.xml by SaveConfig.
        /// </summary>
        public void SavePrompt()
        {
            try
            {
                XElement config = new XElement("Root",
                new XElement("txtFolderVideoAi", txtFolderVideoAi.Text),
                new XElement("richPromt", richPromt.Text),
                new XElement("richListProfile", richListProfile.Text));
                // The path is built from two user-entered values. For example, "D:\Ai" and channel
                // "ChanA" give "D:\Ai\ChanA\Prompt\config.xml". The Prompt folder must already
                // exist. An empty channel name yields a doubled backslash in the path.
                config.Save(txtFolderVideoAi.Text + @"\" + cbbFolderChannel.Text + @"\Prompt\config.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error save config.xml: " + ex.Message);
            }
        }
        /// <summary>
        /// Saves the mobile transfer settings. txtLimitFiles is stored as text, not as a number, so
        /// whatever the user typed is kept unchanged.
        /// </summary>
        public void SaveConfigMobile()
        {
            try
            {
                XElement config = new XElement("Root",
                new XElement("txtFolderVideo", txtFolderVideo.Text),
                new XElement("txtFolderMobile", txtFolderMobile.Text),
                new XElement("txtNameMoveFolder", txtNameMoveFolder.Text),
                new XElement("txtLimitFiles", txtLimitFiles.Text));
                string folderApp = Application.StartupPath;
                // The file name config_mobile has no extension, and LoadConfigMobile reads exactly
                // this name back.
                config.Save(folderApp + @"\config_mobile");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save file.\nError: " + ex.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Saves a named render preset. nameConfig is used as the file name unchanged, including
        /// any extension the caller adds, and LoadConfigRender must receive the same string to find
        /// it.
        /// </summary>
        public void SaveConfigRender(string nameConfig)
        {
            try
            {
                // Colours pass through HelperCommon.ConvertHexColor here and back through
                // HelperCommon.ConvertColor on load, so those two must stay inverse. Checkboxes
                // are stored as "1" or "0", and the loader tests only for "1".
                XElement config = new XElement("Root",
                new XElement("richListVideo", richListVideo.Text),
                new XElement("txtInputRender", txtInputRender.Text),
                new XElement("txtOutputRender", txtOutputRender.Text),
                new XElement("txtSplit", txtSplit.Text),
                new XElement("txtTitle", txtTitle.Text),
                new XElement("txtPartName", txtPartName.Text),
                new XElement("txtCropVideo", txtCropVideo.Text),
                new XElement("txtScaleVideo", txtScaleVideo.Text),
                new XElement("panelFontColor", HelperCommon.ConvertHexColor(panelFontColor.BackColor)),
                new XElement("panelTitleBorderColor", HelperCommon.ConvertHexColor(panelTitleBorderColor.BackColor)),
                new XElement("panelPartFontColor", HelperCommon.ConvertHexColor(panelPartFontColor.BackColor)),
                new XElement("panelPartBorderColor", HelperCommon.ConvertHexColor(panelPartBorderColor.BackColor)),
                new XElement("panelPartBoxColor", HelperCommon.ConvertHexColor(panelPartBoxColor.BackColor)),
                new XElement("panelBackground", HelperCommon.ConvertHexColor(panelBackground.BackColor)),
                new XElement("numTitleSize", numTitleSize.Value.ToString()),
                new XElement("numTitleBorderw", numTitleBorderw.Value.ToString()),
                new XElement("numTitlePosition", numTitlePosition.Value.ToString()),
                new XElement("numTitleSpace", numTitleSpace.Value.ToString()),
                new XElement("numSplit", numSplit.Value.ToString()),
                new XElement("numPartSize", numPartSize.Value.ToString()),
                new XElement("numPartPosition", numPartPosition.Value.ToString()),
                new XElement("numPartBoderW", numPartBoderW.Value.ToString()),
                new XElement("numBoxW", numBoxW.Value.ToString()),
                new XElement("numSpeed", numSpeed.Value.ToString()),
                new XElement("numFps", numFps.Value.ToString()),
                new XElement("numValueSplit", numValueSplit.Value.ToString()),
                new XElement("numSleep", numSleep.Value.ToString()),
                new XElement("cbbTitleSelectFont", cbbTitleSelectFont.Text),
                new XElement("cbbPartFont", cbbPartFont.Text),
                new XElement("cbbActions", cbbActions.Text),
                new XElement("cbbSplit", cbbSplit.Text),
                new XElement("cbbSelectConfig", cbbSelectConfig.Text),
                new XElement("chkHideBox", chkHideBox.Checked ? "1" : "0"),
                new XElement("chkHidePart", chkHidePart.Checked ? "1" : "0"),
                new XElement("chkSendPhone", chkSendPhone.Checked ? "1" : "0")
                );
                string folderApp = Application.StartupPath;
                // The Config folder must already exist under the startup folder, because Save does
                // not create it.
                config.Save(folderApp + @"\Config\" + nameConfig);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save file.\nError: " + ex.Message, "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Saves the advanced render preset with the same encoding as SaveConfigRender: colours via
        /// ConvertHexColor, numbers via ToString, checkboxes as "1"/"0". It writes to a separate
        /// AdvanceConfig folder, so the same nameConfig can exist in both folders without clashing.
        /// </summary>
        public void SaveAdvanceConfigRender(string nameConfig)
        {
            try
            {
                XElement config = new XElement("Root",
                new XElement("txtAdvanceInput", txtAdvanceInput.Text),
                new XElement("txtAdvanceTitle", txtAdvanceTitle.Text),
                new XElement("txtAdvanceTL", txtAdvanceTL.Text),
                new XElement("txtAdvanceTR", txtAdvanceTR.Text),
                new XElement("txtAdvanceBL", txtAdvanceBL.Text),
                new XElement("txtAdvanceBR", txtAdvanceBR.Text),
                new XElement("txtAdvanceLogo", txtAdvanceLogo.Text),
                new XElement("txtAdvanceZoomRatio", txtAdvanceZoomRatio.Text),
                new XElement("txtAdvanceZoomPosition", txtAdvanceZoomPosition.Text),
                new XElement("txtAdvanceCrop", txtAdvanceCrop.Text),
                new XElement("txtVisibleLogo", txtVisibleLogo.Text),
                new XElement("txtMinMaxLogo", txtMinMaxLogo.Text),
                new XElement("txtAdvanceScale", txtAdvanceScale.Text),
                new XElement("panelAdvanceTitle", HelperCommon.ConvertHexColor(panelAdvanceTitle.BackColor)),
                new XElement("panelAdvanceBorderTitle", HelperCommon.ConvertHexColor(panelAdvanceBorderTitle.BackColor)),
                new XElement("panelColorLogo", HelperCommon.ConvertHexColor(panelColorLogo.BackColor)),
                new XElement("numAdvanceTitleSize", numAdvanceTitleSize.Value.ToString()),
                new XElement("numAdvanceTitleOutline", numAdvanceTitleOutline.Value.ToString()),
                new XElement("numAdvanceSpeed", numAdvanceSpeed.Value.ToString()),
                new XElement("numAdvanceZoomTime", numAdvanceZoomTime.Value.ToString()),
                new XElement("numAdvanceZoomTimeIn", numAdvanceZoomTimeIn.Value.ToString()),
                new XElement("numAdvanceThreads", numAdvanceThreads.Value.ToString()),
                new XElement("numSpacingTitle", numSpacingTitle.Value.ToString()),
                new XElement("numPositionTitle", numPositionTitle.Value.ToString()),
                new XElement("numTextSplitTitle", numTextSplitTitle.Value.ToString()),
                new XElement("numFontSizeLogo", numFontSizeLogo.Value.ToString()),
                new XElement("numCloneLogo", numCloneLogo.Value.ToString()),
                new XElement("numOpacityLogo", numOpacityLogo.Value.ToString()),
                new XElement("cbbAdvanceTitleFont", cbbAdvanceTitleFont.Text),
                new XElement("cbbAdvanceBackground", cbbAdvanceBackground.Text),
                new XElement("chkAdvancePerspective", chkAdvancePerspective.Checked ? "1" : "0"),
                new XElement("chkAdvanceZoom", chkAdvanceZoom.Checked ? "1" : "0")
                );
                string folderApp = Application.StartupPath;
                // AdvanceConfig must already exist under the startup folder. An existing preset
                // with the same name is overwritten.
                config.Save(folderApp + @"\AdvanceConfig\" + nameConfig);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save file.\nError: " + ex.Message, "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Restores a render preset written by SaveConfigRender. It fills text boxes, colours,
        /// numeric controls, checkboxes and combo boxes in that order. Missing elements fall back
        /// to fixed defaults, so presets saved before a field existed still load.
        /// </summary>
        public void LoadConfigRender(string nameConfig)
        {
            string folderApp = Application.StartupPath;
            string ConfigPath = Path.Combine(folderApp, "Config", nameConfig);
            // A missing preset shows a message and returns before any control is touched, so the
            // form keeps its current values.
            if (!File.Exists(ConfigPath)) { MessageBox.Show("Error load " + nameConfig); return; }
            // XElement.Load throws on a file that is not well-formed XML. There is no catch in
            // this method, so the exception reaches the caller.
            XElement config = XElement.Load(ConfigPath);
            // load setting
            richListVideo.Text = config.Element("richListVideo")?.Value ?? "";
            // Plain text fields default to empty when their element is absent.
            txtInputRender.Text = config.Element("txtInputRender")?.Value ?? "";
            txtOutputRender.Text = config.Element("txtOutputRender")?.Value ?? "";
            txtSplit.Text = config.Element("txtSplit")?.Value ?? "";
            txtTitle.Text = config.Element("txtTitle")?.Value ?? "";
            txtPartName.Text = config.Element("txtPartName")?.Value ?? "";
            // Crop and scale get non-empty defaults. For example, a preset without txtScaleVideo
            // loads as "1080:1080" rather than blank.
            txtCropVideo.Text = config.Element("txtCropVideo")?.Value ?? "50:100";
            txtScaleVideo.Text = config.Element("txtScaleVideo")?.Value ?? "1080:1080";

            // A missing colour element passes an empty string to ConvertColor, so the resulting
            // colour depends entirely on that helper.
            panelFontColor.BackColor = HelperCommon.ConvertColor(config.Element("panelFontColor")?.Value ?? "");
            panelTitleBorderColor.BackColor = HelperCommon.ConvertColor(config.Element("panelTitleBorderColor")?.Value ?? "");
            panelPartFontColor.BackColor = HelperCommon.ConvertColor(config.Element("panelPartFontColor")?.Value ?? "");
            panelPartBorderColor.BackColor = HelperCommon.ConvertColor(config.Element("panelPartBorderColor")?.Value ?? "");
            panelPartBoxColor.BackColor = HelperCommon.ConvertColor(config.Element("panelPartBoxColor")?.Value ?? "");
            panelBackground.BackColor = HelperCommon.ConvertColor(config.Element("panelBackground")?.Value ?? "");


            // Defaults apply only when the element is missing. Each parsed value must also lie
            // within the control's Minimum and Maximum, since assigning NumericUpDown.Value
            // outside that range throws ArgumentOutOfRangeException. For example,
            // numPartPosition's default of 1650 needs a Maximum of at least 1650.
            numTitleSize.Value = int.Parse(config.Element("numTitleSize")?.Value ?? "50");
            numTitleBorderw.Value = int.Parse(config.Element("numTitleBorderw")?.Value ?? "5");
            numTitlePosition.Value = int.Parse(config.Element("numTitlePosition")?.Value ?? "300");
            numTitleSpace.Value = int.Parse(config.Element("numTitleSpace")?.Value ?? "100");
            numSplit.Value = int.Parse(config.Element("numSplit")?.Value ?? "33");
            numPartSize.Value = int.Parse(config.Element("numPartSize")?.Value ?? "50");
            numPartPosition.Value = int.Parse(config.Element("numPartPosition")?.Value ?? "1650");
            numPartBoderW.Value = int.Parse(config.Element("numPartBoderW")?.Value ?? "5");
            numBoxW.Value = int.Parse(config.Element("numBoxW")?.Value ?? "20");
            // Speed uses decimal.Parse because it can be fractional. A value of 1.5 saved as "1.5"
            // parses back to 1.5 under the same culture, while the int.Parse calls around it
            // accept only whole numbers.
            numSpeed.Value = decimal.Parse(config.Element("numSpeed")?.Value ?? "1");
            // The fps default is 0, unlike the other numeric defaults, which are all positive.
            numFps.Value = int.Parse(config.Element("numFps")?.Value ?? "0");
            numValueSplit.Value = int.Parse(config.Element("numValueSplit")?.Value ?? "1");
            numSleep.Value = int.Parse(config.Element("numSleep")?.Value ?? "10");

            // The combo box and checkbox values are read into locals first and applied below, with
            // missing elements turned into empty strings.
            var cbbTitleSelectFont_ = config.Element("cbbTitleSelectFont")?.Value ?? "";
            var cbbPartFont_ = config.Element("cbbPartFont")?.Value ?? "";
            var cbbActions_ = config.Element("cbbActions")?.Value ?? "";
            var cbbSplit_ = config.Element("cbbSplit")?.Value ?? "";
            var cbbSelectConfig_ = config.Element("cbbSelectConfig")?.Value ?? "";
            var chkHideBox_ = config.Element("chkHideBox")?.Value ?? "";
            var chkHidePart_ = config.Element("chkHidePart")?.Value ?? "";
            var chkSendPhone_ = config.Element("chkSendPhone")?.Value ?? "";
            // Only the exact string "1" checks the box. "0", an empty value from a missing
            // element, or any other text unchecks it. So a preset without chkHideBox loads with
            // the box cleared, not left as it was.
            if (chkHideBox_ == "1")
            {
                chkHideBox.Checked = true;
            }
            else { chkHideBox.Checked = false; }
            if (chkHidePart_ == "1")
            {
                chkHidePart.Checked = true;
            }
            else { chkHidePart.Checked = false; }
            if (chkSendPhone_ == "1")
            {
                chkSendPhone.Checked = true;
            }
            else { chkSendPhone.Checked = false; }
            // An empty font clears the selection with SelectedIndex -1, so a preset without a
            // title font does not inherit the previous preset's font.
            if (cbbTitleSelectFont_ != "")
            {
                cbbTitleSelectFont.SelectedItem = cbbTitleSelectFont_;
            }
            else { cbbTitleSelectFont.SelectedIndex = -1; }

            // The part font follows the same rule as the title font: an empty value clears the
            // selection.
            if (cbbPartFont_ != "")
            {
                cbbPartFont.SelectedItem = cbbPartFont_;
            }
            else { cbbPartFont.SelectedIndex = -1; }


            // Unlike the fonts, an empty action, split or selected-config value leaves the current
            // selection in place rather than clearing it.
            if (cbbActions_ != "")
            {
                cbbActions.SelectedItem = cbbActions_;
            }

            if (cbbSplit_ != "")
            {
                cbbSplit.SelectedItem = cbbSplit_;
            }

            if (cbbSelectConfig_ != "")
            {
                // The saved cbbSelectConfig text is restored as the selected item, so a loaded
                // preset's own name ends up as the selection.
                cbbSelectConfig.SelectedItem = cbbSelectConfig_;
            }



        }

        /// <summary>
        /// Restores the mobile transfer settings that SaveConfigMobile wrote to the extensionless
        /// config_mobile file in the startup folder.
        /// </summary>
        public void LoadConfigMobile()
        {
            string folderApp = Application.StartupPath;
            var path = Path.Combine(folderApp, "config_mobile");
            // When the file is absent nothing happens: no message is shown and the four fields
            // keep their current values.
            if (File.Exists(path))
            {
                XElement config = XElement.Load(path);
                txtFolderVideo.Text = config.Element("txtFolderVideo")?.Value ?? "";
                txtFolderMobile.Text = config.Element("txtFolderMobile")?.Value ?? "";
                // txtLimitFiles defaults to "6" when its element is missing. The other three
                // fields default to empty.
                txtLimitFiles.Text = config.Element("txtLimitFiles")?.Value ?? "6";
                txtNameMoveFolder.Text = config.Element("txtNameMoveFolder")?.Value ?? "";
            }
        }



    }
}
