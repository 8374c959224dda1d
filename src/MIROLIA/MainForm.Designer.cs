namespace MIROLIA
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Button_fload = new System.Windows.Forms.Button();
            this.Text_filename = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Check_logout = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Check_fme7 = new System.Windows.Forms.CheckBox();
            this.Check_n106 = new System.Windows.Forms.CheckBox();
            this.Check_mmc5 = new System.Windows.Forms.CheckBox();
            this.Check_fds = new System.Windows.Forms.CheckBox();
            this.Check_vrc7 = new System.Windows.Forms.CheckBox();
            this.Check_vrc6 = new System.Windows.Forms.CheckBox();
            this.Label_copyright_l = new System.Windows.Forms.Label();
            this.Label_composer_l = new System.Windows.Forms.Label();
            this.Label_music_l = new System.Windows.Forms.Label();
            this.Label_num = new System.Windows.Forms.Label();
            this.Label_filename = new System.Windows.Forms.Label();
            this.Label_num_l = new System.Windows.Forms.Label();
            this.Label_filename_l = new System.Windows.Forms.Label();
            this.Button_Reset = new System.Windows.Forms.Button();
            this.Button_edit = new System.Windows.Forms.Button();
            this.Button_End = new System.Windows.Forms.Button();
            this.Button_about = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.Text_Copyright = new Ralletro.Windows.Forms.MaxByteLengthTextBox();
            this.Text_Composer = new Ralletro.Windows.Forms.MaxByteLengthTextBox();
            this.Text_Music = new Ralletro.Windows.Forms.MaxByteLengthTextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Button_fload);
            this.groupBox1.Controls.Add(this.Text_filename);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ファイルの読み込み";
            // 
            // Button_fload
            // 
            this.Button_fload.Location = new System.Drawing.Point(11, 18);
            this.Button_fload.Name = "Button_fload";
            this.Button_fload.Size = new System.Drawing.Size(75, 23);
            this.Button_fload.TabIndex = 1;
            this.Button_fload.Text = "ファイル";
            this.Button_fload.UseVisualStyleBackColor = true;
            this.Button_fload.Click += new System.EventHandler(this.Button_fload_Click);
            // 
            // Text_filename
            // 
            this.Text_filename.BackColor = System.Drawing.SystemColors.Window;
            this.Text_filename.Location = new System.Drawing.Point(92, 20);
            this.Text_filename.Name = "Text_filename";
            this.Text_filename.ReadOnly = true;
            this.Text_filename.Size = new System.Drawing.Size(510, 19);
            this.Text_filename.TabIndex = 0;
            this.Text_filename.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Check_logout);
            this.groupBox2.Controls.Add(this.Text_Copyright);
            this.groupBox2.Controls.Add(this.Text_Composer);
            this.groupBox2.Controls.Add(this.Text_Music);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.Label_copyright_l);
            this.groupBox2.Controls.Add(this.Label_composer_l);
            this.groupBox2.Controls.Add(this.Label_music_l);
            this.groupBox2.Controls.Add(this.Label_num);
            this.groupBox2.Controls.Add(this.Label_filename);
            this.groupBox2.Controls.Add(this.Label_num_l);
            this.groupBox2.Controls.Add(this.Label_filename_l);
            this.groupBox2.Controls.Add(this.Button_Reset);
            this.groupBox2.Controls.Add(this.Button_edit);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(12, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(608, 217);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ヘッダー内容";
            // 
            // Check_logout
            // 
            this.Check_logout.AutoSize = true;
            this.Check_logout.Location = new System.Drawing.Point(21, 177);
            this.Check_logout.Name = "Check_logout";
            this.Check_logout.Size = new System.Drawing.Size(291, 28);
            this.Check_logout.TabIndex = 11;
            this.Check_logout.Text = "書き換え時にログファイルを出力する。\r\n（ログファイルは出力ファイルと同じフォルダに保存されます）\r\n";
            this.Check_logout.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Check_fme7);
            this.groupBox3.Controls.Add(this.Check_n106);
            this.groupBox3.Controls.Add(this.Check_mmc5);
            this.groupBox3.Controls.Add(this.Check_fds);
            this.groupBox3.Controls.Add(this.Check_vrc7);
            this.groupBox3.Controls.Add(this.Check_vrc6);
            this.groupBox3.Location = new System.Drawing.Point(54, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(501, 48);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "拡張音源設定";
            // 
            // Check_fme7
            // 
            this.Check_fme7.AutoSize = true;
            this.Check_fme7.Location = new System.Drawing.Point(429, 20);
            this.Check_fme7.Name = "Check_fme7";
            this.Check_fme7.Size = new System.Drawing.Size(59, 16);
            this.Check_fme7.TabIndex = 10;
            this.Check_fme7.Text = "FME-7";
            this.Check_fme7.UseVisualStyleBackColor = true;
            // 
            // Check_n106
            // 
            this.Check_n106.AutoSize = true;
            this.Check_n106.Location = new System.Drawing.Point(322, 20);
            this.Check_n106.Name = "Check_n106";
            this.Check_n106.Size = new System.Drawing.Size(81, 16);
            this.Check_n106.TabIndex = 9;
            this.Check_n106.Text = "Namco 106";
            this.Check_n106.UseVisualStyleBackColor = true;
            // 
            // Check_mmc5
            // 
            this.Check_mmc5.AutoSize = true;
            this.Check_mmc5.Location = new System.Drawing.Point(244, 20);
            this.Check_mmc5.Name = "Check_mmc5";
            this.Check_mmc5.Size = new System.Drawing.Size(56, 16);
            this.Check_mmc5.TabIndex = 8;
            this.Check_mmc5.Text = "MMC5";
            this.Check_mmc5.UseVisualStyleBackColor = true;
            // 
            // Check_fds
            // 
            this.Check_fds.AutoSize = true;
            this.Check_fds.Location = new System.Drawing.Point(176, 20);
            this.Check_fds.Name = "Check_fds";
            this.Check_fds.Size = new System.Drawing.Size(46, 16);
            this.Check_fds.TabIndex = 7;
            this.Check_fds.Text = "FDS";
            this.Check_fds.UseVisualStyleBackColor = true;
            // 
            // Check_vrc7
            // 
            this.Check_vrc7.AutoSize = true;
            this.Check_vrc7.Location = new System.Drawing.Point(100, 20);
            this.Check_vrc7.Name = "Check_vrc7";
            this.Check_vrc7.Size = new System.Drawing.Size(54, 16);
            this.Check_vrc7.TabIndex = 6;
            this.Check_vrc7.Text = "VRC7";
            this.Check_vrc7.UseVisualStyleBackColor = true;
            // 
            // Check_vrc6
            // 
            this.Check_vrc6.AutoSize = true;
            this.Check_vrc6.Location = new System.Drawing.Point(24, 20);
            this.Check_vrc6.Name = "Check_vrc6";
            this.Check_vrc6.Size = new System.Drawing.Size(54, 16);
            this.Check_vrc6.TabIndex = 5;
            this.Check_vrc6.Text = "VRC6";
            this.Check_vrc6.UseVisualStyleBackColor = true;
            // 
            // Label_copyright_l
            // 
            this.Label_copyright_l.AutoSize = true;
            this.Label_copyright_l.Location = new System.Drawing.Point(19, 100);
            this.Label_copyright_l.Name = "Label_copyright_l";
            this.Label_copyright_l.Size = new System.Drawing.Size(55, 12);
            this.Label_copyright_l.TabIndex = 11;
            this.Label_copyright_l.Text = "著作権　：";
            // 
            // Label_composer_l
            // 
            this.Label_composer_l.AutoSize = true;
            this.Label_composer_l.Location = new System.Drawing.Point(19, 73);
            this.Label_composer_l.Name = "Label_composer_l";
            this.Label_composer_l.Size = new System.Drawing.Size(55, 12);
            this.Label_composer_l.TabIndex = 10;
            this.Label_composer_l.Text = "作曲者　：";
            // 
            // Label_music_l
            // 
            this.Label_music_l.AutoSize = true;
            this.Label_music_l.Location = new System.Drawing.Point(31, 47);
            this.Label_music_l.Name = "Label_music_l";
            this.Label_music_l.Size = new System.Drawing.Size(43, 12);
            this.Label_music_l.TabIndex = 9;
            this.Label_music_l.Text = "曲名　：";
            // 
            // Label_num
            // 
            this.Label_num.Location = new System.Drawing.Point(498, 23);
            this.Label_num.Name = "Label_num";
            this.Label_num.Size = new System.Drawing.Size(59, 12);
            this.Label_num.TabIndex = 8;
            this.Label_num.Text = " ";
            // 
            // Label_filename
            // 
            this.Label_filename.Location = new System.Drawing.Point(80, 23);
            this.Label_filename.Name = "Label_filename";
            this.Label_filename.Size = new System.Drawing.Size(362, 12);
            this.Label_filename.TabIndex = 7;
            this.Label_filename.Text = " ";
            // 
            // Label_num_l
            // 
            this.Label_num_l.AutoSize = true;
            this.Label_num_l.Location = new System.Drawing.Point(449, 23);
            this.Label_num_l.Name = "Label_num_l";
            this.Label_num_l.Size = new System.Drawing.Size(43, 12);
            this.Label_num_l.TabIndex = 6;
            this.Label_num_l.Text = "曲数　：";
            // 
            // Label_filename_l
            // 
            this.Label_filename_l.AutoSize = true;
            this.Label_filename_l.Location = new System.Drawing.Point(9, 23);
            this.Label_filename_l.Name = "Label_filename_l";
            this.Label_filename_l.Size = new System.Drawing.Size(65, 12);
            this.Label_filename_l.TabIndex = 5;
            this.Label_filename_l.Text = "ファイル名　：";
            // 
            // Button_Reset
            // 
            this.Button_Reset.Location = new System.Drawing.Point(418, 177);
            this.Button_Reset.Name = "Button_Reset";
            this.Button_Reset.Size = new System.Drawing.Size(89, 27);
            this.Button_Reset.TabIndex = 12;
            this.Button_Reset.Text = "リセット";
            this.Button_Reset.UseVisualStyleBackColor = true;
            this.Button_Reset.Click += new System.EventHandler(this.Button_Reset_Click);
            // 
            // Button_edit
            // 
            this.Button_edit.Location = new System.Drawing.Point(513, 177);
            this.Button_edit.Name = "Button_edit";
            this.Button_edit.Size = new System.Drawing.Size(89, 27);
            this.Button_edit.TabIndex = 13;
            this.Button_edit.Text = "出力";
            this.Button_edit.UseVisualStyleBackColor = true;
            this.Button_edit.Click += new System.EventHandler(this.Button_edit_Click);
            // 
            // Button_End
            // 
            this.Button_End.Location = new System.Drawing.Point(531, 280);
            this.Button_End.Name = "Button_End";
            this.Button_End.Size = new System.Drawing.Size(89, 30);
            this.Button_End.TabIndex = 15;
            this.Button_End.Text = "終了";
            this.Button_End.UseVisualStyleBackColor = true;
            this.Button_End.Click += new System.EventHandler(this.Button_End_Click);
            // 
            // Button_about
            // 
            this.Button_about.Location = new System.Drawing.Point(430, 280);
            this.Button_about.Name = "Button_about";
            this.Button_about.Size = new System.Drawing.Size(89, 30);
            this.Button_about.TabIndex = 14;
            this.Button_about.Text = "About";
            this.Button_about.UseVisualStyleBackColor = true;
            this.Button_about.Click += new System.EventHandler(this.Button_about_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // Text_Copyright
            // 
            this.Text_Copyright.Location = new System.Drawing.Point(80, 97);
            this.Text_Copyright.MaxByteLength = 32;
            this.Text_Copyright.Name = "Text_Copyright";
            this.Text_Copyright.Size = new System.Drawing.Size(362, 19);
            this.Text_Copyright.TabIndex = 4;
            // 
            // Text_Composer
            // 
            this.Text_Composer.Location = new System.Drawing.Point(80, 70);
            this.Text_Composer.MaxByteLength = 32;
            this.Text_Composer.Name = "Text_Composer";
            this.Text_Composer.Size = new System.Drawing.Size(362, 19);
            this.Text_Composer.TabIndex = 3;
            // 
            // Text_Music
            // 
            this.Text_Music.Location = new System.Drawing.Point(80, 44);
            this.Text_Music.MaxByteLength = 32;
            this.Text_Music.Name = "Text_Music";
            this.Text_Music.Size = new System.Drawing.Size(362, 19);
            this.Text_Music.TabIndex = 2;
            this.Text_Music.TextChanged += new System.EventHandler(this.Text_Music_TextChanged);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 321);
            this.Controls.Add(this.Button_about);
            this.Controls.Add(this.Button_End);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NSFドン！(NSFヘッダエディッタさん （-ω-） )";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button Button_End;
        private System.Windows.Forms.Button Button_edit;
        private System.Windows.Forms.Button Button_Reset;
        private System.Windows.Forms.Button Button_fload;
        private System.Windows.Forms.TextBox Text_filename;
        private System.Windows.Forms.Label Label_filename_l;
        private System.Windows.Forms.Label Label_num_l;
        private System.Windows.Forms.Label Label_filename;
        private System.Windows.Forms.Label Label_num;
        private System.Windows.Forms.Label Label_copyright_l;
        private System.Windows.Forms.Label Label_composer_l;
        private System.Windows.Forms.Label Label_music_l;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox Check_vrc6;
        private System.Windows.Forms.CheckBox Check_fme7;
        private System.Windows.Forms.CheckBox Check_n106;
        private System.Windows.Forms.CheckBox Check_mmc5;
        private System.Windows.Forms.CheckBox Check_fds;
        private System.Windows.Forms.CheckBox Check_vrc7;
        private System.Windows.Forms.Button Button_about;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.CheckBox Check_logout;
        private Ralletro.Windows.Forms.MaxByteLengthTextBox Text_Copyright;
        private Ralletro.Windows.Forms.MaxByteLengthTextBox Text_Composer;
        private Ralletro.Windows.Forms.MaxByteLengthTextBox Text_Music;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
