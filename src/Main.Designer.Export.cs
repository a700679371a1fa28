/*
 * Lays out the title, part, input-output and export groups and wires their handlers.
 */
using System.Windows.Forms;

namespace Render {
    public partial class Main : Form {
        /// <summary>
        /// Assumes every referenced control has already been constructed.
        /// </summary>
        private void InitializeComponentPart2() {
			this.groupBox4.Controls.Add(this.cbbPartFont);
			this.groupBox4.Controls.Add(this.numPartSize);
			this.groupBox4.Controls.Add(this.lbPartSize);
			this.groupBox4.Controls.Add(this.lbPartFont);
			this.groupBox4.Controls.Add(this.numPartBoderW);
			this.groupBox4.Location = new System.Drawing.Point(412, 172);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox4.Size = new System.Drawing.Size(403, 204);
			this.groupBox4.TabIndex = 45;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Custom Part";
			// 
			// numPartPosition
			// 
			this.numPartPosition.Location = new System.Drawing.Point(133, 132);
			this.numPartPosition.Margin = new System.Windows.Forms.Padding(2);
			this.numPartPosition.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
			this.numPartPosition.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numPartPosition.Name = "numPartPosition";
			this.numPartPosition.Size = new System.Drawing.Size(72, 23);
			this.numPartPosition.TabIndex = 65;
			this.numPartPosition.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// lbBoxBorderW
			// 
			this.lbBoxBorderW.AutoSize = true;
			this.lbBoxBorderW.Location = new System.Drawing.Point(221, 134);
			this.lbBoxBorderW.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbBoxBorderW.Name = "lbBoxBorderW";
			this.lbBoxBorderW.Size = new System.Drawing.Size(73, 15);
			this.lbBoxBorderW.TabIndex = 64;
			this.lbBoxBorderW.Text = "BoxBorderW";
			// 
			// numBoxW
			// 
			this.numBoxW.Location = new System.Drawing.Point(318, 130);
			this.numBoxW.Margin = new System.Windows.Forms.Padding(2);
			this.numBoxW.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numBoxW.Name = "numBoxW";
			this.numBoxW.Size = new System.Drawing.Size(72, 23);
			this.numBoxW.TabIndex = 63;
			// 
			// txtPartName
			// 
			this.txtPartName.Location = new System.Drawing.Point(88, 165);
			this.txtPartName.Margin = new System.Windows.Forms.Padding(1);
			this.txtPartName.Name = "txtPartName";
			this.txtPartName.Size = new System.Drawing.Size(117, 23);
			this.txtPartName.TabIndex = 62;
			// 
			// lbNamePart
			// 
			this.lbNamePart.AutoSize = true;
			this.lbNamePart.Location = new System.Drawing.Point(13, 169);
			this.lbNamePart.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbNamePart.Name = "lbNamePart";
			this.lbNamePart.Size = new System.Drawing.Size(63, 15);
			this.lbNamePart.TabIndex = 61;
			this.lbNamePart.Text = "Name Part";
			// 
			// chkHidePart
			// 
			this.chkHidePart.AutoSize = true;
			this.chkHidePart.Location = new System.Drawing.Point(315, 167);
			this.chkHidePart.Name = "chkHidePart";
			this.chkHidePart.Size = new System.Drawing.Size(75, 19);
			this.chkHidePart.TabIndex = 60;
			this.chkHidePart.Text = "Hide Part";
			this.chkHidePart.UseVisualStyleBackColor = true;
			// 
			// chkHideBox
			// 
			this.chkHideBox.AutoSize = true;
			this.chkHideBox.Location = new System.Drawing.Point(225, 167);
			this.chkHideBox.Name = "chkHideBox";
			this.chkHideBox.Size = new System.Drawing.Size(74, 19);
			this.chkHideBox.TabIndex = 59;
			this.chkHideBox.Text = "Hide Box";
			this.chkHideBox.UseVisualStyleBackColor = true;
			// 
			// btnPartBoxcolor
			// 
			this.btnPartBoxcolor.Location = new System.Drawing.Point(13, 95);
			this.btnPartBoxcolor.Margin = new System.Windows.Forms.Padding(1);
			this.btnPartBoxcolor.Name = "btnPartBoxcolor";
			this.btnPartBoxcolor.Size = new System.Drawing.Size(97, 22);
			this.btnPartBoxcolor.TabIndex = 58;
			this.btnPartBoxcolor.Text = "Box Color";
			this.btnPartBoxcolor.UseVisualStyleBackColor = true;
			this.btnPartBoxcolor.Click += new System.EventHandler(this.btnPartBoxcolor_Click);
			// 
			// panelPartBoxColor
			// 
			this.panelPartBoxColor.Location = new System.Drawing.Point(136, 96);
			this.panelPartBoxColor.Margin = new System.Windows.Forms.Padding(1);
			this.panelPartBoxColor.Name = "panelPartBoxColor";
			this.panelPartBoxColor.Size = new System.Drawing.Size(69, 21);
			this.panelPartBoxColor.TabIndex = 57;
			// 
			// lbPartPosition
			// 
			this.lbPartPosition.AutoSize = true;
			this.lbPartPosition.Location = new System.Drawing.Point(13, 134);
			this.lbPartPosition.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbPartPosition.Name = "lbPartPosition";
			this.lbPartPosition.Size = new System.Drawing.Size(57, 15);
			this.lbPartPosition.TabIndex = 55;
			this.lbPartPosition.Text = "PositionY";
			// 
			// lbPartBorderW
			// 
			this.lbPartBorderW.AutoSize = true;
			this.lbPartBorderW.Location = new System.Drawing.Point(221, 99);
			this.lbPartBorderW.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbPartBorderW.Name = "lbPartBorderW";
			this.lbPartBorderW.Size = new System.Drawing.Size(53, 15);
			this.lbPartBorderW.TabIndex = 53;
			this.lbPartBorderW.Text = "BorderW";
			// 
			// btnPartBorderColor
			// 
			this.btnPartBorderColor.Location = new System.Drawing.Point(13, 60);
			this.btnPartBorderColor.Margin = new System.Windows.Forms.Padding(1);
			this.btnPartBorderColor.Name = "btnPartBorderColor";
			this.btnPartBorderColor.Size = new System.Drawing.Size(97, 22);
			this.btnPartBorderColor.TabIndex = 52;
			this.btnPartBorderColor.Text = "Border Color";
			this.btnPartBorderColor.UseVisualStyleBackColor = true;
			this.btnPartBorderColor.Click += new System.EventHandler(this.btnPartBorderColor_Click);
			// 
			// btnPartSelectColor
			// 
			this.btnPartSelectColor.Location = new System.Drawing.Point(13, 25);
			this.btnPartSelectColor.Margin = new System.Windows.Forms.Padding(1);
			this.btnPartSelectColor.Name = "btnPartSelectColor";
			this.btnPartSelectColor.Size = new System.Drawing.Size(97, 22);
			this.btnPartSelectColor.TabIndex = 43;
			this.btnPartSelectColor.Text = "Text Color";
			this.btnPartSelectColor.UseVisualStyleBackColor = true;
			this.btnPartSelectColor.Click += new System.EventHandler(this.btnPartSelectColor_Click);
			// 
			// panelPartBorderColor
			// 
			this.panelPartBorderColor.Location = new System.Drawing.Point(136, 61);
			this.panelPartBorderColor.Margin = new System.Windows.Forms.Padding(1);
			this.panelPartBorderColor.Name = "panelPartBorderColor";
			this.panelPartBorderColor.Size = new System.Drawing.Size(69, 21);
			this.panelPartBorderColor.TabIndex = 44;
			// 
			// panelPartFontColor
			// 
			this.panelPartFontColor.Location = new System.Drawing.Point(136, 26);
			this.panelPartFontColor.Margin = new System.Windows.Forms.Padding(1);
			this.panelPartFontColor.Name = "panelPartFontColor";
			this.panelPartFontColor.Size = new System.Drawing.Size(69, 21);
			this.panelPartFontColor.TabIndex = 42;
			// 
			// cbbPartFont
			// 
			this.cbbPartFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbPartFont.FormattingEnabled = true;
			this.cbbPartFont.Location = new System.Drawing.Point(292, 25);
			this.cbbPartFont.Margin = new System.Windows.Forms.Padding(1);
			this.cbbPartFont.Name = "cbbPartFont";
			this.cbbPartFont.Size = new System.Drawing.Size(98, 23);
			this.cbbPartFont.TabIndex = 39;
			this.cbbPartFont.SelectedValueChanged += new System.EventHandler(this.cbbPartFont_SelectedValueChanged);
			// 
			// numPartSize
			// 
			this.numPartSize.Location = new System.Drawing.Point(318, 60);
			this.numPartSize.Margin = new System.Windows.Forms.Padding(2);
			this.numPartSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numPartSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numPartSize.Name = "numPartSize";
			this.numPartSize.Size = new System.Drawing.Size(72, 23);
			this.numPartSize.TabIndex = 49;
			this.numPartSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// lbPartSize
			// 
			this.lbPartSize.AutoSize = true;
			this.lbPartSize.Location = new System.Drawing.Point(221, 64);
			this.lbPartSize.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbPartSize.Name = "lbPartSize";
			this.lbPartSize.Size = new System.Drawing.Size(27, 15);
			this.lbPartSize.TabIndex = 41;
			this.lbPartSize.Text = "Size";
			// 
			// lbPartFont
			// 
			this.lbPartFont.AutoSize = true;
			this.lbPartFont.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPartFont.Location = new System.Drawing.Point(221, 26);
			this.lbPartFont.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbPartFont.Name = "lbPartFont";
			this.lbPartFont.Size = new System.Drawing.Size(48, 21);
			this.lbPartFont.TabIndex = 40;
			this.lbPartFont.Text = "Fonts";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numSplit);
			this.groupBox3.Controls.Add(this.numTitlePosition);
			this.groupBox3.Controls.Add(this.numTitleSpace);
			this.groupBox3.Controls.Add(this.txtTitle);
			this.groupBox3.Controls.Add(this.lbTitle);
			this.groupBox3.Controls.Add(this.lbTextSplit);
			this.groupBox3.Controls.Add(this.btnBackground);
			this.groupBox3.Controls.Add(this.panelBackground);
			this.groupBox3.Controls.Add(this.lbSpaceingY);
			this.groupBox3.Controls.Add(this.lbTitlePositionY);
			this.groupBox3.Controls.Add(this.lbTitleBorder);
			this.groupBox3.Controls.Add(this.btnTitleBorderColor);
			this.groupBox3.Controls.Add(this.numTitleBorderw);
			this.groupBox3.Controls.Add(this.btnSelectFontColor);
			this.groupBox3.Controls.Add(this.panelTitleBorderColor);
			this.groupBox3.Controls.Add(this.panelFontColor);
			this.groupBox3.Controls.Add(this.cbbTitleSelectFont);
			this.groupBox3.Controls.Add(this.numTitleSize);
			this.groupBox3.Controls.Add(this.lbTitleSize);
			this.groupBox3.Controls.Add(this.lbTitleFont);
			this.groupBox3.Location = new System.Drawing.Point(13, 172);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(394, 204);
			this.groupBox3.TabIndex = 44;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Custom Title";
			// 
			// numSplit
			// 
			this.numSplit.Location = new System.Drawing.Point(330, 130);
			this.numSplit.Margin = new System.Windows.Forms.Padding(2);
			this.numSplit.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numSplit.Name = "numSplit";
			this.numSplit.Size = new System.Drawing.Size(51, 23);
			this.numSplit.TabIndex = 46;
			this.numSplit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// numTitlePosition
			// 
			this.numTitlePosition.Location = new System.Drawing.Point(206, 130);
			this.numTitlePosition.Margin = new System.Windows.Forms.Padding(2);
			this.numTitlePosition.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
			this.numTitlePosition.Name = "numTitlePosition";
			this.numTitlePosition.Size = new System.Drawing.Size(51, 23);
			this.numTitlePosition.TabIndex = 45;
			this.numTitlePosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numTitleSpace
			// 
			this.numTitleSpace.Location = new System.Drawing.Point(82, 130);
			this.numTitleSpace.Margin = new System.Windows.Forms.Padding(2);
			this.numTitleSpace.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numTitleSpace.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numTitleSpace.Name = "numTitleSpace";
			this.numTitleSpace.Size = new System.Drawing.Size(51, 23);
			this.numTitleSpace.TabIndex = 44;
			this.numTitleSpace.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(85, 165);
			this.txtTitle.Margin = new System.Windows.Forms.Padding(1);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(296, 23);
			this.txtTitle.TabIndex = 39;
			this.txtTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtTitle_MouseDoubleClick);
			// 
			// lbTitle
			// 
			this.lbTitle.AutoSize = true;
			this.lbTitle.Location = new System.Drawing.Point(18, 169);
			this.lbTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(29, 15);
			this.lbTitle.TabIndex = 38;
			this.lbTitle.Text = "Title";
			// 
			// lbTextSplit
			// 
			this.lbTextSplit.AutoSize = true;
			this.lbTextSplit.Location = new System.Drawing.Point(265, 134);
			this.lbTextSplit.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbTextSplit.Name = "lbTextSplit";
			this.lbTextSplit.Size = new System.Drawing.Size(54, 15);
			this.lbTextSplit.TabIndex = 36;
			this.lbTextSplit.Text = "Text Split";
			// 
			// btnBackground
			// 
			this.btnBackground.Location = new System.Drawing.Point(18, 95);
			this.btnBackground.Margin = new System.Windows.Forms.Padding(1);
			this.btnBackground.Name = "btnBackground";
			this.btnBackground.Size = new System.Drawing.Size(97, 22);
			this.btnBackground.TabIndex = 35;
			this.btnBackground.Text = "Background";
			this.btnBackground.UseVisualStyleBackColor = true;
			this.btnBackground.Click += new System.EventHandler(this.btnBackground_Click);
			// 
			// panelBackground
			// 
			this.panelBackground.Location = new System.Drawing.Point(133, 96);
			this.panelBackground.Margin = new System.Windows.Forms.Padding(1);
			this.panelBackground.Name = "panelBackground";
			this.panelBackground.Size = new System.Drawing.Size(69, 21);
			this.panelBackground.TabIndex = 34;
			// 
			// lbSpaceingY
			// 
			this.lbSpaceingY.AutoSize = true;
			this.lbSpaceingY.Location = new System.Drawing.Point(18, 134);
			this.lbSpaceingY.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbSpaceingY.Name = "lbSpaceingY";
			this.lbSpaceingY.Size = new System.Drawing.Size(56, 15);
			this.lbSpaceingY.TabIndex = 32;
			this.lbSpaceingY.Text = "SpacingY";
			// 
			// lbTitlePositionY
			// 
			this.lbTitlePositionY.AutoSize = true;
			this.lbTitlePositionY.Location = new System.Drawing.Point(141, 134);
			this.lbTitlePositionY.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbTitlePositionY.Name = "lbTitlePositionY";
			this.lbTitlePositionY.Size = new System.Drawing.Size(57, 15);
			this.lbTitlePositionY.TabIndex = 30;
			this.lbTitlePositionY.Text = "PositionY";
			// 
			// lbTitleBorder
			// 
			this.lbTitleBorder.AutoSize = true;
			this.lbTitleBorder.Location = new System.Drawing.Point(214, 99);
			this.lbTitleBorder.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbTitleBorder.Name = "lbTitleBorder";
			this.lbTitleBorder.Size = new System.Drawing.Size(53, 15);
			this.lbTitleBorder.TabIndex = 29;
			this.lbTitleBorder.Text = "BorderW";
			// 
			// btnTitleBorderColor
			// 
			this.btnTitleBorderColor.Location = new System.Drawing.Point(18, 60);
			this.btnTitleBorderColor.Margin = new System.Windows.Forms.Padding(1);
			this.btnTitleBorderColor.Name = "btnTitleBorderColor";
			this.btnTitleBorderColor.Size = new System.Drawing.Size(97, 22);
			this.btnTitleBorderColor.TabIndex = 28;
			this.btnTitleBorderColor.Text = "Border Color";
			this.btnTitleBorderColor.UseVisualStyleBackColor = true;
			this.btnTitleBorderColor.Click += new System.EventHandler(this.btnTitleBorderColor_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.richLogs);
			this.groupBox2.Location = new System.Drawing.Point(412, 4);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(403, 164);
			this.groupBox2.TabIndex = 43;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Logs";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnOutputRender);
			this.groupBox1.Controls.Add(this.btnInputRender);
			this.groupBox1.Controls.Add(this.lbOutputVideo);
			this.groupBox1.Controls.Add(this.txtOutputRender);
			this.groupBox1.Controls.Add(this.lbInputVideo);
			this.groupBox1.Controls.Add(this.txtInputRender);
			this.groupBox1.Controls.Add(this.richListVideo);
			this.groupBox1.Controls.Add(this.lbListVideo);
			this.groupBox1.Location = new System.Drawing.Point(13, 4);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(394, 164);
			this.groupBox1.TabIndex = 42;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Input-Output";
			// 
			// btnOutputRender
			// 
			this.btnOutputRender.Location = new System.Drawing.Point(316, 127);
			this.btnOutputRender.Margin = new System.Windows.Forms.Padding(1);
			this.btnOutputRender.Name = "btnOutputRender";
			this.btnOutputRender.Size = new System.Drawing.Size(65, 22);
			this.btnOutputRender.TabIndex = 17;
			this.btnOutputRender.Text = "Brown...";
			this.btnOutputRender.UseVisualStyleBackColor = true;
			this.btnOutputRender.Click += new System.EventHandler(this.btnOutputRender_Click);
			// 
			// btnInputRender
			// 
			this.btnInputRender.Location = new System.Drawing.Point(316, 93);
			this.btnInputRender.Margin = new System.Windows.Forms.Padding(1);
			this.btnInputRender.Name = "btnInputRender";
			this.btnInputRender.Size = new System.Drawing.Size(65, 22);
			this.btnInputRender.TabIndex = 16;
			this.btnInputRender.Text = "Brown...";
			this.btnInputRender.UseVisualStyleBackColor = true;
			this.btnInputRender.Click += new System.EventHandler(this.btnInputRender_Click);
			// 
			// lbOutputVideo
			// 
			this.lbOutputVideo.AutoSize = true;
			this.lbOutputVideo.Location = new System.Drawing.Point(18, 131);
			this.lbOutputVideo.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbOutputVideo.Name = "lbOutputVideo";
			this.lbOutputVideo.Size = new System.Drawing.Size(81, 15);
			this.lbOutputVideo.TabIndex = 7;
			this.lbOutputVideo.Text = "Ouput Render";
			// 
			// txtOutputRender
			// 
			this.txtOutputRender.Location = new System.Drawing.Point(116, 127);
			this.txtOutputRender.Margin = new System.Windows.Forms.Padding(1);
			this.txtOutputRender.Name = "txtOutputRender";
			this.txtOutputRender.Size = new System.Drawing.Size(196, 23);
			this.txtOutputRender.TabIndex = 8;
			// 
			// lbInputVideo
			// 
			this.lbInputVideo.AutoSize = true;
			this.lbInputVideo.Location = new System.Drawing.Point(18, 97);
			this.lbInputVideo.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbInputVideo.Name = "lbInputVideo";
			this.lbInputVideo.Size = new System.Drawing.Size(75, 15);
			this.lbInputVideo.TabIndex = 5;
			this.lbInputVideo.Text = "Input Render";
			// 
			// txtInputRender
			// 
			this.txtInputRender.Location = new System.Drawing.Point(116, 93);
			this.txtInputRender.Margin = new System.Windows.Forms.Padding(1);
			this.txtInputRender.Name = "txtInputRender";
			this.txtInputRender.Size = new System.Drawing.Size(197, 23);
			this.txtInputRender.TabIndex = 6;
			// 
			// richListVideo
			// 
			this.richListVideo.Location = new System.Drawing.Point(116, 18);
			this.richListVideo.Margin = new System.Windows.Forms.Padding(2);
			this.richListVideo.Name = "richListVideo";
			this.richListVideo.Size = new System.Drawing.Size(266, 67);
			this.richListVideo.TabIndex = 2;
			this.richListVideo.Text = "";
			// 
			// lbListVideo
			// 
			this.lbListVideo.AutoSize = true;
			this.lbListVideo.Location = new System.Drawing.Point(18, 28);
			this.lbListVideo.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbListVideo.Name = "lbListVideo";
			this.lbListVideo.Size = new System.Drawing.Size(58, 15);
			this.lbListVideo.TabIndex = 1;
			this.lbListVideo.Text = "List Video";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox7);
			this.tabPage4.Controls.Add(this.groupBox8);
			this.tabPage4.Controls.Add(this.groupBox10);
			this.tabPage4.Controls.Add(this.groupBox11);
			this.tabPage4.Controls.Add(this.groupBox12);
			this.tabPage4.Location = new System.Drawing.Point(4, 24);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(825, 533);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Xuất video";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnRestore);
			this.groupBox7.Controls.Add(this.button1);
			this.groupBox7.Controls.Add(this.btnOptionSave);
			this.groupBox7.Controls.Add(this.btnBatchRender);
			this.groupBox7.Controls.Add(this.label34);
			this.groupBox7.Controls.Add(this.numAdvanceThreads);
			this.groupBox7.Controls.Add(this.label24);
			this.groupBox7.Controls.Add(this.btnAdvanceDeleteConfig);
			this.groupBox7.Controls.Add(this.btnAdvanceAddConfig);
			this.groupBox7.Controls.Add(this.cbbAdvanceConfig);
			this.groupBox7.Controls.Add(this.lbAdvanceStatus);
			this.groupBox7.Controls.Add(this.label26);
			this.groupBox7.Controls.Add(this.btnAdvanceStart);
			this.groupBox7.Controls.Add(this.btnAdvanceSaveConfig);
			this.groupBox7.Controls.Add(this.btnAdvanceExit);
			this.groupBox7.Location = new System.Drawing.Point(488, 275);
			this.groupBox7.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox7.Size = new System.Drawing.Size(325, 249);
			this.groupBox7.TabIndex = 53;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Hành động";
			// 
			// btnRestore
			// 
			this.btnRestore.Location = new System.Drawing.Point(230, 198);
			this.btnRestore.Margin = new System.Windows.Forms.Padding(1);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(77, 22);
			this.btnRestore.TabIndex = 92;
			this.btnRestore.Text = "Khôi phục";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(153, 198);
			this.button1.Margin = new System.Windows.Forms.Padding(1);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(61, 22);
			this.button1.TabIndex = 91;
			this.button1.Text = "Lưu trữ";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnOptionSave
			// 
			this.btnOptionSave.Location = new System.Drawing.Point(235, 71);
			this.btnOptionSave.Margin = new System.Windows.Forms.Padding(1);
			this.btnOptionSave.Name = "btnOptionSave";
			this.btnOptionSave.Size = new System.Drawing.Size(72, 22);
			this.btnOptionSave.TabIndex = 90;
			this.btnOptionSave.Text = "Sao chép";
			this.btnOptionSave.UseVisualStyleBackColor = true;
			this.btnOptionSave.Click += new System.EventHandler(this.btnOptionSave_Click);
			// 
			// btnBatchRender
			// 
			this.btnBatchRender.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBatchRender.ForeColor = System.Drawing.SystemColors.InfoText;
			this.btnBatchRender.Location = new System.Drawing.Point(188, 114);
			this.btnBatchRender.Margin = new System.Windows.Forms.Padding(1);
			this.btnBatchRender.Name = "btnBatchRender";
			this.btnBatchRender.Size = new System.Drawing.Size(119, 22);
			this.btnBatchRender.TabIndex = 89;
			this.btnBatchRender.Text = "Xuất hàng loạt";
			this.btnBatchRender.UseVisualStyleBackColor = true;
			this.btnBatchRender.Click += new System.EventHandler(this.btnBatchRender_Click);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(13, 32);
			this.label34.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(55, 15);
			this.label34.TabIndex = 88;
			this.label34.Text = "Cấu hình";
			// 
			// numAdvanceThreads
			// 
			this.numAdvanceThreads.Location = new System.Drawing.Point(76, 114);
			this.numAdvanceThreads.Margin = new System.Windows.Forms.Padding(2);
			this.numAdvanceThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAdvanceThreads.Name = "numAdvanceThreads";
			this.numAdvanceThreads.Size = new System.Drawing.Size(43, 23);
			this.numAdvanceThreads.TabIndex = 87;
			this.numAdvanceThreads.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(13, 118);
			this.label24.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(41, 15);
			this.label24.TabIndex = 86;
			this.label24.Text = "Luồng";
			// 
			// btnAdvanceDeleteConfig
			// 
			this.btnAdvanceDeleteConfig.Location = new System.Drawing.Point(183, 71);
			this.btnAdvanceDeleteConfig.Margin = new System.Windows.Forms.Padding(1);
			this.btnAdvanceDeleteConfig.Name = "btnAdvanceDeleteConfig";
			this.btnAdvanceDeleteConfig.Size = new System.Drawing.Size(50, 22);
			this.btnAdvanceDeleteConfig.TabIndex = 66;
			this.btnAdvanceDeleteConfig.Text = "Xoá";
			this.btnAdvanceDeleteConfig.UseVisualStyleBackColor = true;
			this.btnAdvanceDeleteConfig.Click += new System.EventHandler(this.btnAdvanceDeleteConfig_Click);
			// 
			// btnAdvanceAddConfig
			// 
			this.btnAdvanceAddConfig.Location = new System.Drawing.Point(79, 71);
			this.btnAdvanceAddConfig.Margin = new System.Windows.Forms.Padding(1);
			this.btnAdvanceAddConfig.Name = "btnAdvanceAddConfig";
			this.btnAdvanceAddConfig.Size = new System.Drawing.Size(50, 22);
			this.btnAdvanceAddConfig.TabIndex = 42;
			this.btnAdvanceAddConfig.Text = "Thêm";
			this.btnAdvanceAddConfig.UseVisualStyleBackColor = true;
			this.btnAdvanceAddConfig.Click += new System.EventHandler(this.btnAdvanceAddConfig_Click);
			// 
			// cbbAdvanceConfig
			// 
			this.cbbAdvanceConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbAdvanceConfig.FormattingEnabled = true;
			this.cbbAdvanceConfig.ItemHeight = 15;
			this.cbbAdvanceConfig.Location = new System.Drawing.Point(76, 28);
			this.cbbAdvanceConfig.Margin = new System.Windows.Forms.Padding(1);
			this.cbbAdvanceConfig.MaxDropDownItems = 4;
			this.cbbAdvanceConfig.Name = "cbbAdvanceConfig";
			this.cbbAdvanceConfig.Size = new System.Drawing.Size(231, 23);
			this.cbbAdvanceConfig.Sorted = true;
			this.cbbAdvanceConfig.TabIndex = 41;
			this.cbbAdvanceConfig.SelectedValueChanged += new System.EventHandler(this.cbbAdvanceConfig_SelectedValueChanged);
			// 
			// lbAdvanceStatus
			// 
			this.lbAdvanceStatus.AutoSize = true;
			this.lbAdvanceStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAdvanceStatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lbAdvanceStatus.Location = new System.Drawing.Point(76, 161);
			this.lbAdvanceStatus.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lbAdvanceStatus.Name = "lbAdvanceStatus";
			this.lbAdvanceStatus.Size = new System.Drawing.Size(38, 15);
			this.lbAdvanceStatus.TabIndex = 36;
			this.lbAdvanceStatus.Text = "Đợi ...";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(13, 161);
			this.label26.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(59, 15);
			this.label26.TabIndex = 35;
			this.label26.Text = "Trạng thái";
			// 
			// btnAdvanceStart
			// 
			this.btnAdvanceStart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdvanceStart.ForeColor = System.Drawing.SystemColors.InfoText;
			this.btnAdvanceStart.Location = new System.Drawing.Point(131, 114);
			this.btnAdvanceStart.Margin = new System.Windows.Forms.Padding(1);
			this.btnAdvanceStart.Name = "btnAdvanceStart";
			this.btnAdvanceStart.Size = new System.Drawing.Size(57, 22);
			this.btnAdvanceStart.TabIndex = 32;
			this.btnAdvanceStart.Text = "Xuất";
			this.btnAdvanceStart.UseVisualStyleBackColor = true;
			this.btnAdvanceStart.Click += new System.EventHandler(this.btnAdvanceStart_Click);
			// 
			// btnAdvanceSaveConfig
			// 
			this.btnAdvanceSaveConfig.Location = new System.Drawing.Point(131, 71);
			this.btnAdvanceSaveConfig.Margin = new System.Windows.Forms.Padding(1);
			this.btnAdvanceSaveConfig.Name = "btnAdvanceSaveConfig";
			this.btnAdvanceSaveConfig.Size = new System.Drawing.Size(50, 22);
			this.btnAdvanceSaveConfig.TabIndex = 35;
			this.btnAdvanceSaveConfig.Text = "Lưu";
			this.btnAdvanceSaveConfig.UseVisualStyleBackColor = true;
			this.btnAdvanceSaveConfig.Click += new System.EventHandler(this.btnAdvanceSaveConfig_Click);
			// 
			// btnAdvanceExit
			// 
			this.btnAdvanceExit.Location = new System.Drawing.Point(259, 157);
			this.btnAdvanceExit.Margin = new System.Windows.Forms.Padding(1);
			this.btnAdvanceExit.Name = "btnAdvanceExit";
			this.btnAdvanceExit.Size = new System.Drawing.Size(48, 22);
			this.btnAdvanceExit.TabIndex = 34;
			this.btnAdvanceExit.Text = "Thoát";
			this.btnAdvanceExit.UseVisualStyleBackColor = true;
			this.btnAdvanceExit.Click += new System.EventHandler(this.btnAdvanceExit_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label85);
			this.groupBox8.Controls.Add(this.txtAdvanceScale);
			this.groupBox8.Controls.Add(this.txtVisibleLogo);
			this.groupBox8.Controls.Add(this.label44);
			this.groupBox8.Controls.Add(this.numFontSizeLogo);
			this.groupBox8.Controls.Add(this.label25);
			this.groupBox8.Controls.Add(this.numOpacityLogo);
			this.groupBox8.Controls.Add(this.label66);
			this.groupBox8.Controls.Add(this.btnColorLogo);
			this.groupBox8.Controls.Add(this.panelColorLogo);
			this.groupBox8.Controls.Add(this.numCloneLogo);
			this.groupBox8.Controls.Add(this.label65);
			this.groupBox8.Controls.Add(this.txtMinMaxLogo);
			this.groupBox8.Controls.Add(this.label23);
			this.groupBox8.Controls.Add(this.label32);
			this.groupBox8.Controls.Add(this.txtAdvanceCrop);
			this.groupBox8.Controls.Add(this.numAdvanceZoomTimeIn);
			this.groupBox8.Controls.Add(this.label30);
			this.groupBox8.Controls.Add(this.chkAdvanceZoom);
			this.groupBox8.Controls.Add(this.label52);
			this.groupBox8.Controls.Add(this.label51);
			this.groupBox8.Controls.Add(this.btnAdvancePreview);
			this.groupBox8.Controls.Add(this.label50);
			this.groupBox8.Controls.Add(this.label47);
			this.groupBox8.Controls.Add(this.label41);
			this.groupBox8.Controls.Add(this.label40);
			this.groupBox8.Controls.Add(this.label39);
			this.groupBox8.Controls.Add(this.txtAdvanceZoomPosition);
			this.groupBox8.Controls.Add(this.txtAdvanceZoomRatio);
			this.groupBox8.Controls.Add(this.numAdvanceZoomTime);
			this.groupBox8.Controls.Add(this.txtAdvanceLogo);
			this.groupBox8.Controls.Add(this.label29);
			this.groupBox8.Controls.Add(this.txtAdvanceBR);
			this.groupBox8.Controls.Add(this.txtAdvanceBL);
			this.groupBox8.Controls.Add(this.txtAdvanceTR);
			this.groupBox8.Controls.Add(this.txtAdvanceTL);
			this.groupBox8.Controls.Add(this.chkAdvancePerspective);
			this.groupBox8.Controls.Add(this.label28);
			this.groupBox8.Controls.Add(this.cbbAdvanceBackground);
			this.groupBox8.Controls.Add(this.label31);
			this.groupBox8.Controls.Add(this.numAdvanceSpeed);
			this.groupBox8.Location = new System.Drawing.Point(11, 275);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox8.Size = new System.Drawing.Size(473, 249);
			this.groupBox8.TabIndex = 52;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Tuỳ chọn xuất video";
			this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(105, 31);
			this.label85.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(53, 15);
			this.label85.TabIndex = 123;
			this.label85.Text = "Kéo giãn";
			// 
			// txtAdvanceScale
			// 
			this.txtAdvanceScale.Location = new System.Drawing.Point(163, 27);
			this.txtAdvanceScale.Margin = new System.Windows.Forms.Padding(1);
			this.txtAdvanceScale.Name = "txtAdvanceScale";
			this.txtAdvanceScale.Size = new System.Drawing.Size(85, 23);
			this.txtAdvanceScale.TabIndex = 122;
			this.txtAdvanceScale.Text = "1080:1080:0";
			// 
			// txtVisibleLogo
			// 
			this.txtVisibleLogo.Location = new System.Drawing.Point(329, 111);
			this.txtVisibleLogo.Margin = new System.Windows.Forms.Padding(1);
			this.txtVisibleLogo.Name = "txtVisibleLogo";
			this.txtVisibleLogo.Size = new System.Drawing.Size(51, 23);
			this.txtVisibleLogo.TabIndex = 121;
			this.txtVisibleLogo.Text = "2-5";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(278, 115);
			this.label44.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(48, 15);
			this.label44.TabIndex = 120;
			this.label44.Text = "Ẩn hiện";
			// 
			// numFontSizeLogo
			// 
			this.numFontSizeLogo.Location = new System.Drawing.Point(238, 111);
			this.numFontSizeLogo.Margin = new System.Windows.Forms.Padding(2);
			this.numFontSizeLogo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numFontSizeLogo.Name = "numFontSizeLogo";
			this.numFontSizeLogo.Size = new System.Drawing.Size(37, 23);
			this.numFontSizeLogo.TabIndex = 119;
			this.numFontSizeLogo.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(189, 115);
			this.label25.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(45, 15);
			this.label25.TabIndex = 118;
			this.label25.Text = "Cỡ chữ";
			// 
			// numOpacityLogo
			// 
			this.numOpacityLogo.Location = new System.Drawing.Point(411, 151);
			this.numOpacityLogo.Margin = new System.Windows.Forms.Padding(2);
			this.numOpacityLogo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numOpacityLogo.Name = "numOpacityLogo";
			this.numOpacityLogo.Size = new System.Drawing.Size(41, 23);
			this.numOpacityLogo.TabIndex = 117;
			this.numOpacityLogo.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(370, 155);
			this.label66.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(43, 15);
			this.label66.TabIndex = 116;
			this.label66.Text = "Độ mờ";
			// 
			// btnColorLogo
			// 
			this.btnColorLogo.Location = new System.Drawing.Point(263, 151);
			this.btnColorLogo.Margin = new System.Windows.Forms.Padding(1);
			this.btnColorLogo.Name = "btnColorLogo";
			this.btnColorLogo.Size = new System.Drawing.Size(53, 22);
			this.btnColorLogo.TabIndex = 115;
			this.btnColorLogo.Text = "Màu";
			this.btnColorLogo.UseVisualStyleBackColor = true;
			this.btnColorLogo.Click += new System.EventHandler(this.btnColorLogo_Click);
			// 
			// panelColorLogo
			// 
			this.panelColorLogo.Location = new System.Drawing.Point(318, 152);
			this.panelColorLogo.Margin = new System.Windows.Forms.Padding(1);
			this.panelColorLogo.Name = "panelColorLogo";
			this.panelColorLogo.Size = new System.Drawing.Size(48, 21);
			this.panelColorLogo.TabIndex = 114;
			// 
			// numCloneLogo
			// 
			this.numCloneLogo.Location = new System.Drawing.Point(213, 151);
			this.numCloneLogo.Margin = new System.Windows.Forms.Padding(2);
			this.numCloneLogo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numCloneLogo.Name = "numCloneLogo";
			this.numCloneLogo.Size = new System.Drawing.Size(43, 23);
			this.numCloneLogo.TabIndex = 113;
			this.numCloneLogo.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Location = new System.Drawing.Point(151, 155);
			this.label65.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(59, 15);
			this.label65.TabIndex = 112;
			this.label65.Text = "Nhân bản";
			// 
			// txtMinMaxLogo
			// 
			this.txtMinMaxLogo.Location = new System.Drawing.Point(98, 151);
			this.txtMinMaxLogo.Margin = new System.Windows.Forms.Padding(1);
			this.txtMinMaxLogo.Name = "txtMinMaxLogo";
			this.txtMinMaxLogo.Size = new System.Drawing.Size(51, 23);
			this.txtMinMaxLogo.TabIndex = 111;
			this.txtMinMaxLogo.Text = "200-300";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(19, 155);
			this.label23.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(76, 15);
			this.label23.TabIndex = 110;
			this.label23.Text = "Khoảng cách";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(19, 31);
			this.label32.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(25, 15);
			this.label32.TabIndex = 109;
			this.label32.Text = "Cắt";
			// 
			// txtAdvanceCrop
			// 
			this.txtAdvanceCrop.Location = new System.Drawing.Point(54, 27);
			this.txtAdvanceCrop.Margin = new System.Windows.Forms.Padding(1);
			this.txtAdvanceCrop.Name = "txtAdvanceCrop";
			this.txtAdvanceCrop.Size = new System.Drawing.Size(45, 23);
			this.txtAdvanceCrop.TabIndex = 108;
			this.txtAdvanceCrop.Text = "50:100";
			// 
			// numAdvanceZoomTimeIn
			// 
			this.numAdvanceZoomTimeIn.Location = new System.Drawing.Point(198, 198);
			this.numAdvanceZoomTimeIn.Margin = new System.Windows.Forms.Padding(2);
			this.numAdvanceZoomTimeIn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAdvanceZoomTimeIn.Name = "numAdvanceZoomTimeIn";
			this.numAdvanceZoomTimeIn.Size = new System.Drawing.Size(43, 23);
			this.numAdvanceZoomTimeIn.TabIndex = 107;
			this.numAdvanceZoomTimeIn.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(93, 202);
			this.label30.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(26, 15);
			this.label30.TabIndex = 106;
			this.label30.Text = "Vào";
			// 
			// chkAdvanceZoom
			// 
			this.chkAdvanceZoom.AutoSize = true;
			this.chkAdvanceZoom.Location = new System.Drawing.Point(19, 200);
			this.chkAdvanceZoom.Margin = new System.Windows.Forms.Padding(2);
			this.chkAdvanceZoom.Name = "chkAdvanceZoom";
			this.chkAdvanceZoom.Size = new System.Drawing.Size(75, 19);
			this.chkAdvanceZoom.TabIndex = 104;
			this.chkAdvanceZoom.Text = "Phóng to";
			this.chkAdvanceZoom.UseVisualStyleBackColor = true;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(362, 202);
			this.label52.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(31, 15);
			this.label52.TabIndex = 97;
			this.label52.Text = "Vị trí";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(261, 202);
			this.label51.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(66, 15);
			this.label51.TabIndex = 96;
		}
	}
}
