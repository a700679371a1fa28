/*
 * Sets positions, captions, numeric ranges and defaults for the render and settings controls, and
 * connects their events to handlers.
 */
namespace Render
{
    public partial class Main
    {
    /// <summary>
    /// Only assigns properties, so every control must already exist before this runs.
    /// </summary>
    private void InitializeComponentPart3()
    {
            this.label51.Text = "Tỉ lệ Vào:Ra";
            this.btnAdvancePreview.Location = new System.Drawing.Point(388, 111);
            this.btnAdvancePreview.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdvancePreview.Name = "btnAdvancePreview";
            this.btnAdvancePreview.Size = new System.Drawing.Size(64, 22);
            this.btnAdvancePreview.TabIndex = 33;
            this.btnAdvancePreview.Text = "Preview";
            this.btnAdvancePreview.UseVisualStyleBackColor = true;
            this.btnAdvancePreview.Click += new System.EventHandler(this.btnAdvancePreview_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(175, 202);
            this.label50.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(20, 15);
            this.label50.TabIndex = 95;
            this.label50.Text = "Ra";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(370, 75);
            this.label47.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(21, 15);
            this.label47.TabIndex = 92;
            this.label47.Text = "BR";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(284, 75);
            this.label41.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(20, 15);
            this.label41.TabIndex = 91;
            this.label41.Text = "BL";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(198, 75);
            this.label40.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(20, 15);
            this.label40.TabIndex = 90;
            this.label40.Text = "TR";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(102, 75);
            this.label39.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(19, 15);
            this.label39.TabIndex = 89;
            this.label39.Text = "TL";
            // 
            // txtAdvanceZoomPosition
            // 
            this.txtAdvanceZoomPosition.Location = new System.Drawing.Point(400, 198);
            this.txtAdvanceZoomPosition.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceZoomPosition.Name = "txtAdvanceZoomPosition";
            this.txtAdvanceZoomPosition.Size = new System.Drawing.Size(52, 23);
            this.txtAdvanceZoomPosition.TabIndex = 87;
            this.txtAdvanceZoomPosition.Text = "0:0";
            // 
            // txtAdvanceZoomRatio
            // 
            this.txtAdvanceZoomRatio.Location = new System.Drawing.Point(329, 198);
            this.txtAdvanceZoomRatio.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceZoomRatio.Name = "txtAdvanceZoomRatio";
            this.txtAdvanceZoomRatio.Size = new System.Drawing.Size(31, 23);
            this.txtAdvanceZoomRatio.TabIndex = 86;
            this.txtAdvanceZoomRatio.Text = "2:1";
            // 
            // numAdvanceZoomTime
            // 
            this.numAdvanceZoomTime.Location = new System.Drawing.Point(122, 198);
            this.numAdvanceZoomTime.Margin = new System.Windows.Forms.Padding(2);
            this.numAdvanceZoomTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAdvanceZoomTime.Name = "numAdvanceZoomTime";
            this.numAdvanceZoomTime.Size = new System.Drawing.Size(43, 23);
            this.numAdvanceZoomTime.TabIndex = 85;
            this.numAdvanceZoomTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // txtAdvanceLogo
            // 
            this.txtAdvanceLogo.Location = new System.Drawing.Point(81, 111);
            this.txtAdvanceLogo.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceLogo.Name = "txtAdvanceLogo";
            this.txtAdvanceLogo.Size = new System.Drawing.Size(98, 23);
            this.txtAdvanceLogo.TabIndex = 77;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(19, 115);
            this.label29.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(58, 15);
            this.label29.TabIndex = 76;
            this.label29.Text = "Chèn chữ";
            // 
            // txtAdvanceBR
            // 
            this.txtAdvanceBR.Location = new System.Drawing.Point(392, 71);
            this.txtAdvanceBR.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceBR.Name = "txtAdvanceBR";
            this.txtAdvanceBR.Size = new System.Drawing.Size(60, 23);
            this.txtAdvanceBR.TabIndex = 75;
            this.txtAdvanceBR.Text = "1080:1080";
            // 
            // txtAdvanceBL
            // 
            this.txtAdvanceBL.Location = new System.Drawing.Point(306, 71);
            this.txtAdvanceBL.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceBL.Name = "txtAdvanceBL";
            this.txtAdvanceBL.Size = new System.Drawing.Size(60, 23);
            this.txtAdvanceBL.TabIndex = 74;
            this.txtAdvanceBL.Text = "0:1080";
            // 
            // txtAdvanceTR
            // 
            this.txtAdvanceTR.Location = new System.Drawing.Point(219, 71);
            this.txtAdvanceTR.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceTR.Name = "txtAdvanceTR";
            this.txtAdvanceTR.Size = new System.Drawing.Size(60, 23);
            this.txtAdvanceTR.TabIndex = 73;
            this.txtAdvanceTR.Text = "1080:0";
            // 
            // txtAdvanceTL
            // 
            this.txtAdvanceTL.Location = new System.Drawing.Point(122, 71);
            this.txtAdvanceTL.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceTL.Name = "txtAdvanceTL";
            this.txtAdvanceTL.Size = new System.Drawing.Size(60, 23);
            this.txtAdvanceTL.TabIndex = 72;
            this.txtAdvanceTL.Text = "0:0";
            // 
            // chkAdvancePerspective
            // 
            this.chkAdvancePerspective.AutoSize = true;
            this.chkAdvancePerspective.Location = new System.Drawing.Point(19, 73);
            this.chkAdvancePerspective.Margin = new System.Windows.Forms.Padding(2);
            this.chkAdvancePerspective.Name = "chkAdvancePerspective";
            this.chkAdvancePerspective.Size = new System.Drawing.Size(79, 19);
            this.chkAdvancePerspective.TabIndex = 71;
            this.chkAdvancePerspective.Text = "Phối cảnh";
            this.chkAdvancePerspective.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(337, 31);
            this.label28.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(29, 15);
            this.label28.TabIndex = 70;
            this.label28.Text = "Nền";
            // 
            // cbbAdvanceBackground
            // 
            this.cbbAdvanceBackground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAdvanceBackground.FormattingEnabled = true;
            this.cbbAdvanceBackground.Location = new System.Drawing.Point(371, 27);
            this.cbbAdvanceBackground.Margin = new System.Windows.Forms.Padding(1);
            this.cbbAdvanceBackground.Name = "cbbAdvanceBackground";
            this.cbbAdvanceBackground.Size = new System.Drawing.Size(82, 23);
            this.cbbAdvanceBackground.TabIndex = 68;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(250, 31);
            this.label31.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(43, 15);
            this.label31.TabIndex = 30;
            this.label31.Text = "Tốc độ";
            // 
            // numAdvanceSpeed
            // 
            this.numAdvanceSpeed.DecimalPlaces = 1;
            this.numAdvanceSpeed.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numAdvanceSpeed.Location = new System.Drawing.Point(296, 27);
            this.numAdvanceSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.numAdvanceSpeed.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numAdvanceSpeed.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numAdvanceSpeed.Name = "numAdvanceSpeed";
            this.numAdvanceSpeed.Size = new System.Drawing.Size(38, 23);
            this.numAdvanceSpeed.TabIndex = 31;
            this.numAdvanceSpeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.numTextSplitTitle);
            this.groupBox10.Controls.Add(this.numPositionTitle);
            this.groupBox10.Controls.Add(this.numSpacingTitle);
            this.groupBox10.Controls.Add(this.label58);
            this.groupBox10.Controls.Add(this.label61);
            this.groupBox10.Controls.Add(this.label63);
            this.groupBox10.Controls.Add(this.txtAdvanceTitle);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.btnAdvanceBorderTitle);
            this.groupBox10.Controls.Add(this.numAdvanceTitleOutline);
            this.groupBox10.Controls.Add(this.btnAdvanceTitle);
            this.groupBox10.Controls.Add(this.panelAdvanceBorderTitle);
            this.groupBox10.Controls.Add(this.panelAdvanceTitle);
            this.groupBox10.Controls.Add(this.cbbAdvanceTitleFont);
            this.groupBox10.Controls.Add(this.numAdvanceTitleSize);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.lbAdvanceFontTitle);
            this.groupBox10.Location = new System.Drawing.Point(11, 87);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox10.Size = new System.Drawing.Size(473, 184);
            this.groupBox10.TabIndex = 50;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Tuỳ chỉnh tiêu đề";
            // 
            // numTextSplitTitle
            // 
            this.numTextSplitTitle.Location = new System.Drawing.Point(401, 141);
            this.numTextSplitTitle.Margin = new System.Windows.Forms.Padding(2);
            this.numTextSplitTitle.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numTextSplitTitle.Name = "numTextSplitTitle";
            this.numTextSplitTitle.Size = new System.Drawing.Size(51, 23);
            this.numTextSplitTitle.TabIndex = 59;
            this.numTextSplitTitle.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numPositionTitle
            // 
            this.numPositionTitle.Location = new System.Drawing.Point(198, 141);
            this.numPositionTitle.Margin = new System.Windows.Forms.Padding(2);
            this.numPositionTitle.Maximum = new decimal(new int[] { 1920, 0, 0, 0 });
            this.numPositionTitle.Name = "numPositionTitle";
            this.numPositionTitle.Size = new System.Drawing.Size(51, 23);
            this.numPositionTitle.TabIndex = 58;
            this.numPositionTitle.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numSpacingTitle
            // 
            this.numSpacingTitle.Location = new System.Drawing.Point(81, 141);
            this.numSpacingTitle.Margin = new System.Windows.Forms.Padding(2);
            this.numSpacingTitle.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numSpacingTitle.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numSpacingTitle.Name = "numSpacingTitle";
            this.numSpacingTitle.Size = new System.Drawing.Size(51, 23);
            this.numSpacingTitle.TabIndex = 57;
            this.numSpacingTitle.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(312, 145);
            this.label58.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(79, 15);
            this.label58.TabIndex = 56;
            this.label58.Text = "Số kí tự/dòng";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(17, 145);
            this.label61.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(58, 15);
            this.label61.TabIndex = 55;
            this.label61.Text = "Độ giãn Y";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(151, 145);
            this.label63.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(41, 15);
            this.label63.TabIndex = 54;
            this.label63.Text = "Vị trí Y";
            // 
            // txtAdvanceTitle
            // 
            this.txtAdvanceTitle.Location = new System.Drawing.Point(356, 96);
            this.txtAdvanceTitle.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceTitle.Name = "txtAdvanceTitle";
            this.txtAdvanceTitle.Size = new System.Drawing.Size(96, 23);
            this.txtAdvanceTitle.TabIndex = 39;
            this.txtAdvanceTitle.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(306, 99);
            this.label38.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(45, 15);
            this.label38.TabIndex = 38;
            this.label38.Text = "Tiêu đề";
            this.label38.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(346, 65);
            this.label42.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(47, 15);
            this.label42.TabIndex = 29;
            this.label42.Text = "Cỡ viền";
            // 
            // btnAdvanceBorderTitle
            // 
            this.btnAdvanceBorderTitle.Location = new System.Drawing.Point(17, 61);
            this.btnAdvanceBorderTitle.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdvanceBorderTitle.Name = "btnAdvanceBorderTitle";
            this.btnAdvanceBorderTitle.Size = new System.Drawing.Size(97, 22);
            this.btnAdvanceBorderTitle.TabIndex = 28;
            this.btnAdvanceBorderTitle.Text = "Màu viền";
            this.btnAdvanceBorderTitle.UseVisualStyleBackColor = true;
            this.btnAdvanceBorderTitle.Click += new System.EventHandler(this.btnAdvanceBorderTitle_Click);
            // 
            // numAdvanceTitleOutline
            // 
            this.numAdvanceTitleOutline.Location = new System.Drawing.Point(410, 61);
            this.numAdvanceTitleOutline.Margin = new System.Windows.Forms.Padding(2);
            this.numAdvanceTitleOutline.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numAdvanceTitleOutline.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAdvanceTitleOutline.Name = "numAdvanceTitleOutline";
            this.numAdvanceTitleOutline.Size = new System.Drawing.Size(42, 23);
            this.numAdvanceTitleOutline.TabIndex = 21;
            this.numAdvanceTitleOutline.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // btnAdvanceTitle
            // 
            this.btnAdvanceTitle.Location = new System.Drawing.Point(17, 25);
            this.btnAdvanceTitle.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdvanceTitle.Name = "btnAdvanceTitle";
            this.btnAdvanceTitle.Size = new System.Drawing.Size(97, 22);
            this.btnAdvanceTitle.TabIndex = 15;
            this.btnAdvanceTitle.Text = "Màu";
            this.btnAdvanceTitle.UseVisualStyleBackColor = true;
            this.btnAdvanceTitle.Click += new System.EventHandler(this.btnAdvanceTitle_Click);
            // 
            // panelAdvanceBorderTitle
            // 
            this.panelAdvanceBorderTitle.Location = new System.Drawing.Point(133, 62);
            this.panelAdvanceBorderTitle.Margin = new System.Windows.Forms.Padding(1);
            this.panelAdvanceBorderTitle.Name = "panelAdvanceBorderTitle";
            this.panelAdvanceBorderTitle.Size = new System.Drawing.Size(69, 21);
            this.panelAdvanceBorderTitle.TabIndex = 16;
            // 
            // panelAdvanceTitle
            // 
            this.panelAdvanceTitle.Location = new System.Drawing.Point(133, 26);
            this.panelAdvanceTitle.Margin = new System.Windows.Forms.Padding(1);
            this.panelAdvanceTitle.Name = "panelAdvanceTitle";
            this.panelAdvanceTitle.Size = new System.Drawing.Size(69, 21);
            this.panelAdvanceTitle.TabIndex = 14;
            // 
            // cbbAdvanceTitleFont
            // 
            this.cbbAdvanceTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAdvanceTitleFont.FormattingEnabled = true;
            this.cbbAdvanceTitleFont.Location = new System.Drawing.Point(133, 96);
            this.cbbAdvanceTitleFont.Margin = new System.Windows.Forms.Padding(1);
            this.cbbAdvanceTitleFont.Name = "cbbAdvanceTitleFont";
            this.cbbAdvanceTitleFont.Size = new System.Drawing.Size(164, 23);
            this.cbbAdvanceTitleFont.TabIndex = 6;
            this.cbbAdvanceTitleFont.SelectedIndexChanged += new System.EventHandler(this.cbbAdvanceTitleFont_SelectedIndexChanged);
            this.cbbAdvanceTitleFont.SelectedValueChanged += new System.EventHandler(this.cbbAdvanceTitleFont_SelectedValueChanged);
            // 
            // numAdvanceTitleSize
            // 
            this.numAdvanceTitleSize.Location = new System.Drawing.Point(410, 25);
            this.numAdvanceTitleSize.Margin = new System.Windows.Forms.Padding(2);
            this.numAdvanceTitleSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numAdvanceTitleSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAdvanceTitleSize.Name = "numAdvanceTitleSize";
            this.numAdvanceTitleSize.Size = new System.Drawing.Size(42, 23);
            this.numAdvanceTitleSize.TabIndex = 25;
            this.numAdvanceTitleSize.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(346, 29);
            this.label43.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(45, 15);
            this.label43.TabIndex = 9;
            this.label43.Text = "Cỡ chữ";
            // 
            // lbAdvanceFontTitle
            // 
            this.lbAdvanceFontTitle.AutoSize = true;
            this.lbAdvanceFontTitle.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAdvanceFontTitle.Location = new System.Drawing.Point(17, 95);
            this.lbAdvanceFontTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbAdvanceFontTitle.Name = "lbAdvanceFontTitle";
            this.lbAdvanceFontTitle.Size = new System.Drawing.Size(85, 25);
            this.lbAdvanceFontTitle.TabIndex = 7;
            this.lbAdvanceFontTitle.Text = "Font chữ";
            this.lbAdvanceFontTitle.Click += new System.EventHandler(this.lbAdvanceFont_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.richAdvanceLogs);
            this.groupBox11.Location = new System.Drawing.Point(488, 8);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox11.Size = new System.Drawing.Size(325, 263);
            this.groupBox11.TabIndex = 49;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Nhật kí";
            // 
            // richAdvanceLogs
            // 
            this.richAdvanceLogs.Location = new System.Drawing.Point(13, 18);
            this.richAdvanceLogs.Margin = new System.Windows.Forms.Padding(2);
            this.richAdvanceLogs.Name = "richAdvanceLogs";
            this.richAdvanceLogs.Size = new System.Drawing.Size(297, 225);
            this.richAdvanceLogs.TabIndex = 41;
            this.richAdvanceLogs.Text = "";
            this.richAdvanceLogs.TextChanged += new System.EventHandler(this.richAdvanceLogs_TextChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.btnAdvanceInput);
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Controls.Add(this.txtAdvanceInput);
            this.groupBox12.Location = new System.Drawing.Point(11, 8);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox12.Size = new System.Drawing.Size(473, 75);
            this.groupBox12.TabIndex = 48;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Chọn thư mục";
            // 
            // btnAdvanceInput
            // 
            this.btnAdvanceInput.Location = new System.Drawing.Point(388, 28);
            this.btnAdvanceInput.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdvanceInput.Name = "btnAdvanceInput";
            this.btnAdvanceInput.Size = new System.Drawing.Size(65, 22);
            this.btnAdvanceInput.TabIndex = 16;
            this.btnAdvanceInput.Text = "Chọn ...";
            this.btnAdvanceInput.UseVisualStyleBackColor = true;
            this.btnAdvanceInput.Click += new System.EventHandler(this.btnAdvanceInput_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(21, 32);
            this.label46.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(94, 15);
            this.label46.TabIndex = 5;
            this.label46.Text = "Thư mục Render";
            // 
            // txtAdvanceInput
            // 
            this.txtAdvanceInput.Location = new System.Drawing.Point(117, 28);
            this.txtAdvanceInput.Margin = new System.Windows.Forms.Padding(1);
            this.txtAdvanceInput.Name = "txtAdvanceInput";
            this.txtAdvanceInput.Size = new System.Drawing.Size(269, 23);
            this.txtAdvanceInput.TabIndex = 6;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.txtLocation);
            this.tabPage2.Controls.Add(this.txtPathExpress);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.lbStatusAutoSplit);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.numIgnore);
            this.tabPage2.Controls.Add(this.lbIgnore);
            this.tabPage2.Controls.Add(this.txtProxy);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.numCutForward);
            this.tabPage2.Controls.Add(this.lbCutForward);
            this.tabPage2.Controls.Add(this.txtPortGPM);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.numSplitAuto);
            this.tabPage2.Controls.Add(this.lbSplitAuto);
            this.tabPage2.Controls.Add(this.txtDurationSplit);
            this.tabPage2.Controls.Add(this.lbDurationAuto);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cbbTypeSplit);
            this.tabPage2.Controls.Add(this.btnAutoSplit);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.richVideoOut);
            this.tabPage2.Controls.Add(this.richVideoSplit);
            this.tabPage2.Controls.Add(this.txtIpPhone);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.txtGpmLogin);
            this.tabPage2.Controls.Add(this.txtPort);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.richSubcribes);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnSaveConfig);
            this.tabPage2.Controls.Add(this.btnSubcribe);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.numCheck);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.numRenew);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txtIdChat);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtTelegram);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtNgrok);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(825, 533);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Cấu hình";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(483, 280);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 15);
            this.label17.TabIndex = 66;
            this.label17.Text = "Location VPN";
            this.label17.Visible = false;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(614, 280);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(171, 23);
            this.txtLocation.TabIndex = 65;
            this.txtLocation.Visible = false;
            // 
            // txtPathExpress
            // 
            this.txtPathExpress.Location = new System.Drawing.Point(615, 238);
            this.txtPathExpress.Margin = new System.Windows.Forms.Padding(1);
            this.txtPathExpress.Name = "txtPathExpress";
            this.txtPathExpress.Size = new System.Drawing.Size(171, 23);
            this.txtPathExpress.TabIndex = 64;
            this.txtPathExpress.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(484, 242);
            this.label15.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 15);
            this.label15.TabIndex = 63;
            this.label15.Text = "Path ExpressVPN";
            this.label15.Visible = false;
            // 
            // lbStatusAutoSplit
            // 
            this.lbStatusAutoSplit.AutoSize = true;
            this.lbStatusAutoSplit.Location = new System.Drawing.Point(259, 489);
            this.lbStatusAutoSplit.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbStatusAutoSplit.Name = "lbStatusAutoSplit";
            this.lbStatusAutoSplit.Size = new System.Drawing.Size(16, 15);
            this.lbStatusAutoSplit.TabIndex = 62;
            this.lbStatusAutoSplit.Text = "...";
            this.lbStatusAutoSplit.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(215, 489);
            this.label18.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 15);
            this.label18.TabIndex = 61;
            this.label18.Text = "Status:";
            this.label18.Visible = false;
            // 
            // numIgnore
            // 
            this.numIgnore.Location = new System.Drawing.Point(743, 438);
            this.numIgnore.Name = "numIgnore";
            this.numIgnore.Size = new System.Drawing.Size(42, 23);
            this.numIgnore.TabIndex = 60;
            this.numIgnore.Visible = false;
            // 
            // lbIgnore
            // 
            this.lbIgnore.AutoSize = true;
            this.lbIgnore.Location = new System.Drawing.Point(698, 442);
            this.lbIgnore.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbIgnore.Name = "lbIgnore";
            this.lbIgnore.Size = new System.Drawing.Size(41, 15);
            this.lbIgnore.TabIndex = 59;
            this.lbIgnore.Text = "Ignore";
            this.lbIgnore.Visible = false;
            // 
            // txtProxy
            // 
            this.txtProxy.Location = new System.Drawing.Point(615, 200);
            this.txtProxy.Margin = new System.Windows.Forms.Padding(1);
            this.txtProxy.Name = "txtProxy";
            this.txtProxy.Size = new System.Drawing.Size(171, 23);
            this.txtProxy.TabIndex = 58;
            this.txtProxy.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(484, 204);
            this.label16.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 15);
            this.label16.TabIndex = 57;
            this.label16.Text = "Proxy Telegram";
            this.label16.Visible = false;
            // 
            // numCutForward
            // 
            this.numCutForward.Location = new System.Drawing.Point(631, 438);
            this.numCutForward.Name = "numCutForward";
            this.numCutForward.Size = new System.Drawing.Size(42, 23);
            this.numCutForward.TabIndex = 56;
            this.numCutForward.Visible = false;
            // 
            // lbCutForward
            // 
            this.lbCutForward.AutoSize = true;
            this.lbCutForward.Location = new System.Drawing.Point(557, 442);
            this.lbCutForward.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbCutForward.Name = "lbCutForward";
            this.lbCutForward.Size = new System.Drawing.Size(70, 15);
            this.lbCutForward.TabIndex = 55;
            this.lbCutForward.Text = "Cut forward";
            this.lbCutForward.Visible = false;
            // 
            // txtPortGPM
            // 
            this.txtPortGPM.Location = new System.Drawing.Point(614, 55);
            this.txtPortGPM.Margin = new System.Windows.Forms.Padding(1);
            this.txtPortGPM.Name = "txtPortGPM";
            this.txtPortGPM.Size = new System.Drawing.Size(171, 23);
            this.txtPortGPM.TabIndex = 54;
            this.txtPortGPM.Text = "127.0.0.1:19995";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(483, 59);
            this.label14.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 15);
            this.label14.TabIndex = 53;
            this.label14.Text = "Cổng GPM";
            // 
            // numSplitAuto
            // 
            this.numSplitAuto.Location = new System.Drawing.Point(496, 438);
            this.numSplitAuto.Name = "numSplitAuto";
            this.numSplitAuto.Size = new System.Drawing.Size(42, 23);
            this.numSplitAuto.TabIndex = 52;
            this.numSplitAuto.Visible = false;
            // 
            // lbSplitAuto
            // 
            this.lbSplitAuto.AutoSize = true;
            this.lbSplitAuto.Location = new System.Drawing.Point(462, 442);
            this.lbSplitAuto.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbSplitAuto.Name = "lbSplitAuto";
            this.lbSplitAuto.Size = new System.Drawing.Size(30, 15);
            this.lbSplitAuto.TabIndex = 51;
            this.lbSplitAuto.Text = "Split";
            this.lbSplitAuto.Visible = false;
            // 
            // txtDurationSplit
            // 
            this.txtDurationSplit.Location = new System.Drawing.Point(356, 438);
            this.txtDurationSplit.Name = "txtDurationSplit";
            this.txtDurationSplit.Size = new System.Drawing.Size(90, 23);
            this.txtDurationSplit.TabIndex = 50;
            this.txtDurationSplit.Visible = false;
            // 
            // lbDurationAuto
            // 
            this.lbDurationAuto.AutoSize = true;
            this.lbDurationAuto.Location = new System.Drawing.Point(294, 442);
            this.lbDurationAuto.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbDurationAuto.Name = "lbDurationAuto";
            this.lbDurationAuto.Size = new System.Drawing.Size(58, 15);
            this.lbDurationAuto.TabIndex = 49;
            this.lbDurationAuto.Text = "Durations";
            this.lbDurationAuto.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(134, 442);
            this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 15);
            this.label6.TabIndex = 47;
            this.label6.Text = "Type Split";
            this.label6.Visible = false;
            // 
            // cbbTypeSplit
            // 
            this.cbbTypeSplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTypeSplit.FormattingEnabled = true;
            this.cbbTypeSplit.Items.AddRange(new object[] {
            "Merge",
            "Duration"});
            this.cbbTypeSplit.Location = new System.Drawing.Point(195, 438);
            this.cbbTypeSplit.Name = "cbbTypeSplit";
            this.cbbTypeSplit.Size = new System.Drawing.Size(94, 23);
            this.cbbTypeSplit.TabIndex = 46;
            this.cbbTypeSplit.Visible = false;
            // 
            // btnAutoSplit
            // 
            this.btnAutoSplit.Location = new System.Drawing.Point(134, 480);
            this.btnAutoSplit.Margin = new System.Windows.Forms.Padding(2);
            this.btnAutoSplit.Name = "btnAutoSplit";
            this.btnAutoSplit.Size = new System.Drawing.Size(78, 32);
            this.btnAutoSplit.TabIndex = 45;
            this.btnAutoSplit.Text = "Start Split";
            this.btnAutoSplit.UseVisualStyleBackColor = true;
            this.btnAutoSplit.Visible = false;
            this.btnAutoSplit.Click += new System.EventHandler(this.btnAutoSplit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 327);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 15);
            this.label4.TabIndex = 44;
            this.label4.Text = "List ID_Video";
            this.label4.Visible = false;
            // 
            // richVideoOut
            // 
            this.richVideoOut.Location = new System.Drawing.Point(462, 324);
            this.richVideoOut.Margin = new System.Windows.Forms.Padding(2);
            this.richVideoOut.Name = "richVideoOut";
            this.richVideoOut.Size = new System.Drawing.Size(323, 105);
            this.richVideoOut.TabIndex = 43;
            this.richVideoOut.Text = "";
            this.richVideoOut.Visible = false;
            // 
            // richVideoSplit
            // 
            this.richVideoSplit.Location = new System.Drawing.Point(135, 324);
            this.richVideoSplit.Margin = new System.Windows.Forms.Padding(2);
            this.richVideoSplit.Name = "richVideoSplit";
            this.richVideoSplit.Size = new System.Drawing.Size(323, 105);
            this.richVideoSplit.TabIndex = 42;
            this.richVideoSplit.Text = "";
            this.richVideoSplit.Visible = false;
            // 
            // txtIpPhone
            // 
            this.txtIpPhone.Location = new System.Drawing.Point(615, 160);
            this.txtIpPhone.Margin = new System.Windows.Forms.Padding(1);
            this.txtIpPhone.Name = "txtIpPhone";
            this.txtIpPhone.Size = new System.Drawing.Size(171, 23);
            this.txtIpPhone.TabIndex = 41;
            this.txtIpPhone.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(484, 164);
            this.label27.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(54, 15);
            this.label27.TabIndex = 40;
            this.label27.Text = "IP Phone";
            this.label27.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 134);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 15);
            this.label5.TabIndex = 38;
            this.label5.Text = "Profile GPM Split";
            this.label5.Visible = false;
            // 
            // txtGpmLogin
            // 
            this.txtGpmLogin.Location = new System.Drawing.Point(134, 130);
            this.txtGpmLogin.Margin = new System.Windows.Forms.Padding(1);
            this.txtGpmLogin.Name = "txtGpmLogin";
            this.txtGpmLogin.Size = new System.Drawing.Size(324, 23);
            this.txtGpmLogin.TabIndex = 39;
            this.txtGpmLogin.Text = "00000000-0000-0000-0000-000000000000";
            this.txtGpmLogin.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(614, 21);
            this.txtPort.Margin = new System.Windows.Forms.Padding(1);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(171, 23);
            this.txtPort.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(483, 25);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 15);
            this.label3.TabIndex = 36;
            this.label3.Text = "Cổng máy chủ";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(706, 134);
            this.label21.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(50, 15);
            this.label21.TabIndex = 35;
            this.label21.Text = "minutes";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(706, 100);
            this.label20.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 15);
            this.label20.TabIndex = 34;
            this.label20.Text = "minutes";
            this.label20.Visible = false;
            // 
            // richSubcribes
            // 
            this.richSubcribes.Location = new System.Drawing.Point(136, 168);
            this.richSubcribes.Margin = new System.Windows.Forms.Padding(2);
            this.richSubcribes.Name = "richSubcribes";
            this.richSubcribes.Size = new System.Drawing.Size(323, 135);
            this.richSubcribes.TabIndex = 33;
            this.richSubcribes.Text = "";
            this.richSubcribes.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 168);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 32;
            this.label1.Text = "List Subcribes";
            this.label1.Visible = false;
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(707, 480);
            this.btnSaveConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(78, 32);
            this.btnSaveConfig.TabIndex = 31;
            this.btnSaveConfig.Text = "Lưu config";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // btnSubcribe
            // 
            this.btnSubcribe.Location = new System.Drawing.Point(625, 480);
            this.btnSubcribe.Margin = new System.Windows.Forms.Padding(2);
            this.btnSubcribe.Name = "btnSubcribe";
            this.btnSubcribe.Size = new System.Drawing.Size(78, 32);
            this.btnSubcribe.TabIndex = 30;
            this.btnSubcribe.Text = "Subcribe";
            this.btnSubcribe.UseVisualStyleBackColor = true;
            this.btnSubcribe.Visible = false;
            this.btnSubcribe.Click += new System.EventHandler(this.btnSubcribe_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(484, 134);
            this.label12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 15);
            this.label12.TabIndex = 28;
            this.label12.Text = "Check INTERVAL";
            this.label12.Visible = false;
            // 
            // numCheck
            // 
            this.numCheck.Location = new System.Drawing.Point(615, 130);
            this.numCheck.Margin = new System.Windows.Forms.Padding(2);
            this.numCheck.Name = "numCheck";
            this.numCheck.Size = new System.Drawing.Size(77, 23);
            this.numCheck.TabIndex = 29;
            this.numCheck.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(484, 100);
            this.label11.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 15);
            this.label11.TabIndex = 26;
            this.label11.Text = "Renew INTERVAL";
            this.label11.Visible = false;
            // 
            // numRenew
            // 
            this.numRenew.Location = new System.Drawing.Point(615, 96);
            this.numRenew.Margin = new System.Windows.Forms.Padding(2);
            this.numRenew.Name = "numRenew";
            this.numRenew.Size = new System.Drawing.Size(77, 23);
            this.numRenew.TabIndex = 27;
            this.numRenew.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 59);
            this.label10.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 15);
            this.label10.TabIndex = 6;
            this.label10.Text = "ID Chat";
            // 
            // txtIdChat
            // 
            this.txtIdChat.Location = new System.Drawing.Point(136, 55);
            this.txtIdChat.Margin = new System.Windows.Forms.Padding(1);
            this.txtIdChat.Name = "txtIdChat";
            this.txtIdChat.Size = new System.Drawing.Size(324, 23);
            this.txtIdChat.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 25);
            this.label9.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 15);
            this.label9.TabIndex = 4;
            this.label9.Text = "Token Telegram";
            // 
            // txtTelegram
            // 
            this.txtTelegram.Location = new System.Drawing.Point(136, 21);
            this.txtTelegram.Margin = new System.Windows.Forms.Padding(1);
            this.txtTelegram.Name = "txtTelegram";
            this.txtTelegram.Size = new System.Drawing.Size(324, 23);
            this.txtTelegram.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 96);
            this.label7.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "API Ngrok";
        }
    }
}
