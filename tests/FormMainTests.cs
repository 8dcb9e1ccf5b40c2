using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ralnetra.HtmlDiff.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ralnetra.HtmlDiff.Tests
{
    /// <summary>
    /// Drives FormMain as a user does: the window is shown, its controls are found by their
    /// designer names and clicked.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder under the temp path, and Dispose removes it with
        /// everything in it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "HtmlDiffTests", Guid.NewGuid().ToString("N"));
        private FormMain form;

        public FormMainTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            form?.Dispose();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Disposes any earlier window first, so a test can reopen the form with new arguments.
        /// </summary>
        private FormMain open(params string[] args)
        {
            form?.Dispose();
            // This is set before the form is built so the constructor sees it. This static and
            // Settings.Default are shared, which is why the assembly turns off parallel tests.
            Program.Arguments = args;
            form = new FormMain();
            form.Show();
            // Lets the window process pending messages so its start-up work has run before the
            // test looks.
            Application.DoEvents();
            return form;
        }

        private T find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private string write(string relativePath, string text, Encoding encoding = null)
        {
            string path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Files are UTF-8 without a byte-order mark unless a test passes an encoding.
            File.WriteAllBytes(path, (encoding ?? new UTF8Encoding(false)).GetBytes(text));
            return path;
        }

        private static void raise(Control control, string method, EventArgs e)
        {
            // The On* methods are protected, so they are called through reflection to raise the
            // events from outside the control.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private string[] diff(string oldFile, string newFile, int diffType, int enhanceType)
        {
            find<TextBox>("textBoxOldFile").Text = oldFile;
            find<TextBox>("textBoxNewFile").Text = newFile;
            find<ComboBox>("comboBoxDiffType").SelectedIndex = diffType;
            find<ComboBox>("comboBoxEnhanceType").SelectedIndex = enhanceType;
            find<Button>("buttonDiff").PerformClick();
            return new[] { find<ExtendedWebBrowser>("webBrowserOld").DocumentText, find<ExtendedWebBrowser>("webBrowserNew").DocumentText };
        }

        private static mshtml.IHTMLElement2 page(ExtendedWebBrowser browser)
        {
            return (mshtml.IHTMLElement2)((mshtml.HTMLDocument)browser.Document.DomDocument).documentElement;
        }

        [Fact]
        public void StartFillsTheBoxesFromExistingArgumentsOnly()
        {
            string dir = Directory.CreateDirectory(Path.Combine(root, "old")).FullName;
            string file = write("new.htm", "<p>x</p>");
            // Cleared so nothing saved by an earlier run can fill a box.
            Settings.Default.OldDir = Settings.Default.NewDir = Settings.Default.OldFile = Settings.Default.NewFile = "";

            open(dir, file);
            // A folder argument lands in the old folder box and a file argument in the new file
            // box.
            Assert.Equal(new[] { dir, "", "", file }, new[] { "textBoxOldDir", "textBoxNewDir", "textBoxOldFile", "textBoxNewFile" }.Select(n => find<TextBox>(n).Text));

            // Paths that do not exist change nothing, and the boxes still hold the first window's
            // values.
            open(Path.Combine(root, "missing"), Path.Combine(root, "missing.htm"));
            Assert.Equal(new[] { dir, "", "", file }, new[] { "textBoxOldDir", "textBoxNewDir", "textBoxOldFile", "textBoxNewFile" }.Select(n => find<TextBox>(n).Text));
        }

        [Fact]
        public void SearchListsEachFileWithItsStatusAndFolderAndSavesTheSettings()
        {
            write("old/same.htm", "<p>same</p>");
            write("new/same.htm", "<p>same</p>");
            write("old/sub/changed.htm", "<p>before</p>");
            write("new/sub/changed.htm", "<p>after</p>");
            write("old/gone.htm", "<p>gone</p>");
            write("new/sub/fresh.htm", "<p>fresh</p>");
            write("new/notes.txt", "not a page");
            open(Path.Combine(root, "old"), Path.Combine(root, "new"));

            find<Button>("buttonSearchDiffFiles").PerformClick();

            // Kept as a deferred query, so the second Assert.Equal reads the list again after the
            // second search. Sorting makes listing order irrelevant.
            var rows = find<ListView>("listViewFiles").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
                .OrderBy(r => r);
            string sub = Path.DirectorySeparatorChar + "sub";
            // Rows are name|status|folder. Unchanged is blank, the top folder shows as "/", and
            // notes.txt is absent because only pages are listed.
            var expected = new[] { "changed.htm|Diff|" + sub, "fresh.htm|Added|" + sub, "gone.htm|Deleted|/", "same.htm||/" };
            Assert.Equal(expected, rows);

            // Reloading proves the search saved the folders, not just held them in memory.
            Settings.Default.Reload();
            Assert.Equal(Path.Combine(root, "old"), Settings.Default.OldDir);
            Assert.Equal(Path.Combine(root, "new"), Settings.Default.NewDir);

            // Folders typed with a trailing separator list the same rows.
            find<TextBox>("textBoxOldDir").Text += Path.DirectorySeparatorChar;
            find<TextBox>("textBoxNewDir").Text += Path.DirectorySeparatorChar;
            find<Button>("buttonSearchDiffFiles").PerformClick();
            Assert.Equal(expected, rows);
        }

        [Fact]
        public void DropFillsAFolderBoxWithAFolderAndRefusesAFile()
        {
            string dir = Directory.CreateDirectory(Path.Combine(root, "dropped")).FullName;
            string file = write("dropped.htm", "<p>x</p>");
            open();
            var box = find<TextBox>("textBoxNewDir");
            box.Text = "before";

            foreach (string path in new[] { file, dir })
            {
                var data = new DataObject(DataFormats.FileDrop, new[] { path });
                var enter = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                var drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                raise(box, "OnDragEnter", enter);
                raise(box, "OnDragDrop", drop);

                // A file is refused: both effects stay None and the box keeps its text.
                var expected = path == dir ? DragDropEffects.Copy : DragDropEffects.None;
                Assert.Equal(new object[] { expected, expected, path == dir ? dir : "before" }, new object[] { enter.Effect, drop.Effect, box.Text });
            }
        }

        [Fact]
        public void ExitAndEscapeCloseTheWindow()
        {
            open();
            var menu = find<MenuStrip>("menuStrip");
            var exit = ((ToolStripMenuItem)menu.Items["FileToolStripMenuItem"]).DropDownItems["ExitToolStripMenuItem"];
            exit.PerformClick();
            Assert.True(form.IsDisposed);

            open();
            var box = find<TextBox>("textBoxOldFile");
            // 0x0100 is WM_KEYDOWN. PreProcessMessage lets the form's dialog-key handling see
            // Escape as a real key press would.
            var msg = Message.Create(box.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
            box.PreProcessMessage(ref msg);
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Each case is diff type, enhance type, then the exact DocumentText expected in the old
        /// and new views.
        /// </summary>
        public static readonly TheoryData<int, int, string, string> DiffCases = new TheoryData<int, int, string, string>
        {
            // Enhance, yellow
            { 2, 3,
              "<html><body><p>same</p><p><span style=\"background-color: yellow\"><del>old words</del></span></p><p><span style=\"background-color: yellow\"><del>removed</del></span></p><p>end</p></body></html>",
              "<html><body><p>same</p><p><span style=\"background-color: yellow\"><ins>new words</ins></span></p><p>end</p><p><span style=\"background-color: yellow\"><ins>added</ins></span></p></body></html>" },
            // DiffOnly
            { 1, 0,
              "<html><body><p></p><p>old words</p><p>removed</p><p></p></body></html>",
              "<html><body><p></p><p>new words</p><p></p><p>added</p></body></html>" },
            // None
            { 0, 1,
              "<html><body><p>same</p><p>old words</p><p>removed</p><p>end</p></body></html>",
              "<html><body><p>same</p><p>new words</p><p>end</p><p>added</p></body></html>" },
        };

        [Theory]
        [MemberData(nameof(DiffCases))]
        public void DiffMarksTheTextThatTheOtherSideLacks(int diffType, int enhanceType, string expectedOld, string expectedNew)
        {
            string oldFile = write("old.htm", "<html><body><p>same</p><p>old words</p><p>removed</p><p>end</p></body></html>");
            string newFile = write("new.htm", "<html><body><p>same</p><p>new words</p><p>end</p><p>added</p></body></html>");
            open();

            Assert.Equal(new[] { expectedOld, expectedNew }, diff(oldFile, newFile, diffType, enhanceType));
        }

        [Theory]
        [InlineData("shift_jis", "")]
        [InlineData("iso-8859-1", "<META HTTP-EQUIV=\"Content-Type\" CONTENT='text/html; charset=ISO-8859-1'>")]
        public void DiffReadsEachPageInItsCharset(string charset, string meta)
        {
            // The Shift_JIS page has no meta and must be detected, while the ISO-8859-1 one
            // declares its charset. The new page is always UTF-8.
            string text = charset == "shift_jis" ? "日本語のテキスト" : "café crème";
            string oldFile = write("old.htm", "<html><head>" + meta + "</head><body><p>" + text + "</p><p>x</p></body></html>", Encoding.GetEncoding(charset));
            string newFile = write("new.htm", "<html><head></head><body><p>" + text + "</p><p>x</p></body></html>");
            open();

            string[] views = diff(oldFile, newFile, 2, 0);

            Assert.Contains("<p>" + text + "</p>", views[0]);
            Assert.DoesNotContain("<del>", views[0]);
            Assert.DoesNotContain("<ins>", views[1]);
        }

        [Fact]
        public void SelectingARowFillsTheFileBoxesAndDiffsThePair()
        {
            write("old/a.htm", "<p>one</p><p>two</p>");
            write("new/a.htm", "<p>one</p><p>three</p>");
            write("new/b.htm", "<p>new page</p>");
            open(Path.Combine(root, "old"), Path.Combine(root, "new"));
            find<Button>("buttonSearchDiffFiles").PerformClick();
            var list = find<ListView>("listViewFiles");

            list.Items.Cast<ListViewItem>().Single(i => i.Text == "a.htm").Selected = true;
            Assert.Equal(Path.Combine(root, "old", "a.htm"), find<TextBox>("textBoxOldFile").Text);
            Assert.Equal(Path.Combine(root, "new", "a.htm"), find<TextBox>("textBoxNewFile").Text);
            Assert.Contains("<ins>three</ins>", find<ExtendedWebBrowser>("webBrowserNew").DocumentText);

            // b.htm exists only in the new folder, so the old box and view are emptied and all of
            // the new text is marked inserted.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "b.htm").Selected = true;
            Assert.Equal("", find<TextBox>("textBoxOldFile").Text);
            Assert.Equal("", find<ExtendedWebBrowser>("webBrowserOld").DocumentText);
            Assert.Contains("<ins>new page</ins>", find<ExtendedWebBrowser>("webBrowserNew").DocumentText);
        }

        /// <summary>
        /// Small steps move by one from the current position and ignore the bar's proposed value.
        /// From 100, SmallDecrement gives 99, not 84.
        /// </summary>
        [Theory]
        [InlineData(ScrollEventType.First, 100, 0, 0)]
        [InlineData(ScrollEventType.SmallDecrement, 100, 84, 99)]
        [InlineData(ScrollEventType.SmallIncrement, 100, 116, 101)]
        [InlineData(ScrollEventType.ThumbPosition, 100, 150, 150)]
        public void TheScrollBarScrollsBothViews(ScrollEventType type, int oldValue, int newValue, int expected)
        {
            string line = "<p>line</p>\n";
            string oldFile = write("old.htm", string.Concat(Enumerable.Repeat(line, 100)));
            string newFile = write("new.htm", string.Concat(Enumerable.Repeat(line, 200)));
            open();
            diff(oldFile, newFile, 0, 0);
            var bar = find<VScrollBar>("vScrollBarBrowser");
            var oldView = find<ExtendedWebBrowser>("webBrowserOld");
            var newView = find<ExtendedWebBrowser>("webBrowserNew");

            Assert.Equal(page(newView).scrollHeight, bar.Maximum);
            Assert.True(page(oldView).scrollHeight < bar.Maximum);

            // Both views start at 100 so the step under test has a known origin.
            raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, 100));
            raise(bar, "OnScroll", new ScrollEventArgs(type, oldValue, newValue));

            Assert.Equal(new[] { expected, expected }, new[] { page(oldView).scrollTop, page(newView).scrollTop });
        }
    }
}
