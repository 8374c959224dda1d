/*
 * Limits a text box by the byte count of its text in code page 932, not by character count. Typed
 * characters arrive as WM_CHAR and go to OnChar, which can reject them. Pastes arrive as WM_PASTE,
 * or through ProcessCmdKey, and go to OnPaste, which inserts clipboard text trimmed to fit. Both
 * checks count the selection as freed, since the insert replaces it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace Ralletro.Windows.Forms {
    public class MaxByteLengthTextBox : TextBox {
        private int _MaxByteLength;

        public MaxByteLengthTextBox() {
            // Matches the DefaultValue attribute.
            this.MaxByteLength = 32;
        }

        [Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
        [Category("動作")]
        [DefaultValue(32)]
        public virtual int MaxByteLength {
            get { return this._MaxByteLength; }
            // Only stores the limit, so text already in the box is not cut when the limit is
            // lowered.
            set {
                if (this._MaxByteLength != value) {
                    this._MaxByteLength = value;
                }
            }
        }

        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case 0x102:
                    KeyPressEventArgs e = new KeyPressEventArgs((Char)m.WParam);

                    this.OnChar(e);
                    if (e.Handled) {
                        // Skipping base.WndProc drops the character before the native control
                        // inserts it.
                        return;
                    }

                    break;
                case 0x302:
                    // Custom paste handling runs only when MaxLength, at two bytes per character,
                    // could exceed the byte limit. For example, a MaxLength of 32767 gives 65534 >
                    // 32.
                    if (this.MaxLength * 2 > this.MaxByteLength) {
                        this.OnPaste(EventArgs.Empty);
                        return;
                    }

                    break;
            }

            base.WndProc(ref m);
        }

        // Mono pastes Ctrl+V and Shift+Insert itself without sending WM_PASTE, so the keys are
        // handed to the WM_PASTE handling above.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) {
                Message m = Message.Create(this.Handle, 0x302, IntPtr.Zero, IntPtr.Zero);
                this.WndProc(ref m);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected virtual void OnChar(KeyPressEventArgs e) {
            // Control characters such as backspace pass without a byte check.
            if (Char.IsControl(e.KeyChar)) {
                return;
            }

            Encoding enc = Encoding.GetEncoding(932);

            int textBCount = enc.GetByteCount(this.Text);
            int charBCount = enc.GetByteCount(e.KeyChar.ToString());
            int selectedTextBCount = enc.GetByteCount(this.SelectedText);

            // With a limit of 32 and 31 bytes of text, a 2-byte character gives 33 > 32 and is
            // rejected.
            if (textBCount + charBCount - selectedTextBCount > this.MaxByteLength) {
                e.Handled = true;
            }
        }

        protected virtual void OnPaste(EventArgs e) {
            object text = Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
            if (text == null) {
                return;
            }

            Encoding enc = Encoding.GetEncoding(932);

            string s = text.ToString();
            int textBCount = enc.GetByteCount(this.Text);
            int sBCount = enc.GetByteCount(s);
            int selectedTextBCount = enc.GetByteCount(this.SelectedText);

            // With a limit of 32, 30 bytes of text and a 4-byte selection, 6 bytes remain.
            int count = this.MaxByteLength - (textBCount - selectedTextBCount);
            if (count <= 0) {
                return;
            }

            if (count >= sBCount) {
                this.SelectedText = s;
            } else {
                int length = 0;
                // Grows the prefix one character at a time, so a multibyte character is never
                // split. With 3 bytes left and characters of 1, 2 and 1 bytes, the prefixes cost
                // 1, 3 and 4 bytes, so two characters are kept.
                while (length < s.Length && enc.GetByteCount(s.Substring(0, length + 1)) <= count) {
                    length++;
                }
                this.SelectedText = s.Substring(0, length);
            }
        }
    }
}
