using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MIROLIA
{
    /// <summary>
    /// メイン画面フォーム
    /// GroupBox1	ファイルの読み込みに関するGroupBox
    /// Button_fload	ファイルの読み込み起動ボタン
    /// Text_filename	ファイルのパスが表示される
    /// GroupBox2	NSFヘッダーの内容に関するGroupBox
    /// Check_logout	ログ出力するしない
    /// Text_Copyright	NSFヘッダの著作権を編集する
    /// Text_Composer	NSFヘッダの作曲者を編集する
    /// Text_Music	NSFヘッダの曲名を編集する
    /// GroupBox3	拡張音源に関するGroupBox
    /// Check_fme7	FME-7にチェックを入れる
    /// Check_n106	Namco106にチェックを入れる
    /// Check_mmc5	MMC5にチェックを入れる
    /// Check_fds	FDSにチェックを入れる
    /// Check_vrc7	VRC7にチェックを入れる
    /// Check_vrc6	VRC6にチェックを入れる
    /// Label_copyright_l	テキストボックステキストボックス左横著作権の表示
    /// Label_composer_l	テキストボックステキストボックス左横作曲者の表示
    /// Label_music_l	テキストボックステキストボックス左横曲目の表示
    /// Label_num	曲データ数が表示される
    /// Label_filename	ファイル名が表示される
    /// Label_num_l	曲データ数の表示
    /// Label_filename_l	ファイル名の表示
    /// Button_Reset	リセットボタン
    /// Button_edit	ヘッダを変更して出力するボタン
    /// Button_End	ボタン　終了 ソフトの終了確認ボックスが開く
    /// Button_about	ボタン　詳細 ソフトの詳細が確認できるフォームが開く
    /// openFileDialog	ファイルの読み込みダイアログに関する
    /// saveFileDialog	ファイルの書き込みダイアログに関する
    /// </summary>
    public partial class MainForm : Form
    {
        #region 変数定義
        /// <summary>
        /// Header text as read by the last successful File_Load. Button_Reset restores these
        /// values, and the log prints them as the Original entries. They stay null until a file has
        /// been loaded.
        /// </summary>
        string INIT_MUSIC = null, INIT_COMPOSER = null, INIT_COPYRIGHT = null;
        /// <summary>
        /// Raw expansion-sound byte as loaded. Each weight matches one check box: 1 VRC6, 2 VRC7, 4
        /// FDS, 8 MMC5, 16 Namco 106, 32 FME-7. Button_Reset decodes it again, and the log lists
        /// it.
        /// </summary>
        int INIT_SOUND = 0;
        /// <summary>
        /// Path of the loaded file, set only after the signature check passes. Button_edit checks
        /// that it still exists, then copies or patches it.
        /// </summary>
        string filepath;

        #endregion 

        #region コンストラクタ
        //コンストラクタ
        public MainForm()
        {
            InitializeComponent();
        }
        #endregion
        #region	ファイルの読み込み機能
        //	選択ボタンを押したらのオペレーション
        private void Button_fload_Click(object sender, EventArgs e)
        {
            //ファイルの読み込み
            openFileDialog.Title = "NSFファイルの選択";
            //オプションの指定
            //ファイルが実際に存在しているときのみ開く
            openFileDialog.CheckFileExists = true;
            //前回開いたフォルダに戻る
            openFileDialog.RestoreDirectory = true;
            //ファイル名をクリア
            openFileDialog.FileName = "";
            //ファイル形式を絞る
            openFileDialog.Filter = "NSF(*.nsf)|*.nsf";

            DialogResult dr = openFileDialog.ShowDialog();
            //最後にOKボタンが押されたときだけファイルを開く
            if (dr == DialogResult.OK)
            {
                File_Load(openFileDialog.FileName);
            }
        }

        //ファイルドラッグ&ドロップ機能を受け付けるか
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Any other data gets DragDropEffects.None, so no
            // DragDrop follows for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is loaded. Its extension is not checked
            // here, so for drops the NESM check in File_Load is what rejects non-NSF files.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            this.File_Load(fileNames[0]);
        }
        /// <summary>
        /// Header情報の読み込み
        /// </summary>
        /// <param name="f_name"></param>
        public void File_Load(string f_name)
        {
            // The file is opened read-only. The reader and the stream are closed by hand at the
            // end of each branch below.
            FileStream check_fileStream = new FileStream(f_name, FileMode.Open, FileAccess.Read);
            BinaryReader check_file = new BinaryReader(check_fileStream, System.Text.Encoding.Default);

            //頭4文字の字取得
            int testint = 4;
            // The first four characters are joined into one string and compared with the NSF
            // signature NESM.
            char[] testchar = check_file.ReadChars(testint);

            //取った4文字をく～っつける
            string check_header = null;
            for (int i = 0; i <= testint - 1; i++)
            {
                check_header = check_header + testchar[i];
            }

            //頭四文字が“NESM”じゃねぇとき
            if (check_header != "NESM")
            {
                //危ない朕警報！！
                MessageBox.Show("このファイルはNSFファイルではない。  \nもしくは、本ソフトに非対応のNSFです。", "Format Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //ファイルを閉じる
                check_file.Close();
                // On rejection the controls, the INIT_ fields and filepath keep whatever an
                // earlier load set, so the previous file stays the one being edited.
                check_fileStream.Close();
            }
            else
            {
                // Clears the old check boxes and text first, so flags from a previously loaded
                // file do not carry over into this one.
                init();
                //頭4文字が“NESM”のとき

                //NSF識別用1A確認薄極左能面地震(z´・ω・)
                check_file.ReadChar();
                // The two characters after the signature are skipped unchecked. Counting one byte
                // per ReadChar, the song count is read next, at offset 6.
                check_file.ReadChar();

                byte song_num;
                //曲数の取得
                song_num = check_file.ReadByte();
                // Shown only for information. The song count is never written back by Button_edit.
                this.Label_num.Text = song_num.ToString();

                //ソング開始額取得
                check_file.ReadByte();

                //ロードイワダシ先、初期化先読み込みアンド変換
                check_file.ReadInt16();
                check_file.ReadInt16();
                // Three 16-bit values are skipped. Together with the earlier reads this puts the
                // reader at 0x0E, the title offset that Button_edit writes to.
                check_file.ReadInt16();

                //曲名の取得
                testint = 0x20;
                // Shift_JIS is code page 932, the encoding Button_edit writes with, so text read
                // here is written back in the same encoding.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                byte[] name_byte = check_file.ReadBytes(testint);
                // All 32 bytes are decoded, then cut at the first NUL, so the zero padding does
                // not stay in the string.
                string name_str = enc.GetString(name_byte).Split('\0')[0];
                Text_Music.Text = INIT_MUSIC = name_str;

                //作曲者の取得
                byte[] comp_byte = check_file.ReadBytes(testint);
                name_str = enc.GetString(comp_byte).Split('\0')[0];
                Text_Composer.Text = INIT_COMPOSER = name_str;

                //著作権の取得
                byte[] cr_byte = check_file.ReadBytes(testint);
                name_str = enc.GetString(cr_byte).Split('\0')[0];
                Text_Copyright.Text = INIT_COPYRIGHT = name_str;

                //どうでもいいもの読み込み
                check_file.ReadInt16();
                // These reads skip 2 + 8 + 2 + 1 bytes, from 0x6E up to 0x7A. That leaves the
                // reader on offset 0x7B, the expansion-sound byte that Button_edit overwrites.
                check_file.ReadInt64();
                check_file.ReadInt16();
                check_file.ReadChar();

                int sound_flag;
                // The raw byte is kept in INIT_SOUND before sound_flag is used up by the decoding
                // below.
                INIT_SOUND = sound_flag = check_file.ReadByte();

                // Decodes from the highest weight down, and each step subtracts its weight once
                // its box is set. For example, 5 fails 32, 16 and 8, then FDS takes 4, leaving 1
                // for VRC6.
                if (sound_flag >= 32)
                {
                    sound_flag = sound_flag - 32;
                    this.Check_fme7.Checked = true;
                }

                if (sound_flag >= 16)
                {
                    sound_flag = sound_flag - 16;
                    this.Check_n106.Checked = true;
                }

                if (sound_flag >= 8)
                {
                    sound_flag = sound_flag - 8;
                    this.Check_mmc5.Checked = true;
                }

                if (sound_flag >= 4)
                {
                    sound_flag = sound_flag - 4;
                    this.Check_fds.Checked = true;
                }

                if (sound_flag >= 2)
                {
                    sound_flag = sound_flag - 2;
                    this.Check_vrc7.Checked = true;
                }

                if (sound_flag >= 1)
                {
                    sound_flag = sound_flag - 1;
                    this.Check_vrc6.Checked = true;
                }

                // Enabling the group unlocks the text boxes, check boxes, Reset, output and the
                // log option.
                groupBox2.Enabled = true;

                //ラベルにファイルパスとファイル名を表示する
                this.Text_filename.Text = f_name;
                this.Label_filename.Text = System.IO.Path.GetFileName(f_name);
                // filepath changes only here, so Button_edit always works on the last file that
                // passed the signature check.
                this.filepath = f_name;

                //ファイルを閉じる
                check_file.Close();
                check_fileStream.Close();
            }
                
        }
        #endregion
        #region 終了・詳細画面の起動機能
        //詳細フォームの起動
        private void Button_about_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the about form closes. A form shown modally is not disposed
            // when it closes, which is why Dispose is called next.
            Form f = new about();
            f.ShowDialog();
            f.Dispose();
        }

        //終了ボタンメソッド
        private void Button_End_Click(object sender, EventArgs e)
        {
            // Asks before quitting. Answering No leaves the form and any unsaved edits as they
            // are.
            DialogResult end_check = MessageBox.Show("NSFドン！を終了しますよ？いいんですか？", "終了確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            if (end_check == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        #endregion
        #region 内容の初期化

        /// <summary>
        /// 内容の初期化
        /// </summary>
        private void init()
        {
            // Only the controls are cleared. The INIT_ fields, filepath and the song count label
            // are left unchanged.
            this.Check_vrc6.Checked = false;
            this.Check_vrc7.Checked = false;
            this.Check_mmc5.Checked = false;
            this.Check_n106.Checked = false;
            this.Check_fds.Checked = false;
            this.Check_fme7.Checked = false;
            this.Text_Music.Text = string.Empty;
            this.Text_Composer.Text = string.Empty;
            this.Text_Copyright.Text = string.Empty;
        }
        #endregion
        #region　リセット動作
        /// <summary>
        /// Throws away the current edits and shows the values from the last load again. Nothing is
        /// written to disk.
        /// </summary>
        private void Button_Reset_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("読み込み時の内容に一度リセットをします。\n（編集していた内容は破棄されます）\nよろしいですか？", "リセット", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        
            if (dr==DialogResult.Yes)
            {  
                // Clears first because the decoding below only sets boxes to checked. Flags absent
                // from INIT_SOUND must start unchecked.
                init();
                this.Text_Music.Text = INIT_MUSIC;
                this.Text_Composer.Text = INIT_COMPOSER;
                this.Text_Copyright.Text = INIT_COPYRIGHT;

                // Same descending decode as in File_Load, but it reads the stored byte rather than
                // the file, so a file changed on disk since loading is not seen.
                int sound_flag = INIT_SOUND;

                if (sound_flag >= 32)
                {
                    sound_flag = sound_flag - 32;
                    this.Check_fme7.Checked = true;
                }

                if (sound_flag >= 16)
                {
                    sound_flag = sound_flag - 16;
                    this.Check_n106.Checked = true;
                }

                if (sound_flag >= 8)
                {
                    sound_flag = sound_flag - 8;
                    this.Check_mmc5.Checked = true;
                }

                if (sound_flag >= 4)
                {
                    sound_flag = sound_flag - 4;
                    this.Check_fds.Checked = true;
                }

                if (sound_flag >= 2)
                {
                    sound_flag = sound_flag - 2;
                    this.Check_vrc7.Checked = true;
                }

                if (sound_flag >= 1)
                {
                    sound_flag = sound_flag - 1;
                    this.Check_vrc6.Checked = true;
                }
            }
        }

        #endregion

        private void Text_Music_TextChanged(object sender, EventArgs e)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            int byte_length = 0;
            //byteに直した時に32を超えているかをチェック
            byte_length = enc.GetByteCount(Text_Music.Text);

            // 33 or more bytes means the title would not fit in its 32-byte field.
            if (byte_length >= 33)
            {
                MessageBox.Show("何という事だ！エラーが発生してしまった！大変お手数だが、Tomoに連絡してくれ！！\nきっと金一封がある…わけないけど、頼む！！！", "うわ！バグだ！");
            }
        }

        #region 出力機能（と出力時に行われるログ出力機能）
        private void Button_edit_Click(object sender, EventArgs e)
        {
            // The source may have been moved, renamed or deleted since loading. In that case
            // nothing is written and the dialog is not shown.
            if (File.Exists(filepath) == false)
            {
                MessageBox.Show("書き換え元のファイルが存在しません。", "編集中のファイルの移動・削除・リネーム厳禁！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                saveFileDialog.AddExtension = true;
                saveFileDialog.RestoreDirectory = true;
                // The save dialog asks before replacing an existing file, and a cancelled dialog
                // writes nothing.
                saveFileDialog.OverwritePrompt = true;

                saveFileDialog.Title = "変更されたNSFファイルの出力";
                //オプションの指定
                saveFileDialog.Filter = "NSF(*.nsf)|*.nsf";

                DialogResult dr = saveFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // A different target first receives a full copy of the original, so only the
                    // header bytes patched below differ. Saving onto the loaded path patches it in
                    // place. A copy of a read-only original is read-only too, so it is made
                    // writable for the patch.
                    if (filepath != saveFileDialog.FileName)
                    {
                        File.Copy(filepath, saveFileDialog.FileName, true);
                        // Clears only the ReadOnly bit and keeps every other attribute of the
                        // copy.
                        File.SetAttributes(saveFileDialog.FileName, File.GetAttributes(saveFileDialog.FileName) & ~FileAttributes.ReadOnly);
                    }

                        // FileMode.Open keeps the file's existing length and bytes. Only the
                        // ranges reached by the seeks below change.
                        FileStream open_file = new FileStream(saveFileDialog.FileName, FileMode.Open);
                        BinaryWriter edit_file = new BinaryWriter(open_file, System.Text.Encoding.GetEncoding(932));

                        byte[] temp = null;
                        // Each text field is written from its fixed offset, cut at 32 bytes so it
                        // never runs into the next field, and then zero-filled to 32 bytes by nullin.
                        edit_file.Seek(0xE, SeekOrigin.Begin);
                        temp = System.Text.Encoding.GetEncoding(932).GetBytes(Text_Music.Text);
                        // Worked example: a 40-byte title writes only its first 32 bytes, while a
                        // 10-byte title writes 10 bytes and nullin then adds 22 zeros.
                        edit_file.BaseStream.Write(temp, 0, Math.Min(temp.Length, 32));
                        nullin(temp.Length,edit_file);

                        edit_file.Seek(0x2E, SeekOrigin.Begin);
                        temp = System.Text.Encoding.GetEncoding(932).GetBytes(Text_Composer.Text);
                        edit_file.BaseStream.Write(temp, 0, Math.Min(temp.Length, 32));
                        nullin(temp.Length, edit_file);

                        edit_file.Seek(0x4E, SeekOrigin.Begin);
                        temp = System.Text.Encoding.GetEncoding(932).GetBytes(Text_Copyright.Text);
                        edit_file.BaseStream.Write(temp, 0, Math.Min(temp.Length, 32));
                        nullin(temp.Length,edit_file);

                        // Weights match the decode in File_Load, so a file saved and reloaded
                        // shows the same boxes. For example, VRC6 and FDS checked give 1 + 4 = 5.
                        edit_file.Seek(0x7B, SeekOrigin.Begin);
                        int p_int = 0;
                        if (Check_vrc6.Checked == true) p_int++;
                        if (Check_vrc7.Checked == true) p_int = p_int + 2;
                        if (Check_fds.Checked == true) p_int = p_int + 4;
                        if (Check_mmc5.Checked == true) p_int = p_int + 8;
                        if (Check_n106.Checked == true) p_int = p_int + 16;
                        if (Check_fme7.Checked == true) p_int = p_int + 32;
                        // The cast writes exactly one byte at 0x7B. All header bytes outside the
                        // three text blocks and this byte keep their copied values.
                        edit_file.Write((byte)p_int);

                        // The writer and the stream are closed before the log is written, so the
                        // output file is complete even if writing the log fails.
                        edit_file.Close();
                        open_file.Close();

                    //ifいれます
                        if (Check_logout.Checked == true)
                        {
                            //ログ出します
                            string log_filename = string.Empty;
                            // Builds the log path from the output path. For example,
                            // C:\out\song.nsf gives C:\out\song_logfile.log. An existing log with
                            // that name is overwritten, because append is false below.
                            log_filename = System.IO.Path.GetDirectoryName(saveFileDialog.FileName)+"\\"+System.IO.Path.GetFileNameWithoutExtension(saveFileDialog.FileName)+"_logfile.log";

                            StreamWriter write_file = new StreamWriter(log_filename,
                                false, System.Text.Encoding.GetEncoding(932));

                            // Text_filename holds the same path that File_Load stored in filepath,
                            // so this is the creation time of the source file, not of the output.
                            write_file.WriteLine("Original Data create date : " + File.GetCreationTime(Text_filename.Text));
                            write_file.WriteLine("Log output date : " + DateTime.Now.ToString());
                            write_file.WriteLine();
                            write_file.WriteLine("Original File name : " + Label_filename.Text);
                            write_file.WriteLine("Changed File name : " + System.IO.Path.GetFileName(saveFileDialog.FileName));
                            write_file.WriteLine("Original music name : " + INIT_MUSIC);
                            write_file.WriteLine("Changed music name : " + Text_Music.Text);
                            write_file.WriteLine("Original composer name : " + INIT_COMPOSER);
                            write_file.WriteLine("Changed composer name : " + Text_Composer.Text);
                            write_file.WriteLine("Original copyright name : " + INIT_COPYRIGHT);
                            write_file.WriteLine("Changed copyright name : " + Text_Copyright.Text);

                            // Lists the original flags from the highest weight down, each followed
                            // by a slash. For example, 5 prints FDS/VRC6/, and 0 prints only the
                            // no-extension text.
                            int nwk = INIT_SOUND;
                            write_file.Write("Original extends sound : ");
                            if (INIT_SOUND == 0) write_file.Write("No Extends sound");
                            if (nwk >= 32)
                            {
                                nwk = nwk - 32;
                                write_file.Write("FME-7/");
                            }

                            if (nwk >= 16)
                            {
                                nwk = nwk - 16;
                                write_file.Write("Namco 106/");
                            }

                            if (nwk >= 8)
                            {
                                nwk = nwk - 8;
                                write_file.Write("MMC5/");
                            }

                            if (nwk >= 4)
                            {
                                nwk = nwk - 4;
                                write_file.Write("FDS/");
                            }

                            if (nwk >= 2)
                            {
                                nwk = nwk - 2;
                                write_file.Write("VRC7/");
                            }

                            if (nwk >= 1)
                            {
                                nwk = nwk = 1;
                                write_file.Write("VRC6/");
                            }
                            write_file.WriteLine();

                            // Same listing for the byte that was just written at 0x7B, so the two
                            // lines can be compared.
                            int nwk2 = p_int;
                            write_file.Write("Changed extends sound : ");
                            if (p_int == 0) write_file.Write("No Extends sound");
                            if (nwk2 >= 32)
                            {
                                nwk2 = nwk2 - 32;
                                write_file.Write("FME-7/");
                            }

                            if (nwk2 >= 16)
                            {
                                nwk2 = nwk2 - 16;
                                write_file.Write("Namco 106/");
                            }

                            if (nwk2 >= 8)
                            {
                                nwk2 = nwk2 - 8;
                                write_file.Write("MMC5/");
                            }

                            if (nwk2 >= 4)
                            {
                                nwk2 = nwk2 - 4;
                                write_file.Write("FDS/");
                            }

                            if (nwk2 >= 2)
                            {
                                nwk2 = nwk2 - 2;
                                write_file.Write("VRC7/");
                            }

                            if (nwk2 >= 1)
                            {
                                nwk2 = nwk2 = 1;
                                write_file.Write("VRC6/");
                            }
                            write_file.WriteLine();
                            write_file.WriteLine();
                            write_file.WriteLine("＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊");
                            write_file.WriteLine("NSFドン！（NSF Header Editorさん）");
                            write_file.WriteLine("(C) Tomo 2008 Version 1.00");
                            write_file.WriteLine("＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊");

                            write_file.Close();

                            // Confirmation after both the header and the log were written.
                            MessageBox.Show("ヘッダーの書換、ログファイルの出力が完了しました。", "操作が完了しました。");
                        }
                        else
                        {
                            if (Check_logout.Checked == false)
                            {
                                // Confirmation when only the header was written.
                                MessageBox.Show("ヘッダーの書換が完了しました。", "操作が完了しました。");
                            }
                        }

                }
            }
        }

        /// <summary>
        /// Shift_JISに変換し出力する上で32バイトに足りない部分は0で埋める処理
        /// </summary>
        private void nullin(int length, BinaryWriter edit_file)
        {
            // Pads the rest of a 32-byte field with zeros, starting from the current position, and
            // writes 32 − length bytes. For example, length 10 runs i from 21 down to 0 and writes
            // 22 zeros. At length 32 the loop starts at −1 and writes nothing. Above 32 nothing is
            // written, because the text write was already cut to 32 bytes.
            if (length <= 32)
            {
                for (int i = 31 - length; i >= 0; i--)
                {
                    // Each pass writes a single zero byte.
                    byte[] temp = new byte[1];
                    temp[0] = 0;
                    edit_file.Write(temp);
                }
            }
        }

        #endregion
    }
}
