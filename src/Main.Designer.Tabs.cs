/*
 * Positions, labels and wires event handlers for controls on the phone, AI-cut, file-management
 * and auto-upload tabs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Render
{
    public partial class Main : Form
    {
        private void InitializeComponentPart4()
        {
            label7.Visible = false;
            txtNgrok.Location = new System.Drawing.Point(134, 92);
            txtNgrok.Margin = new Padding(1);
            txtNgrok.Name = "txtNgrok";
            txtNgrok.Size = new System.Drawing.Size(324, 23);
            txtNgrok.TabIndex = 3;
            txtNgrok.Visible = false;

            tabPage5.Controls.Add(btnSaveConfigMobile);
            tabPage5.Controls.Add(btnClearCheckList);
            tabPage5.Controls.Add(label37);
            tabPage5.Controls.Add(txtLimitFiles);
            tabPage5.Controls.Add(btnMoveFile);
            tabPage5.Controls.Add(checkListFolder);
            tabPage5.Controls.Add(label36);
            tabPage5.Controls.Add(txtNameMoveFolder);
            tabPage5.Controls.Add(btnSelectFolderMobile);
            tabPage5.Controls.Add(label35);
            tabPage5.Controls.Add(txtFolderMobile);
            tabPage5.Controls.Add(btnSelectFolderVideo);
            tabPage5.Controls.Add(label33);
            tabPage5.Controls.Add(txtFolderVideo);
            tabPage5.Location = new Point(4, 24);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(825, 533);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Điện thoại";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnSaveConfigMobile
            // 
            btnSaveConfigMobile.Location = new Point(336, 488);
            btnSaveConfigMobile.Margin = new Padding(1);
            btnSaveConfigMobile.Name = "btnSaveConfigMobile";
            btnSaveConfigMobile.Size = new Size(65, 22);
            btnSaveConfigMobile.TabIndex = 30;
            btnSaveConfigMobile.Text = "Lưu";
            btnSaveConfigMobile.UseVisualStyleBackColor = true;
            btnSaveConfigMobile.Click += btnSaveConfigMobile_Click;
            // 
            // btnClearCheckList
            // 
            btnClearCheckList.Location = new Point(199, 488);
            btnClearCheckList.Margin = new Padding(1);
            btnClearCheckList.Name = "btnClearCheckList";
            btnClearCheckList.Size = new Size(65, 22);
            btnClearCheckList.TabIndex = 29;
            btnClearCheckList.Text = "Làm mới";
            btnClearCheckList.UseVisualStyleBackColor = true;
            btnClearCheckList.Click += btnClearCheckList_Click;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(251, 97);
            label37.Margin = new Padding(1, 0, 1, 0);
            label37.Name = "label37";
            label37.Size = new Size(83, 15);
            label37.TabIndex = 27;
            label37.Text = "Giới hạn video";
            // 
            // txtLimitFiles
            // 
            txtLimitFiles.Location = new Point(336, 94);
            txtLimitFiles.Margin = new Padding(1);
            txtLimitFiles.Name = "txtLimitFiles";
            txtLimitFiles.Size = new Size(68, 23);
            txtLimitFiles.TabIndex = 28;
            txtLimitFiles.Text = "6";
            // 
            // btnMoveFile
            // 
            btnMoveFile.Location = new Point(129, 488);
            btnMoveFile.Margin = new Padding(1);
            btnMoveFile.Name = "btnMoveFile";
            btnMoveFile.Size = new Size(65, 22);
            btnMoveFile.TabIndex = 26;
            btnMoveFile.Text = "Chuyển";
            btnMoveFile.UseVisualStyleBackColor = true;
            btnMoveFile.Click += btnMoveFile_Click;
            // 
            // checkListFolder
            // 
            checkListFolder.FormattingEnabled = true;
            checkListFolder.Location = new Point(129, 146);
            checkListFolder.Name = "checkListFolder";
            checkListFolder.Size = new Size(275, 328);
            checkListFolder.TabIndex = 25;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(19, 97);
            label36.Margin = new Padding(1, 0, 1, 0);
            label36.Name = "label36";
            label36.Size = new Size(77, 15);
            label36.TabIndex = 23;
            label36.Text = "Thư mục con";
            // 
            // txtNameMoveFolder
            // 
            txtNameMoveFolder.Location = new Point(131, 94);
            txtNameMoveFolder.Margin = new Padding(1);
            txtNameMoveFolder.Name = "txtNameMoveFolder";
            txtNameMoveFolder.Size = new Size(90, 23);
            txtNameMoveFolder.TabIndex = 24;
            txtNameMoveFolder.Text = "US1";
            // 
            // btnSelectFolderMobile
            // 
            btnSelectFolderMobile.Location = new Point(406, 56);
            btnSelectFolderMobile.Margin = new Padding(1);
            btnSelectFolderMobile.Name = "btnSelectFolderMobile";
            btnSelectFolderMobile.Size = new Size(65, 22);
            btnSelectFolderMobile.TabIndex = 22;
            btnSelectFolderMobile.Text = "Chọn...";
            btnSelectFolderMobile.UseVisualStyleBackColor = true;
            btnSelectFolderMobile.Click += btnSelectFolderMobile_Click;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new Point(19, 59);
            label35.Margin = new Padding(1, 0, 1, 0);
            label35.Name = "label35";
            label35.Size = new Size(74, 15);
            label35.TabIndex = 20;
            label35.Text = "Thư mục lưu";
            // 
            // txtFolderMobile
            // 
            txtFolderMobile.Location = new Point(131, 56);
            txtFolderMobile.Margin = new Padding(1);
            txtFolderMobile.Name = "txtFolderMobile";
            txtFolderMobile.Size = new Size(273, 23);
            txtFolderMobile.TabIndex = 21;
            // 
            // btnSelectFolderVideo
            // 
            btnSelectFolderVideo.Location = new Point(406, 20);
            btnSelectFolderVideo.Margin = new Padding(1);
            btnSelectFolderVideo.Name = "btnSelectFolderVideo";
            btnSelectFolderVideo.Size = new Size(65, 22);
            btnSelectFolderVideo.TabIndex = 19;
            btnSelectFolderVideo.Text = "Chọn...";
            btnSelectFolderVideo.UseVisualStyleBackColor = true;
            btnSelectFolderVideo.Click += btnSelectFolderVideo_Click;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(19, 23);
            label33.Margin = new Padding(1, 0, 1, 0);
            label33.Name = "label33";
            label33.Size = new Size(86, 15);
            label33.TabIndex = 17;
            label33.Text = "Thư mục video";
            // 
            // txtFolderVideo
            // 
            txtFolderVideo.Location = new Point(131, 20);
            txtFolderVideo.Margin = new Padding(1);
            txtFolderVideo.Name = "txtFolderVideo";
            txtFolderVideo.Size = new Size(273, 23);
            txtFolderVideo.TabIndex = 18;
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(label60);
            tabPage6.Controls.Add(lbPromtAi);
            tabPage6.Controls.Add(btnCheckPrompt);
            tabPage6.Controls.Add(btnChecksplit);
            tabPage6.Controls.Add(groupBox15);
            tabPage6.Controls.Add(label62);
            tabPage6.Controls.Add(lbSplitAi);
            tabPage6.Controls.Add(label64);
            tabPage6.Controls.Add(lbVideoAi);
            tabPage6.Controls.Add(groupBox14);
            tabPage6.Controls.Add(groupBox13);
            tabPage6.Controls.Add(groupBox9);
            tabPage6.Controls.Add(btnSaveConfigAi);
            tabPage6.Controls.Add(btnCutLossless);
            tabPage6.Controls.Add(label59);
            tabPage6.Controls.Add(lbStatusSplit);
            tabPage6.Controls.Add(label57);
            tabPage6.Controls.Add(lbStatusPromt);
            tabPage6.Controls.Add(btnAddHighlight);
            tabPage6.Controls.Add(lbDurationVideo);
            tabPage6.Controls.Add(lbCountVideoFolder);
            tabPage6.Controls.Add(btnSavePromt);
            tabPage6.Controls.Add(label49);
            tabPage6.Controls.Add(cbbFileVideo);
            tabPage6.Controls.Add(label48);
            tabPage6.Controls.Add(cbbFolderChannel);
            tabPage6.Controls.Add(btnSelectFolderAi);
            tabPage6.Controls.Add(label45);
            tabPage6.Controls.Add(txtFolderVideoAi);
            tabPage6.Location = new Point(4, 24);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(825, 533);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Cắt A.I";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new Point(201, 501);
            label60.Margin = new Padding(1, 0, 1, 0);
            label60.Name = "label60";
            label60.Size = new Size(50, 15);
            label60.TabIndex = 139;
            label60.Text = "Prompt:";
            label60.Visible = false;
            // 
            // lbPromtAi
            // 
            lbPromtAi.AutoSize = true;
            lbPromtAi.ForeColor = Color.Green;
            lbPromtAi.Location = new Point(253, 501);
            lbPromtAi.Margin = new Padding(1, 0, 1, 0);
            lbPromtAi.Name = "lbPromtAi";
            lbPromtAi.Size = new Size(13, 15);
            lbPromtAi.TabIndex = 138;
            lbPromtAi.Text = "0";
            lbPromtAi.Visible = false;
            // 
            // btnCheckPrompt
            // 
            btnCheckPrompt.Location = new Point(415, 494);
            btnCheckPrompt.Margin = new Padding(1);
            btnCheckPrompt.Name = "btnCheckPrompt";
            btnCheckPrompt.Size = new Size(108, 28);
            btnCheckPrompt.TabIndex = 137;
            btnCheckPrompt.Text = "Kiểm tra prompt";
            btnCheckPrompt.UseVisualStyleBackColor = true;
            btnCheckPrompt.Visible = false;
            btnCheckPrompt.Click += btnCheckPrompt_Click;
            // 
            // btnChecksplit
            // 
            btnChecksplit.Location = new Point(321, 494);
            btnChecksplit.Margin = new Padding(1);
            btnChecksplit.Name = "btnChecksplit";
            btnChecksplit.Size = new Size(92, 28);
            btnChecksplit.TabIndex = 135;
            btnChecksplit.Text = "Kiểm tra cắt";
            btnChecksplit.UseVisualStyleBackColor = true;
            btnChecksplit.Click += btnChecksplit_Click;
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(richListProfile);
            groupBox15.Location = new Point(26, 327);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(398, 152);
            groupBox15.TabIndex = 134;
            groupBox15.TabStop = false;
            groupBox15.Text = "Danh sách profile";
            groupBox15.Visible = false;
            // 
            // richListProfile
            // 
            richListProfile.Location = new Point(6, 15);
            richListProfile.Name = "richListProfile";
            richListProfile.Size = new Size(387, 131);
            richListProfile.TabIndex = 94;
            richListProfile.Text = "";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new Point(108, 501);
            label62.Margin = new Padding(1, 0, 1, 0);
            label62.Name = "label62";
            label62.Size = new Size(43, 15);
            label62.TabIndex = 122;
            label62.Text = "Đã cắt:";
            // 
            // lbSplitAi
            // 
            lbSplitAi.AutoSize = true;
            lbSplitAi.ForeColor = Color.Green;
            lbSplitAi.Location = new Point(159, 501);
            lbSplitAi.Margin = new Padding(1, 0, 1, 0);
            lbSplitAi.Name = "lbSplitAi";
            lbSplitAi.Size = new Size(13, 15);
            lbSplitAi.TabIndex = 121;
            lbSplitAi.Text = "0";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new Point(26, 501);
            label64.Margin = new Padding(1, 0, 1, 0);
            label64.Name = "label64";
            label64.Size = new Size(45, 15);
            label64.TabIndex = 120;
            label64.Text = "Videos:";
            // 
            // lbVideoAi
            // 
            lbVideoAi.AutoSize = true;
            lbVideoAi.ForeColor = Color.Green;
            lbVideoAi.Location = new Point(73, 501);
            lbVideoAi.Margin = new Padding(1, 0, 1, 0);
            lbVideoAi.Name = "lbVideoAi";
            lbVideoAi.Size = new Size(13, 15);
            lbVideoAi.TabIndex = 119;
            lbVideoAi.Text = "0";
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(richPromt);
            groupBox14.Location = new Point(26, 195);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(399, 284);
            groupBox14.TabIndex = 116;
            groupBox14.TabStop = false;
            groupBox14.Text = "Prompt";
            // 
            // richPromt
            // 
            richPromt.Location = new Point(6, 15);
            richPromt.Name = "richPromt";
            richPromt.Size = new Size(387, 263);
            richPromt.TabIndex = 93;
            richPromt.Text = "";
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(richHightlight);
            groupBox13.Location = new Point(431, 195);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(383, 126);
            groupBox13.TabIndex = 115;
            groupBox13.TabStop = false;
            groupBox13.Text = "Cắt highlight";
            // 
            // richHightlight
            // 
            richHightlight.Location = new Point(6, 15);
            richHightlight.Name = "richHightlight";
            richHightlight.Size = new Size(371, 105);
            richHightlight.TabIndex = 102;
            richHightlight.Text = "";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(richLogLossless);
            groupBox9.Location = new Point(431, 327);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(383, 152);
            groupBox9.TabIndex = 114;
            groupBox9.TabStop = false;
            groupBox9.Text = "Nhật kí";
            // 
            // richLogLossless
            // 
            richLogLossless.Location = new Point(6, 15);
            richLogLossless.Name = "richLogLossless";
            richLogLossless.Size = new Size(371, 131);
            richLogLossless.TabIndex = 103;
            richLogLossless.Text = "";
            richLogLossless.TextChanged += richLogLossless_TextChanged;
            // 
            // btnSaveConfigAi
            // 
            btnSaveConfigAi.Location = new Point(715, 19);
            btnSaveConfigAi.Margin = new Padding(1);
            btnSaveConfigAi.Name = "btnSaveConfigAi";
            btnSaveConfigAi.Size = new Size(98, 22);
            btnSaveConfigAi.TabIndex = 113;
            btnSaveConfigAi.Text = "Lưu cấu hình";
            btnSaveConfigAi.UseVisualStyleBackColor = true;
            btnSaveConfigAi.Click += btnSaveConfigAi_Click;
            // 
            // btnCutLossless
            // 
            btnCutLossless.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCutLossless.Location = new Point(693, 494);
            btnCutLossless.Margin = new Padding(1);
            btnCutLossless.Name = "btnCutLossless";
            btnCutLossless.Size = new Size(121, 28);
            btnCutLossless.TabIndex = 112;
            btnCutLossless.Text = "Cắt video";
            btnCutLossless.UseVisualStyleBackColor = true;
            btnCutLossless.Click += btnCutLossless_Click;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new Point(137, 128);
            label59.Margin = new Padding(1, 0, 1, 0);
            label59.Name = "label59";
            label59.Size = new Size(96, 15);
            label59.TabIndex = 111;
            label59.Text = "Đã cắt Hightligh:";
            // 
            // lbStatusSplit
            // 
            lbStatusSplit.AutoSize = true;
            lbStatusSplit.ForeColor = Color.Red;
            lbStatusSplit.Location = new Point(235, 128);
            lbStatusSplit.Margin = new Padding(1, 0, 1, 0);
            lbStatusSplit.Name = "lbStatusSplit";
            lbStatusSplit.Size = new Size(23, 15);
            lbStatusSplit.TabIndex = 110;
            lbStatusSplit.Text = "No";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new Point(137, 81);
            label57.Margin = new Padding(1, 0, 1, 0);
            label57.Name = "label57";
            label57.Size = new Size(50, 15);
            label57.TabIndex = 108;
            label57.Text = "Prompt:";
            label57.Visible = false;
            // 
            // lbStatusPromt
            // 
            lbStatusPromt.AutoSize = true;
            lbStatusPromt.ForeColor = Color.Red;
            lbStatusPromt.Location = new Point(189, 81);
            lbStatusPromt.Margin = new Padding(1, 0, 1, 0);
            lbStatusPromt.Name = "lbStatusPromt";
            lbStatusPromt.Size = new Size(23, 15);
            lbStatusPromt.TabIndex = 106;
            lbStatusPromt.Text = "No";
            lbStatusPromt.Visible = false;
            // 
            // btnAddHighlight
            // 
            btnAddHighlight.Location = new Point(431, 163);
            btnAddHighlight.Margin = new Padding(1);
            btnAddHighlight.Name = "btnAddHighlight";
            btnAddHighlight.Size = new Size(115, 28);
            btnAddHighlight.TabIndex = 105;
            btnAddHighlight.Text = "Thêm highlight";
            btnAddHighlight.UseVisualStyleBackColor = true;
            btnAddHighlight.Click += btnAddHighlight_Click;
            // 
            // lbDurationVideo
            // 
            lbDurationVideo.AutoSize = true;
            lbDurationVideo.Location = new Point(370, 108);
            lbDurationVideo.Margin = new Padding(1, 0, 1, 0);
            lbDurationVideo.Name = "lbDurationVideo";
            lbDurationVideo.Size = new Size(54, 15);
            lbDurationVideo.TabIndex = 104;
            lbDurationVideo.Text = "00:00:00s";
            lbDurationVideo.Click += lbDurationVideo_Click;
            lbDurationVideo.DoubleClick += lbDurationVideo_DoubleClick;
            // 
            // lbCountVideoFolder
            // 
            lbCountVideoFolder.AutoSize = true;
            lbCountVideoFolder.Location = new Point(370, 61);
            lbCountVideoFolder.Margin = new Padding(1, 0, 1, 0);
            lbCountVideoFolder.Name = "lbCountVideoFolder";
            lbCountVideoFolder.Size = new Size(50, 15);
            lbCountVideoFolder.TabIndex = 103;
            lbCountVideoFolder.Text = "0 videos";
            // 
            // btnSavePromt
            // 
            btnSavePromt.Location = new Point(26, 163);
            btnSavePromt.Margin = new Padding(1);
            btnSavePromt.Name = "btnSavePromt";
            btnSavePromt.Size = new Size(123, 28);
            btnSavePromt.TabIndex = 101;
            btnSavePromt.Text = "Lưu prompt riêng";
            btnSavePromt.UseVisualStyleBackColor = true;
            btnSavePromt.Visible = false;
            btnSavePromt.Click += btnSavePromt_Click;
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new Point(26, 108);
            label49.Margin = new Padding(1, 0, 1, 0);
            label49.Name = "label49";
            label49.Size = new Size(57, 15);
            label49.TabIndex = 92;
            label49.Text = "Tên video";
            // 
            // cbbFileVideo
            // 
            cbbFileVideo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbFileVideo.FormattingEnabled = true;
            cbbFileVideo.ItemHeight = 15;
            cbbFileVideo.Location = new Point(137, 104);
            cbbFileVideo.Margin = new Padding(1);
            cbbFileVideo.MaxDropDownItems = 4;
            cbbFileVideo.Name = "cbbFileVideo";
            cbbFileVideo.Size = new Size(217, 23);
            cbbFileVideo.Sorted = true;
            cbbFileVideo.TabIndex = 91;
            cbbFileVideo.SelectedValueChanged += cbbFileVideo_SelectedValueChanged;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new Point(26, 61);
            label48.Margin = new Padding(1, 0, 1, 0);
            label48.Name = "label48";
            label48.Size = new Size(73, 15);
            label48.TabIndex = 90;
            label48.Text = "Tên thư mục";
            // 
            // cbbFolderChannel
            // 
            cbbFolderChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbFolderChannel.FormattingEnabled = true;
            cbbFolderChannel.ItemHeight = 15;
            cbbFolderChannel.Location = new Point(137, 57);
            cbbFolderChannel.Margin = new Padding(1);
            cbbFolderChannel.MaxDropDownItems = 4;
            cbbFolderChannel.Name = "cbbFolderChannel";
            cbbFolderChannel.Size = new Size(217, 23);
            cbbFolderChannel.Sorted = true;
            cbbFolderChannel.TabIndex = 89;
            cbbFolderChannel.SelectedValueChanged += cbbFolderChannel_SelectedValueChanged;
            // 
            // btnSelectFolderAi
            // 
            btnSelectFolderAi.Location = new Point(370, 15);
            btnSelectFolderAi.Margin = new Padding(1);
            btnSelectFolderAi.Name = "btnSelectFolderAi";
            btnSelectFolderAi.Size = new Size(65, 22);
            btnSelectFolderAi.TabIndex = 22;
            btnSelectFolderAi.Text = "Chọn...";
            btnSelectFolderAi.UseVisualStyleBackColor = true;
            btnSelectFolderAi.Click += btnSelectFolderAi_Click;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new Point(26, 19);
            label45.Margin = new Padding(1, 0, 1, 0);
            label45.Name = "label45";
            label45.Size = new Size(86, 15);
            label45.TabIndex = 20;
            label45.Text = "Thư mục video";
            // 
            // txtFolderVideoAi
            // 
            txtFolderVideoAi.Location = new Point(137, 15);
            txtFolderVideoAi.Margin = new Padding(1);
            txtFolderVideoAi.Name = "txtFolderVideoAi";
            txtFolderVideoAi.Size = new Size(217, 23);
            txtFolderVideoAi.TabIndex = 21;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(btnSelectFolderPassTiktok);
            tabPage7.Controls.Add(btnRestoreNameFile);
            tabPage7.Controls.Add(btnRenameToNumber);
            tabPage7.Controls.Add(btnDeleteConfigNotList);
            tabPage7.Controls.Add(btnDeleteFolderNotList);
            tabPage7.Controls.Add(btnDeleteFilesBackup);
            tabPage7.Controls.Add(btnRestoreFiles);
            tabPage7.Controls.Add(btnBackupFiles);
            tabPage7.Controls.Add(btnNormalFiles);
            tabPage7.Controls.Add(btnDeleteFilesNotRender);
            tabPage7.Controls.Add(btnCountFilesRender);
            tabPage7.Controls.Add(btnCountFilesTotal);
            tabPage7.Controls.Add(groupBox17);
            tabPage7.Controls.Add(groupBox16);
            tabPage7.Location = new Point(4, 24);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new Size(825, 533);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "Quản lí tệp";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnSelectFolderPassTiktok
            // 
            btnSelectFolderPassTiktok.Location = new Point(294, 441);
            btnSelectFolderPassTiktok.Name = "btnSelectFolderPassTiktok";
            btnSelectFolderPassTiktok.Size = new Size(57, 68);
            btnSelectFolderPassTiktok.TabIndex = 117;
            btnSelectFolderPassTiktok.Text = "Chọn";
            btnSelectFolderPassTiktok.UseVisualStyleBackColor = true;
            btnSelectFolderPassTiktok.Click += btnSelectFolderPassTiktok_Click;
            // 
            // btnRestoreNameFile
            // 
            btnRestoreNameFile.Location = new Point(357, 486);
            btnRestoreNameFile.Name = "btnRestoreNameFile";
            btnRestoreNameFile.Size = new Size(170, 23);
            btnRestoreNameFile.TabIndex = 116;
            btnRestoreNameFile.Text = "Khôi phục lại tên";
            btnRestoreNameFile.UseVisualStyleBackColor = true;
            btnRestoreNameFile.Click += btnRestoreNameFile_Click;
            // 
            // btnRenameToNumber
            // 
            btnRenameToNumber.Location = new Point(357, 441);
            btnRenameToNumber.Name = "btnRenameToNumber";
            btnRenameToNumber.Size = new Size(170, 23);
            btnRenameToNumber.TabIndex = 115;
            btnRenameToNumber.Text = "Đổi tên thành số";
            btnRenameToNumber.UseVisualStyleBackColor = true;
            btnRenameToNumber.Click += button11_Click;
            // 
            // btnDeleteConfigNotList
            // 
            btnDeleteConfigNotList.Location = new Point(297, 396);
            btnDeleteConfigNotList.Name = "btnDeleteConfigNotList";
            btnDeleteConfigNotList.Size = new Size(230, 23);
            btnDeleteConfigNotList.TabIndex = 114;
            btnDeleteConfigNotList.Text = "Xoá config không dùng";
            btnDeleteConfigNotList.UseVisualStyleBackColor = true;
            btnDeleteConfigNotList.Click += btnDeleteConfigNotList_Click;
            // 
            // btnDeleteFolderNotList
            // 
            btnDeleteFolderNotList.Location = new Point(297, 351);
            btnDeleteFolderNotList.Name = "btnDeleteFolderNotList";
            btnDeleteFolderNotList.Size = new Size(230, 23);
            btnDeleteFolderNotList.TabIndex = 113;
            btnDeleteFolderNotList.Text = "Xoá thư mục kênh";
            btnDeleteFolderNotList.UseVisualStyleBackColor = true;
            btnDeleteFolderNotList.Click += btnDeleteFolderNotList_Click;
            // 
            // btnDeleteFilesBackup
            // 
            btnDeleteFilesBackup.ForeColor = Color.Green;
            btnDeleteFilesBackup.Location = new Point(297, 306);
            btnDeleteFilesBackup.Name = "btnDeleteFilesBackup";
            btnDeleteFilesBackup.Size = new Size(230, 23);
            btnDeleteFilesBackup.TabIndex = 112;
            btnDeleteFilesBackup.Text = "Xoá video lưu trữ";
            btnDeleteFilesBackup.UseVisualStyleBackColor = true;
            btnDeleteFilesBackup.Click += btnDeleteFilesBackup_Click;
            // 
            // btnRestoreFiles
            // 
            btnRestoreFiles.Location = new Point(297, 261);
            btnRestoreFiles.Name = "btnRestoreFiles";
            btnRestoreFiles.Size = new Size(230, 23);
            btnRestoreFiles.TabIndex = 111;
            btnRestoreFiles.Text = "Khôi phục video nguồn";
            btnRestoreFiles.UseVisualStyleBackColor = true;
            btnRestoreFiles.Click += btnRestoreFiles_Click;
            // 
            // btnBackupFiles
            // 
            btnBackupFiles.Location = new Point(297, 216);
            btnBackupFiles.Name = "btnBackupFiles";
            btnBackupFiles.Size = new Size(230, 23);
            btnBackupFiles.TabIndex = 110;
            btnBackupFiles.Text = "Lưu trữ video nguồn";
            btnBackupFiles.UseVisualStyleBackColor = true;
            btnBackupFiles.Click += btnBackupFiles_Click;
            // 
            // btnNormalFiles
            // 
            btnNormalFiles.ForeColor = Color.Green;
            btnNormalFiles.Location = new Point(297, 171);
            btnNormalFiles.Name = "btnNormalFiles";
            btnNormalFiles.Size = new Size(230, 23);
            btnNormalFiles.TabIndex = 109;
            btnNormalFiles.Text = "Chuẩn hoá tên video";
            btnNormalFiles.UseVisualStyleBackColor = true;
            btnNormalFiles.Click += btnNormalFiles_Click;
            // 
            // btnDeleteFilesNotRender
            // 
            btnDeleteFilesNotRender.ForeColor = Color.Green;
            btnDeleteFilesNotRender.Location = new Point(297, 126);
            btnDeleteFilesNotRender.Name = "btnDeleteFilesNotRender";
            btnDeleteFilesNotRender.Size = new Size(230, 23);
            btnDeleteFilesNotRender.TabIndex = 108;
            btnDeleteFilesNotRender.Text = "Dọn rác";
            btnDeleteFilesNotRender.UseVisualStyleBackColor = true;
            btnDeleteFilesNotRender.Click += btnDeleteFilesNotRender_Click;
            // 
            // btnCountFilesRender
            // 
            btnCountFilesRender.ForeColor = Color.Green;
            btnCountFilesRender.Location = new Point(297, 81);
            btnCountFilesRender.Name = "btnCountFilesRender";
            btnCountFilesRender.Size = new Size(230, 23);
            btnCountFilesRender.TabIndex = 107;
            btnCountFilesRender.Text = "Đếm video đã render";
            btnCountFilesRender.UseVisualStyleBackColor = true;
            btnCountFilesRender.Click += btnCountFilesRender_Click;
            // 
            // btnCountFilesTotal
            // 
            btnCountFilesTotal.ForeColor = Color.Green;
            btnCountFilesTotal.Location = new Point(297, 36);
            btnCountFilesTotal.Name = "btnCountFilesTotal";
            btnCountFilesTotal.Size = new Size(230, 23);
            btnCountFilesTotal.TabIndex = 106;
            btnCountFilesTotal.Text = "Đếm video thư mục con";
            btnCountFilesTotal.UseVisualStyleBackColor = true;
            btnCountFilesTotal.Click += btnCountFilesTotal_Click;
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(richResultManager);
            groupBox17.Location = new Point(571, 3);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(243, 517);
            groupBox17.TabIndex = 105;
            groupBox17.TabStop = false;
            groupBox17.Text = "Kết quả";
            // 
            // richResultManager
            // 
            richResultManager.Location = new Point(6, 22);
            richResultManager.Name = "richResultManager";
            richResultManager.Size = new Size(230, 489);
            richResultManager.TabIndex = 103;
            richResultManager.Text = "";
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(richInputManager);
            groupBox16.Location = new Point(11, 3);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(243, 517);
            groupBox16.TabIndex = 104;
            groupBox16.TabStop = false;
            groupBox16.Text = "Đầu vào";
            // 
            // richInputManager
            // 
            richInputManager.Location = new Point(6, 22);
            richInputManager.Name = "richInputManager";
            richInputManager.Size = new Size(230, 489);
            richInputManager.TabIndex = 103;
            richInputManager.Text = "";
            richInputManager.TextChanged += richTextBox1_TextChanged;
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(btnUpdateTool);
            tabPage8.Controls.Add(lbDownload);
            tabPage8.Controls.Add(label55);
            tabPage8.Controls.Add(label56);
            tabPage8.Controls.Add(numThreads);
            tabPage8.Controls.Add(label13);
            tabPage8.Controls.Add(txtTimeDelay);
            tabPage8.Controls.Add(numIgnoreRender);
            tabPage8.Controls.Add(btnIgnoreRender);
            tabPage8.Controls.Add(btnOpenWeb);
            tabPage8.Controls.Add(btnDeleteAutoRender);
            tabPage8.Controls.Add(btnSaveAutoRender);
            tabPage8.Controls.Add(groupBox20);
            tabPage8.Controls.Add(groupBox19);
            tabPage8.Controls.Add(groupBox18);
            tabPage8.Controls.Add(label54);
            tabPage8.Controls.Add(btnStartAutoRender);
            tabPage8.Controls.Add(btnSelectPathAutoRender);
            tabPage8.Controls.Add(txtPathFolderAutoRender);
            tabPage8.Controls.Add(dgvAutoRender);
            tabPage8.Location = new Point(4, 24);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new Size(825, 533);
            tabPage8.TabIndex = 7;
            tabPage8.Text = "Tải lên tự động";
            tabPage8.UseVisualStyleBackColor = true;
            tabPage8.Click += tabPage8_Click;
            // 
            // btnUpdateTool
            // 
            btnUpdateTool.Location = new Point(554, 16);
            btnUpdateTool.Name = "btnUpdateTool";
            btnUpdateTool.Size = new Size(127, 30);
            btnUpdateTool.TabIndex = 35;
            btnUpdateTool.Text = "Cập nhật Tool";
            btnUpdateTool.UseVisualStyleBackColor = true;
            btnUpdateTool.Click += btnUpdateTool_Click;
            // 
            // lbDownload
            // 
            lbDownload.AutoSize = true;
            lbDownload.Location = new Point(465, 26);
            lbDownload.Name = "lbDownload";
            lbDownload.Size = new Size(24, 15);
            lbDownload.TabIndex = 34;
            lbDownload.Text = "0/0";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new Point(381, 26);
            label55.Name = "label55";
            label55.Size = new Size(74, 15);
            label55.TabIndex = 33;
            label55.Text = "Đã tải/Nhận:";
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new Point(101, 501);
            label56.Name = "label56";
            label56.Size = new Size(41, 15);
            label56.TabIndex = 32;
            label56.Text = "Luồng";
            // 
            // numThreads
            // 
            numThreads.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numThreads.Location = new Point(147, 497);
            numThreads.Name = "numThreads";
            numThreads.Size = new Size(32, 23);
            numThreads.TabIndex = 31;
            numThreads.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(190, 501);
            label13.Name = "label13";
            label13.Size = new Size(44, 15);
            label13.TabIndex = 30;
            label13.Text = "Bỏ qua";
            // 
            // txtTimeDelay
            // 
            txtTimeDelay.Location = new Point(238, 497);
            txtTimeDelay.Name = "txtTimeDelay";
            txtTimeDelay.Size = new Size(53, 23);
            txtTimeDelay.TabIndex = 29;
            txtTimeDelay.Text = "180:300";
            // 
            // numIgnoreRender
            // 
            numIgnoreRender.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numIgnoreRender.Location = new Point(297, 497);
            numIgnoreRender.Name = "numIgnoreRender";
            numIgnoreRender.Size = new Size(43, 23);
            numIgnoreRender.TabIndex = 27;
            numIgnoreRender.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // btnIgnoreRender
            // 
            btnIgnoreRender.Location = new Point(687, 16);
            btnIgnoreRender.Name = "btnIgnoreRender";
            btnIgnoreRender.Size = new Size(127, 30);
            btnIgnoreRender.TabIndex = 26;
            btnIgnoreRender.Text = "Cập nhật Download";
            btnIgnoreRender.UseVisualStyleBackColor = true;
            btnIgnoreRender.Click += btnIgnoreRender_Click;
            // 
            // btnOpenWeb
            // 
            btnOpenWeb.Location = new Point(564, 493);
            btnOpenWeb.Name = "btnOpenWeb";
            btnOpenWeb.Size = new Size(80, 30);
            btnOpenWeb.TabIndex = 24;
            btnOpenWeb.Text = "Nhật kí";
            btnOpenWeb.UseVisualStyleBackColor = true;
            btnOpenWeb.Click += btnOpenWeb_Click;
            // 
            // btnDeleteAutoRender
            // 
            btnDeleteAutoRender.ForeColor = Color.Red;
            btnDeleteAutoRender.Location = new Point(650, 493);
            btnDeleteAutoRender.Name = "btnDeleteAutoRender";
            btnDeleteAutoRender.Size = new Size(75, 30);
            btnDeleteAutoRender.TabIndex = 20;
            btnDeleteAutoRender.Text = "Huỷ bỏ";
            btnDeleteAutoRender.UseVisualStyleBackColor = true;
            btnDeleteAutoRender.Click += btnDeleteAutoRender_Click;
            // 
            // btnSaveAutoRender
            // 
            btnSaveAutoRender.Location = new Point(730, 493);
            btnSaveAutoRender.Name = "btnSaveAutoRender";
            btnSaveAutoRender.Size = new Size(75, 30);
            btnSaveAutoRender.TabIndex = 19;
            btnSaveAutoRender.Text = "Lưu";
            btnSaveAutoRender.UseVisualStyleBackColor = true;
            btnSaveAutoRender.Click += button3_Click;
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(richProfileAutoRender);
            groupBox20.Location = new Point(263, 317);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new Size(249, 167);
            groupBox20.TabIndex = 14;
            groupBox20.TabStop = false;
            groupBox20.Text = "Hồ sơ GPMLogin";
            // 
            // richProfileAutoRender
            // 
            richProfileAutoRender.Location = new Point(6, 18);
            richProfileAutoRender.Name = "richProfileAutoRender";
            richProfileAutoRender.Size = new Size(235, 142);
            richProfileAutoRender.TabIndex = 2;
            richProfileAutoRender.Text = "";
            // 
            // groupBox19
            // 
            groupBox19.Controls.Add(richHighlightAutoRender);
            groupBox19.Location = new Point(11, 317);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(249, 167);
            groupBox19.TabIndex = 13;
            groupBox19.TabStop = false;
            groupBox19.Text = "Quy tắc chia tự động";
            groupBox19.Enter += groupBox19_Enter;
            // 
            // richHighlightAutoRender
            // 
            richHighlightAutoRender.Location = new Point(6, 18);
            richHighlightAutoRender.Name = "richHighlightAutoRender";
            richHighlightAutoRender.Size = new Size(235, 142);
            richHighlightAutoRender.TabIndex = 2;
            richHighlightAutoRender.Text = "";
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(richLogAutoRender);
            groupBox18.Location = new Point(521, 317);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(290, 167);
            groupBox18.TabIndex = 12;
            groupBox18.TabStop = false;
            groupBox18.Text = "Nhật kí";
            groupBox18.Enter += groupBox18_Enter;
            // 
            // richLogAutoRender
            // 
            richLogAutoRender.Location = new Point(6, 18);
            richLogAutoRender.Name = "richLogAutoRender";
            richLogAutoRender.Size = new Size(278, 142);
            richLogAutoRender.TabIndex = 11;
            richLogAutoRender.Text = "";
            richLogAutoRender.TextChanged += richLogAutoRender_TextChanged;
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new Point(11, 27);
            label54.Name = "label54";
        }
    }
}
