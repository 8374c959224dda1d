/*
 * Exercises the real MainForm end to end through its designer-named controls: each test builds NSF
 * files in its own temporary folder, loads them through the form, edits the header fields, and
 * checks the text boxes, the chip check boxes, the written files and the captions of the modal
 * boxes that appear. Modal boxes are answered by Ui.Answer, which has to be armed before the
 * action that opens them, because a modal box blocks that call until it closes. The captions list
 * gathers each answered box's title in order, so the assertions on it check both which prompts
 * appeared and in what sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MIROLIA.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named folder for each instance; xUnit builds one instance per test, so
        /// tests do not share files, and Dispose can delete the whole tree.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mirolia-" + Guid.NewGuid().ToString("N"));
        readonly MainForm form;
        /// <summary>
        /// Filled by the Ui.Press steps, which add each answered box's caption before pressing its
        /// button.
        /// </summary>
        readonly List<string> captions = new List<string>();

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            form = Ui.Open();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        string Write(string name, byte[] bytes)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        T Get<T>(string name) where T : Control
        {
            return Ui.Find<T>(form, name);
        }

        string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        /// <summary>
        /// Lists the checked chip boxes in this fixed order, joined by spaces, so an expected value
        /// such as "vrc6 fme7" does not depend on the order in which the boxes were set.
        /// </summary>
        string Chips()
        {
            string[] names = { "vrc6", "vrc7", "fds", "mmc5", "n106", "fme7" };
            return string.Join(" ", names.Where(n => Get<CheckBox>("Check_" + n).Checked));
        }

        string Castle()
        {
            // Twelve songs starting at song 1, with a full-width composer name and a chips byte of
            // 33, which the tests below expect to show as "vrc6 fme7".
            return Write("castle.nsf", Ui.Nsf(12, 1, "Castle Theme", "ドラゴン作曲", "2008 Tomo", 33));
        }

        [Fact]
        public void Start_OpensWithItsIconAndTheHeaderGroupDisabled()
        {
            Assert.True(form.Visible);
            Assert.NotNull(form.Icon);
            Assert.False(Get<GroupBox>("groupBox2").Enabled);
        }

        [Fact]
        public void Load_ThroughTheFileButton_ShowsTheHeader()
        {
            string path = Castle();

            // Held open for reading elsewhere, as a read-only file would be, it still loads.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Armed before the click, since the open dialog is modal: Click returns only after
                // this step has filled in the path and pressed Open.
                Ui.Answer(Ui.FileDialog(path, "Open"));
                Click("Button_fload");
            }

            Assert.Equal("12", Text("Label_num"));
            Assert.Equal("castle.nsf", Text("Label_filename"));
            Assert.Equal(path, Text("Text_filename"));
            Assert.Equal("Castle Theme", Text("Text_Music"));
            Assert.Equal("ドラゴン作曲", Text("Text_Composer"));
            Assert.Equal("2008 Tomo", Text("Text_Copyright"));
            Assert.Equal("vrc6 fme7", Chips());
            Assert.True(Get<GroupBox>("groupBox2").Enabled);
        }

        [Fact]
        public void Load_WithoutNesm_ShowsTheErrorAndKeepsTheLoadedFile()
        {
            string path = Castle();
            form.File_Load(path);

            Ui.Answer(Ui.Press("OK", captions));
            // 128 zero bytes have the header's length but not its signature, so this load fails,
            // and the assertions then check that the castle file's values are still shown.
            form.File_Load(Write("other.nsf", new byte[128]));

            Assert.Equal(new[] { "Format Error" }, captions);
            Assert.Equal(path, Text("Text_filename"));
            Assert.Equal("12", Text("Label_num"));
            Assert.Equal("Castle Theme", Text("Text_Music"));
            Assert.Equal("vrc6 fme7", Chips());
        }

        [Fact]
        public void Load_WhoseStartSongIs200_ShowsItsNamesAndFlags()
        {
            // Start song 200 lies below the song count of 220; only the count, the names and the
            // chips are checked.
            form.File_Load(Write("big.nsf", Ui.Nsf(220, 200, "Big Set", "作曲者", "1999", 5)));

            Assert.Equal("220", Text("Label_num"));
            Assert.Equal("Big Set", Text("Text_Music"));
            Assert.Equal("作曲者", Text("Text_Composer"));
            Assert.Equal("1999", Text("Text_Copyright"));
            Assert.Equal("vrc6 fds", Chips());
        }

        [Fact]
        public void Drop_CopiesFilesOnly_AndLoadsTheFirst()
        {
            string first = Castle();
            string second = Write("second.nsf", Ui.Nsf(3, 1, "Second", "", "", 0));
            DataObject files = new DataObject(DataFormats.FileDrop, new[] { first, second });

            // Entering with a file list must offer Copy, entering with plain text must offer None,
            // and dropping two files loads only the first one, castle.nsf.
            DragEventArgs enter = new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Raise(form, "OnDragEnter", enter);
            DragEventArgs text = new DragEventArgs(new DataObject(DataFormats.Text, first), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Raise(form, "OnDragEnter", text);
            Ui.Raise(form, "OnDragDrop", new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));

            Assert.Equal(DragDropEffects.Copy, enter.Effect);
            Assert.Equal(DragDropEffects.None, text.Effect);
            Assert.Equal("castle.nsf", Text("Label_filename"));
            Assert.Equal("Castle Theme", Text("Text_Music"));
        }

        [Fact]
        public void Typing_StopsAt32BytesOfCodePage932()
        {
            form.File_Load(Castle());
            TextBox box = Get<TextBox>("Text_Copyright");
            string full = new string('a', 31);
            box.Text = full;
            // 31 one-byte characters leave 1 of the 32 bytes: typing ド, which is 2 bytes in code
            // page 932, would reach 33 and is refused, while b fills the field to exactly 32.
            box.Select(31, 0);

            Ui.Type(box, 'ド');
            Assert.Equal(full, box.Text);
            Ui.Type(box, 'b');
            Assert.Equal(full + "b", box.Text);

            // A selected part is replaced, so its two bytes make room for a full-width character.
            box.Select(0, 2);
            Ui.Type(box, 'ド');
            // Replacing "aa" (2 bytes) with ド (2 bytes) keeps the total at 32, so this character
            // is accepted.
            Assert.Equal("ド" + new string('a', 29) + "b", box.Text);
        }

        [Fact]
        public void Title_Of33Bytes_RaisesTheWarning()
        {
            Ui.Answer(Ui.Press("OK", captions));
            // Setting Text directly skips the typing check: 16 ド make 32 bytes, and the trailing a
            // makes 33, which the form answers with its warning box.
            Get<TextBox>("Text_Music").Text = new string('ド', 16) + "a";

            Assert.Equal(new[] { "うわ！バグだ！" }, captions);
        }

        [Fact]
        public void Paste_TakesTheLongestPrefixThatFits()
        {
            Clipboard.SetText("ドラゴンの城");
            TextBox box = Get<TextBox>("Text_Copyright");
            string start = new string('a', 29);
            box.Text = start;
            box.Select(29, 0);

            // The clipboard holds six full-width characters, 12 bytes; after 29 bytes only 3
            // remain, so the paste keeps ド (2 bytes) and stops before ラ would pass 32.
            Ui.Key(box, Keys.Control | Keys.V);
            Assert.Equal(start + "ド", box.Text);
            // One byte is left: no full-width character fits, so nothing is pasted.
            Ui.Key(box, Keys.Control | Keys.V);
            Assert.Equal(start + "ド", box.Text);

            TextBox empty = Get<TextBox>("Text_Composer");
            // Shift+Insert pastes as Ctrl+V does, and into an empty box all 12 bytes fit.
            Ui.Key(empty, Keys.Shift | Keys.Insert);
            Assert.Equal("ドラゴンの城", empty.Text);
        }

        [Fact]
        public void Reset_YesBringsBackTheLoadedValues_NoKeepsTheEdits()
        {
            form.File_Load(Castle());
            Get<TextBox>("Text_Music").Text = "Edited";
            Get<TextBox>("Text_Copyright").Text = "";
            Get<CheckBox>("Check_vrc7").Checked = true;
            Get<CheckBox>("Check_fme7").Checked = false;

            Ui.Answer(Ui.Press("No", captions));
            Click("Button_Reset");
            Assert.Equal("Edited", Text("Text_Music"));
            Assert.Equal("vrc6 vrc7", Chips());

            Ui.Answer(Ui.Press("Yes", captions));
            Click("Button_Reset");
            Assert.Equal(new[] { "リセット", "リセット" }, captions);
            Assert.Equal("Castle Theme", Text("Text_Music"));
            Assert.Equal("2008 Tomo", Text("Text_Copyright"));
            Assert.Equal("vrc6 fme7", Chips());
        }

        [Fact]
        public void Output_ToANewName_CopiesThePatchedHeaderAndWritesTheLog()
        {
            byte[] original = Ui.Nsf(12, 1, "Castle Theme", "Tomo", "2008", 0);
            string path = Write("castle.nsf", original);
            File.SetAttributes(path, FileAttributes.ReadOnly);
            form.File_Load(path);
            Get<TextBox>("Text_Music").Text = "ドラゴンの城 Remix";
            // Pasted from the text box's context menu, which takes in more than 32 bytes.
            string copyright = "Copyright 2008 Tomo and Dragon Castle Team";
            Get<TextBox>("Text_Copyright").Text = copyright;
            Get<CheckBox>("Check_vrc6").Checked = true;
            Get<CheckBox>("Check_fds").Checked = true;
            Get<CheckBox>("Check_logout").Checked = true;
            string output = Path.Combine(dir, "copy.nsf");

            // Two modal boxes in turn: the save dialog, given the new path, and then the box that
            // follows the save.
            Ui.Answer(Ui.FileDialog(output, "Save"), Ui.Press("OK", captions));
            Click("Button_edit");

            Assert.Equal(Ui.Nsf(12, 1, "ドラゴンの城 Remix", "Tomo", copyright.Substring(0, 32), 5), File.ReadAllBytes(output));
            // The source stays byte for byte as it was; only the copy is patched.
            Assert.Equal(original, File.ReadAllBytes(path));
            // The original was read-only; the copy must not be, or it cannot be patched.
            Assert.Equal(FileAttributes.Normal, File.GetAttributes(output));
            // The log is named after the output with _logfile.log, sits beside it and is read as
            // Shift-JIS; the source had chips 0, so its original line reads No Extends sound.
            string[] log = File.ReadAllLines(Path.Combine(dir, "copy_logfile.log"), Ui.Sjis);
            Assert.Contains("Original music name : Castle Theme", log);
            Assert.Contains("Changed music name : ドラゴンの城 Remix", log);
            Assert.Contains("Original composer name : Tomo", log);
            Assert.Contains("Changed composer name : Tomo", log);
            Assert.Contains("Original extends sound : No Extends sound", log);
            Assert.Contains("Changed extends sound : FDS/VRC6/", log);
        }

        [Fact]
        public void Output_OntoTheLoadedName_PatchesItInPlace()
        {
            string path = Castle();
            form.File_Load(path);
            Get<TextBox>("Text_Composer").Text = "作曲者";

            Ui.Answer(Ui.FileDialog(path, "Save"), Ui.Press("OK", captions), Ui.Press("OK", captions));
            Click("Button_edit");

            Assert.Equal(Ui.Nsf(12, 1, "Castle Theme", "作曲者", "2008 Tomo", 33), File.ReadAllBytes(path));
            // The dialog's overwrite prompt, then the program's own box.
            Assert.Equal(new[] { "Save", "操作が完了しました。" }, captions);
            // No copy or log appears beside it: the loaded file itself is patched.
            Assert.Single(Directory.GetFiles(dir));
        }

        [Fact]
        public void Output_WhenTheLoadedFileIsGone_ShowsTheErrorAndWritesNothing()
        {
            string path = Castle();
            form.File_Load(path);
            // Deleting the file after the load means the output step finds it gone: the error box
            // appears and nothing is written, so the folder stays empty.
            File.Delete(path);

            Ui.Answer(Ui.Press("OK", captions));
            Click("Button_edit");

            Assert.Equal(new[] { "編集中のファイルの移動・削除・リネーム厳禁！" }, captions);
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void About_ShowsTheNameAndVersion_AndOkClosesIt()
        {
            Form about = null;
            string shown = null;
            // A custom step keeps the box and the texts of its direct controls before pressing OK,
            // so they can still be checked after the modal box has closed.
            Ui.Answer(box =>
            {
                about = box;
                shown = string.Join("\n", box.Controls.Cast<Control>().Select(c => c.Text));
                Ui.Press(box, "OK");
            });
            Click("Button_about");

            Assert.Equal("About", about.Text);
            // As the program's own assembly states them: here the test assembly calls Application.
            Assembly program = typeof(MainForm).Assembly;
            Assert.Contains(program.GetCustomAttribute<AssemblyProductAttribute>().Product, shown);
            Assert.Contains(program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, shown);
            Assert.Equal(DialogResult.OK, about.DialogResult);
        }

        [Fact]
        public void Exit_NoKeepsTheWindow_YesEndsIt()
        {
            // No leaves the form shown; Yes disposes it, and both prompts carry the same
            // exit-confirmation caption.
            Ui.Answer(Ui.Press("No", captions));
            Click("Button_End");
            Assert.True(form.Visible);

            Ui.Answer(Ui.Press("Yes", captions));
            Click("Button_End");
            Assert.Equal(new[] { "終了確認", "終了確認" }, captions);
            Assert.True(form.IsDisposed);
            // Application.Exit also posts a quit message; it is taken here so that the modal
            // boxes of the tests after this one still run.
            Application.DoEvents();
        }
    }
}
