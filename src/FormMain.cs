/*
 * Compares two sets of HTML files and shows a chosen pair side by side in two browser panes, with
 * the text that differs marked. The folder search lists the .htm files of both trees with a
 * status, and picking a row loads that pair into the file boxes and runs the diff. A diff finds
 * each file's encoding, splits it into the text runs between tags, and checks each run of one file
 * against the runs of the other: matched runs can be dropped, and unmatched runs can be wrapped in
 * marks, depending on the chosen mode. The comparison runs in both directions, so the new pane
 * shows insertions and the old pane deletions. One scroll bar moves both panes, and the path and
 * mode controls are bound to the application settings, which are saved after each search and each
 * diff.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Ralnetra.HtmlDiff
{
    public partial class FormMain : Form
    {
        #region Constructor

        /// <summary>
        /// Command-line paths go into the settings rather than the boxes. The bindings created in
        /// InitializeComponent, which must run first, carry the new values into the text boxes. A
        /// path that names neither an existing folder nor an existing file is ignored, and the
        /// saved value is kept.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // The first argument is the old side: a folder goes to the directory box and a file
            // goes to the file box.
            if (Program.Arguments.Length != 0)
            {
                if (Directory.Exists(Program.Arguments[0]))
                    Properties.Settings.Default.OldDir = Program.Arguments[0];
                else if (File.Exists(Program.Arguments[0]))
                    Properties.Settings.Default.OldFile = Program.Arguments[0];
            }

            // The second argument, when given, is the new side and is tested the same way.
            if (Program.Arguments.Length > 1)
            {
                if (Directory.Exists(Program.Arguments[1]))
                    Properties.Settings.Default.NewDir = Program.Arguments[1];
                else if (File.Exists(Program.Arguments[1]))
                    Properties.Settings.Default.NewFile = Program.Arguments[1];
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The dialog opens at the folder already typed in the box. Only OK writes back, and the
        /// binding then stores the choice in the OldDir setting.
        /// </summary>
        private void buttonRefOldDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxOldDir.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxOldDir.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Same as the old-folder button, for the new folder and the NewDir setting.
        /// </summary>
        private void buttonRefNewDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxNewDir.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxNewDir.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// The dialog starts in the folder of the file already named. With an empty box the dialog
        /// keeps its own starting folder. Only OK replaces the path.
        /// </summary>
        private void buttonOldFileRef_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxOldFile.Text))
                openFileDialog.InitialDirectory = Path.GetDirectoryName(textBoxOldFile.Text);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxOldFile.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Mirror of the old-file button, for the new file box.
        /// </summary>
        private void buttonNewFileRef_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxNewFile.Text))
                openFileDialog.InitialDirectory = Path.GetDirectoryName(textBoxNewFile.Text);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxNewFile.Text = openFileDialog.FileName;
            }
        }


        /// <summary>
        /// Shared by both directory boxes. Only the first dropped item is checked, and the copy
        /// cursor appears only when it is an existing folder, so files or plain text are refused.
        /// </summary>
        private void textBoxOldDir_DragEnter(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (Directory.Exists(filenames[0]))
                    effect = DragDropEffects.Copy;
            }

            e.Effect = effect;
        }

        /// <summary>
        /// Writes the dropped folder into whichever box raised the event, which is why sender is
        /// cast instead of naming a fixed box. The folder check from entry is repeated here.
        /// </summary>
        private void textBoxOldDir_DragDrop(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (Directory.Exists(filenames[0]))
                {
                    effect = DragDropEffects.Copy;
                    ((TextBox)sender).Text = filenames[0];
                }
            }

            e.Effect = effect;
        }

        /// <summary>
        /// Counterpart for the two file boxes: the first dropped item is accepted only if it is an
        /// existing file, and it goes into the box that received the drop.
        /// </summary>
        private void textBoxOldFile_DragDrop(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (File.Exists(filenames[0]))
                {
                    effect = DragDropEffects.Copy;
                    ((TextBox)sender).Text = filenames[0];
                }
            }

            e.Effect = effect;
        }

        /// <summary>
        /// Shows the copy cursor only for an existing file, so a folder dragged onto a file box is
        /// refused.
        /// </summary>
        private void textBoxOldFile_DragEnter(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (File.Exists(filenames[0]))
                    effect = DragDropEffects.Copy;
            }

            e.Effect = effect;
        }

        /// <summary>
        /// Rebuilds the file list from the two folder trees. If either folder is missing, the
        /// method returns before the list is cleared, so the previous results stay.
        /// </summary>
        private void buttonSearchDiffFiles_Click(object sender, EventArgs e)
        {
            string oldDir = textBoxOldDir.Text;
            string newDir = textBoxNewDir.Text;

            if (!Directory.Exists(oldDir))
                return;

            if (!Directory.Exists(newDir))
                return;

            listViewFiles.Items.Clear();

            // The pattern *.htm also matches .html files, because a three-letter extension in a
            // search pattern matches any extension that starts with it. Subfolders are searched
            // too.
            string[] oldFiles = Directory.GetFiles(oldDir, "*.htm", SearchOption.AllDirectories);
            string[] newFiles = Directory.GetFiles(newDir, "*.htm", SearchOption.AllDirectories);
            // Case-insensitive sets let an old path find its new counterpart even when folder or
            // file names differ only in case.
            var oldSet = new HashSet<string>(oldFiles, StringComparer.OrdinalIgnoreCase);
            var newSet = new HashSet<string>(newFiles, StringComparer.OrdinalIgnoreCase);

            // Each old file is looked up at the same relative path under the new folder. If it is
            // absent, the file is listed as Deleted; otherwise the content hashes decide between
            // Diff and an unmarked row.
            foreach (string oldf in oldSet)
            {
                // Cutting by the root length, less any trailing separator, leaves the relative
                // subdirectory with a leading separator, for example "\sub". The separator is
                // trimmed before Path.Combine, because a rooted second part would otherwise
                // replace newDir.
                string dir = Path.GetDirectoryName(oldf).Substring(oldDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length);
                string fileName = Path.GetFileName(oldf);
                string newf = Path.Combine(newDir, dir.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), fileName);

                // A file directly in the root folder gets an empty relative path, shown as a
                // slash. The slash is set after newf is built, so Path.Combine still gets the
                // empty part.
                if (dir.Length == 0)
                    dir = "/";

                if (newSet.Contains(newf))
                {
                    var oldhash = computeHash(oldf);
                    var newhash = computeHash(newf);
                    if (string.CompareOrdinal(oldhash, newhash) != 0)
                    {
                        ListViewItem li = new ListViewItem(new[] { fileName, "Diff", dir });
                        li.Tag = new DiffFileInfo(oldf, newf);
                        listViewFiles.Items.Add(li);
                    }
                    else
                    {
                        ListViewItem li = new ListViewItem(new[] { fileName, "", dir });
                        li.Tag = new DiffFileInfo(oldf, newf);
                        listViewFiles.Items.Add(li);
                    }
                    // Matched new files are removed, so after this loop the set holds only files
                    // with no old counterpart.
                    newSet.Remove(newf);
                }
                else
                {
                    ListViewItem li = new ListViewItem(new[] { fileName, "Deleted", dir });
                    li.Tag = new DiffFileInfo(oldf, null);
                    listViewFiles.Items.Add(li);
                }
            }
            // What is left exists only under the new folder and is listed as Added, with its
            // relative path derived as for old files.
            foreach (string newf in newSet)
            {
                string dir = Path.GetDirectoryName(newf).Substring(newDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length);
                string fileName = Path.GetFileName(newf);

                if (dir.Length == 0)
                    dir = "/";

                ListViewItem li = new ListViewItem(new[] { fileName, "Added", dir });
                // On selection, the null side becomes an empty file box, so the diff shows one
                // empty pane.
                li.Tag = new DiffFileInfo(null, newf);
                listViewFiles.Items.Add(li);
            }

            // Persists the folder paths, which the bindings have already written into the
            // settings.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Returns the SHA-1 of the whole file as lowercase hex, so two files compare equal only
        /// when their bytes are identical. Any failure to open or read the file returns null
        /// instead of throwing.
        /// </summary>
        string computeHash(string filePath)
        {
            try
            {
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (var algo = SHA1.Create())
                    {
                        var hashbytes = algo.ComputeHash(stream);

                        // BitConverter gives dashed pairs such as "0A-FF"; removing the dashes and
                        // lowering the case gives "0aff".
                        return BitConverter.ToString(hashbytes).Replace("-", "").ToLower();
                    }
                }
            }
            catch
            {

                return null;
            }
        }

        /// <summary>
        /// Selecting a row copies its pair into the file boxes and runs the diff at once. The event
        /// also fires when the selection is cleared, which the count check skips. For Added or
        /// Deleted rows one path is null, and the text box shows it as empty.
        /// </summary>
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewFiles.SelectedIndices.Count == 0)
                return;

            var info = (DiffFileInfo)listViewFiles.Items[listViewFiles.SelectedIndices[0]].Tag;

            this.textBoxOldFile.Text = info.OldFile;
            this.textBoxNewFile.Text = info.NewFile;

            buttonDiff_Click(null, null);
        }

        /// <summary>
        /// Renders the new file into the new pane, with its changes marked as insertions, then
        /// renders the old file into the old pane, compared the other way round. Both combo box
        /// indices are cast straight to the enum values, so the item order in each combo box has to
        /// follow the DiffType and EnhanceStyles order.
        /// </summary>
        private void buttonDiff_Click(object sender, EventArgs e)
        {
            var oldFile = this.textBoxOldFile.Text;
            var newFile = this.textBoxNewFile.Text;

            this.webBrowserNew.DocumentText =
                processDiff(oldFile, newFile,
                    (DiffType)this.comboBoxDiffType.SelectedIndex, (EnhanceStyles)this.comboBoxEnhanceType.SelectedIndex);

            // Swapping the arguments compares the old file against the new file's runs, so the
            // runs found only in the old file are the ones marked. Or-ing in Delete selects del
            // tags instead of ins.
            this.webBrowserOld.DocumentText =
                processDiff(newFile, oldFile,
                    (DiffType)this.comboBoxDiffType.SelectedIndex, (EnhanceStyles)this.comboBoxEnhanceType.SelectedIndex | EnhanceStyles.Delete);

            // Setting DocumentText loads asynchronously, so the message loop is pumped until both
            // documents are complete. Only then do their scroll heights exist.
            int height = 0;
            while (webBrowserNew.IsBusy || webBrowserNew.ReadyState != WebBrowserReadyState.Complete)
                Application.DoEvents();
            while (webBrowserOld.IsBusy || webBrowserOld.ReadyState != WebBrowserReadyState.Complete)
                Application.DoEvents();

            // Pumping messages can let the form close during the wait, for example through Escape
            // or the Exit item, so a disposed form stops here.
            if (IsDisposed)
                return;

            // The scroll bar range is the taller of the two documents, so it can reach the bottom
            // of either. Example: documents of 1200 and 900 pixels give a maximum of 1200.
            if (this.webBrowserOld.Document != null)
                height = ((mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserOld.Document.DomDocument).documentElement).scrollHeight;
            if (this.webBrowserNew.Document != null)
            {
                var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserNew.Document.DomDocument).documentElement;
                height = Math.Max(height, element.scrollHeight);
            }

            // Resetting to zero matches the freshly loaded documents, which start at the top.
            this.vScrollBarBrowser.Maximum = height;
            this.vScrollBarBrowser.Value = 0;

            // Saves the file paths and combo box choices held in the bound settings.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Builds the HTML shown for newHtmlFile. Every character goes into newHtml, and the text
        /// between tags is also collected in sb. At each ordinary tag the collected run goes to
        /// processTextDifference, which may drop or wrap the end of newHtml before the tag is
        /// appended. Runs are matched against the runs that extractByTag takes from oldHtmlFile,
        /// which splits by the same rules so the two lists line up.
        /// </summary>
        private string processDiff(string oldHtmlFile, string newHtmlFile, DiffType diffType, EnhanceStyles diffStyle)
        {
            // A missing or unreadable old file leaves an empty list, so no run finds a match.
            var oldHtmlLineList = new List<string>();

            try
            {
                oldHtmlLineList = extractByTag(oldHtmlFile);
            }
            catch { }

            // A missing or unreadable new file leaves an empty source, which yields an empty
            // document.
            HtmlParser parser = new HtmlParser();
            parser.Source = "";
            if (File.Exists(newHtmlFile))
            {
                try
                {
                    var html = File.ReadAllBytes(newHtmlFile);
                    // A charset declared in a meta tag is preferred. Without one,
                    // CharacterCodeChecker guesses the encoding from the bytes.
                    Encoding encoding = checkEncodingFromBody(html);
                    if (encoding == null)
                    {
                        CharacterCodeChecker checker = new CharacterCodeChecker();
                        checker.SetByteArray(html);
                        encoding = encodingGetEncoding(checker.CharacterCode);
                    }

                    parser.Source = encoding.GetString(html);
                }
                catch { }
            }

            // Whenever a run is handed to processTextDifference, sb equals the tail of newHtml
            // written since the last tag. The cutting and wrapping done there rely on this.
            StringBuilder sb = new StringBuilder();
            bool preFlag = false;
            string preStr = null;
            var newHtml = new StringBuilder();
            while (!parser.Eof)
            {
                // The code treats a zero character as a parsed tag, whose name ClonedHtmlTag gives
                // and whose text GetTag returns. Any other character is text.
                char ch = parser.Parse();
                if (ch == 0)
                {
                    var tagName = parser.ClonedHtmlTag.Name.ToLower();
                    switch (tagName)
                    {
                        // An opening pre, plaintext, xmp or script tag starts a raw block, in
                        // which later tags count as text. A second opening tag inside the block
                        // does not nest; it is copied as text.
                        case TAG_PRE:
                        case TAG_PLAINTEXT:
                        case TAG_XMP:
                        case TAG_SCRIPT:
                            if (!preFlag)
                            {
                                preFlag = true;
                                preStr = tagName;
                            }
                            else
                            {
                                newHtml.Append(parser.GetTag());
                                sb.Append(parser.GetTag());
                                continue;
                            }
                            break;
                        // Only the closing tag that matches the block's opening name ends the
                        // block. Any other closing tag of these kinds is copied as text, including
                        // one with no block open; for example, a closing script tag inside pre
                        // stays text.
                        case TAG_PRE_END:
                        case TAG_PLAINTEXT_END:
                        case TAG_XMP_END:
                        case TAG_SCRIPT_END:
                            if (preFlag && ("/" + preStr) == tagName)
                            {
                                preFlag = false;
                            }
                            else
                            {
                                newHtml.Append(parser.GetTag());
                                sb.Append(parser.GetTag());
                                continue;
                            }
                            break;
                        // Any other tag ends the current run. Outside a raw block the run is
                        // compared first; inside one the tag is only copied.
                        default:
                            if (!preFlag)
                            {
                                processTextDifference(sb, oldHtmlLineList, newHtml, diffType, diffStyle);
                            }
                            else
                            {
                                newHtml.Append(parser.GetTag());
                                sb.Append(parser.GetTag());
                                continue;
                            }
                            break;
                    }
                    // This clearing also runs when a raw block closes. So a block's content,
                    // together with any text gathered just before its opening tag, is never
                    // compared or marked.
                    if (!preFlag)
                    {
                        sb.Length = 0;
                    }
                    // The tag is written only after the run has been handled, so marks wrap the
                    // text and never the tag.
                    newHtml.Append(parser.GetTag());
                }
                else
                {
                    newHtml.Append(ch);
                    sb.Append(ch);
                }
            }

            return newHtml.ToString();
        }

        /// <summary>
        /// Splits a file into the text runs between ordinary tags, by the same raw-block rules as
        /// processDiff, and returns them in document order. A missing file gives an empty list;
        /// reading and decoding errors are left to the caller.
        /// </summary>
        List<string> extractByTag(string htmlFile)
        {
            if (!File.Exists(htmlFile))
                return new List<string>();

            var htmlData = File.ReadAllBytes(htmlFile);

            Encoding encoding = checkEncodingFromBody(htmlData);
            if (encoding == null)
            {
                CharacterCodeChecker checker = new CharacterCodeChecker();
                checker.SetByteArray(htmlData);
                encoding = encodingGetEncoding(checker.CharacterCode);
            }

            var parser = new HtmlParser();
            parser.Source = encoding.GetString(htmlData);

            List<string> lines = new List<string>();
            var lineBuffer = new StringBuilder();
            bool preFlag = false;
            string preStr = null;
            while (!parser.Eof)
            {
                char ch = parser.Parse();
                if (ch == 0)
                {
                    var tagName = parser.ClonedHtmlTag.Name.ToLower();
                    switch (tagName)
                    {
                        case TAG_PRE:
                        case TAG_PLAINTEXT:
                        case TAG_XMP:
                        case TAG_SCRIPT:
                            if (!preFlag)
                            {
                                preFlag = true;
                                preStr = tagName;
                            }
                            else
                            {
                                lineBuffer.Append(parser.GetTag());
                                continue;
                            }
                            break;
                        case TAG_PRE_END:
                        case TAG_PLAINTEXT_END:
                        case TAG_XMP_END:
                        case TAG_SCRIPT_END:
                            if (preFlag && ("/" + preStr) == tagName)
                            {
                                preFlag = false;
                            }
                            else
                            {
                                lineBuffer.Append(parser.GetTag());
                                continue;
                            }
                            break;
                        default:
                            if (!preFlag)
                            {
                                // Every ordinary tag adds a run, even an empty one. So two
                                // adjacent tags give an empty string, which can match an empty run
                                // in the other file.
                                lines.Add(lineBuffer.ToString());
                            }
                            else
                            {
                                lineBuffer.Append(parser.GetTag());
                                continue;
                            }
                            break;
                    }
                    if (!preFlag)
                    {
                        lineBuffer.Length = 0;
                    }
                }
                else
                {
                    lineBuffer.Append(ch);
                }
            }
            return lines;
        }

        /// <summary>
        /// Looks for a declared charset by decoding the bytes with the system default encoding,
        /// which is enough to read ASCII markup. Returns null when no declaration is found; an
        /// unknown name makes encodingGetEncoding throw.
        /// </summary>
        Encoding checkEncodingFromBody(Byte[] htmlData)
        {
            string encodingString = null;

            HtmlParser parser = new HtmlParser();
            parser.Source = Encoding.Default.GetString(htmlData);
            while (!parser.Eof)
            {
                char ch = parser.Parse();
                if (ch == 0)
                {
                    HtmlAttributeList tag = parser.ClonedHtmlTag;
                    // Only meta tags whose http-equiv is Content-Type, ignoring case, are
                    // examined. The first such tag that yields a charset stops the scan.
                    if (String.Compare(tag.Name, TAG_META, true) == 0)
                    {
                        HtmlAttribute contentTypeAttr = tag[ATTRIBUTE_HTTP_EQUIV];
                        if (contentTypeAttr != null && String.Compare(contentTypeAttr.Value, VALUE_CONTENT_TYPE, true) == 0)
                        {
                            // A charset attribute on that tag wins over a charset inside its
                            // content attribute.
                            contentTypeAttr = tag[ATTRIBUTE_CHARSET];
                            if (contentTypeAttr != null)
                            {
                                encodingString = contentTypeAttr.Value;
                                break;
                            }

                            contentTypeAttr = tag[ATTRIBUTE_CONTENT];
                            if (contentTypeAttr != null)
                            {
                                String content = contentTypeAttr.Value;
                                if (content.IndexOf(CONTENT_TYPE_CHARSET, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    int charsetIndex = content.IndexOf(CONTENT_TYPE_CHARSET, StringComparison.OrdinalIgnoreCase);
                                    // Takes the text after charset= up to a space or semicolon.
                                    // Example: content "text/html; charset=utf-8; x" gives
                                    // "utf-8".
                                    encodingString = content.Substring(charsetIndex + CONTENT_TYPE_CHARSET.Length).Trim();
                                    encodingString = encodingString.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (encodingString != null)
                return encodingGetEncoding(encodingString.Trim());
            else
                return null;
        }

        /// <summary>
        /// Finds an encoding from the headers of a WebClient response. Returns null when there is
        /// no client, no usable header, or an error while reading the headers.
        /// </summary>
        Encoding checkEncodingFromHeader(WebClient client)
        {
            if (client == null)
            {
                return null;
            }

            try
            {
                string encoding = null;
                if (client.ResponseHeaders != null)
                {
                    encoding = client.ResponseHeaders["Content-Encoding"];
                }
                if (!String.IsNullOrEmpty(encoding))
                {
                    return encodingGetEncoding(encoding);
                }
            }
            catch (Exception)
            {
            }

            // Searches the Content-Type header for charset= with a case-sensitive match and uses
            // the whole rest of the header as the name. Errors are swallowed, so the method falls
            // through to null.
            try
            {
                string contentType = null;
                if (client.ResponseHeaders != null)
                {
                    contentType = client.ResponseHeaders[VALUE_CONTENT_TYPE];
                }
                if (!String.IsNullOrEmpty(contentType) && contentType.IndexOf(CONTENT_TYPE_CHARSET) != -1)
                {
                    int charsetIndex = contentType.IndexOf(CONTENT_TYPE_CHARSET);
                    string encoding = contentType.Substring(charsetIndex + CONTENT_TYPE_CHARSET.Length);
                    if (encoding.Length != 0)
                    {
                        return encodingGetEncoding(encoding);
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Maps the name Windows-31J to shift_jis before the lookup. Other names are passed
        /// through, and Encoding.GetEncoding throws ArgumentException for names it does not know.
        /// </summary>
        private static Encoding encodingGetEncoding(string encodingName)
        {
            if (String.Equals(encodingName, "Windows-31J", StringComparison.OrdinalIgnoreCase))
                return Encoding.GetEncoding("shift_jis");
            return Encoding.GetEncoding(encodingName);
        }

        /// <summary>
        /// Decides what happens to one text run that was just written to the end of newHtml. Each
        /// run uses up the first equal entry in lastLines, so repeats are matched one for one: if
        /// the other file has "Next" twice and this one has it three times, the third is treated as
        /// changed. The match is exact and ordinal, so a change in spacing counts as a change.
        /// </summary>
        private void processTextDifference(StringBuilder currentLine, List<string> lastLines, StringBuilder newHtml, DiffType diffType, EnhanceStyles diffStyle)
        {
            // None leaves the document unchanged and uses up no entries.
            if (diffType == DiffType.None)
                return;

            var currentStr = currentLine.ToString();
            bool foundTextFlag = false;

            for (int i = 0; i < lastLines.Count; i++)
            {
                if (currentStr == lastLines[i])
                {
                    foundTextFlag = true;
                    lastLines.RemoveAt(i);
                    break;
                }
            }
            if (foundTextFlag)
            {
                // DiffOnly drops matched runs, so only changed text is shown. Shortening newHtml
                // by the run's length works because the run is its tail. Enhance leaves matched
                // runs untouched.
                if (diffType == DiffType.DiffOnly)
                {
                    newHtml.Length -= currentLine.Length;
                    currentLine.Length = 0;
                }
            }
            else
            {
                // Empty runs are not wrapped, so no empty marks appear between adjacent tags. In
                // DiffOnly mode, unmatched runs are kept as they are.
                if (diffType == DiffType.Enhance && currentLine.Length != 0)
                {
                    // The low twelve bits select the mark style, and the ModMask bits carry flags
                    // such as Delete. Example: style index 3 with Delete puts the yellow span and
                    // a del element before the run and closes both after it.
                    int styleIndex = (int)diffStyle & 0xFFF;
                    EnhanceStyles mod = diffStyle & EnhanceStyles.ModMask;
                    if (mod == EnhanceStyles.Delete)
                        newHtml.Insert(newHtml.Length - currentLine.Length, MARK_TAG_START_ENHANCE[styleIndex] + TAG_DEL);
                    else
                        newHtml.Insert(newHtml.Length - currentLine.Length, MARK_TAG_START_ENHANCE[styleIndex] + TAG_INS);

                    if (mod == EnhanceStyles.Delete)
                        newHtml.Append(TAG_DEL_END + MARK_TAG_END_ENHANCE[styleIndex]);
                    else
                        newHtml.Append(TAG_INS_END + MARK_TAG_END_ENHANCE[styleIndex]);

                    currentLine.Length = 0;
                }
            }
        }

        /// <summary>
        /// Opening marks by style index, parallel to MARK_TAG_END_ENHANCE. The five entries line up
        /// with the five items of the enhance combo box, whose index selects them.
        /// </summary>
        private static string[] MARK_TAG_START_ENHANCE = new[]
        {
            "<B>","<I>",
            "<span style=\"background-color: aqua\">",
            "<span style=\"background-color: yellow\">",
            "<span style=\"background-color: magenta\">",
        };
        /// <summary>
        /// Closing marks; each one ends the opening mark at the same index, in reverse nesting
        /// order.
        /// </summary>
        private static string[] MARK_TAG_END_ENHANCE = new[]
        {
            "</B>","</I>",
            "</span>",
            "</span>",
            "</span>",
        };

        /// <summary>
        /// Drives both browser panes from the one scroll bar so they move together. Arrow steps
        /// move each pane one pixel from its own position. Page steps and thumb drags apply the
        /// bar's change to each pane, so the panes keep their offset from each other. Example:
        /// dragging the thumb from 100 to 164 moves both panes down 64 pixels.
        /// </summary>
        private void vScrollBarBrowser_Scroll(object sender, ScrollEventArgs e)
        {
            switch (e.Type)
            {
                // First and Last send both panes to the top, or to each pane's own full scroll
                // height.
                case ScrollEventType.First:
                    if (this.webBrowserOld.Document != null)
                        this.webBrowserOld.Document.Window.ScrollTo(0, 0);
                    if (this.webBrowserNew.Document != null)
                        this.webBrowserNew.Document.Window.ScrollTo(0, 0);
                    break;

                case ScrollEventType.Last:
                    if (this.webBrowserOld.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserOld.Document.DomDocument).documentElement;
                        this.webBrowserOld.Document.Window.ScrollTo(0, element.scrollHeight);
                    }
                    if (this.webBrowserNew.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserNew.Document.DomDocument).documentElement;
                        this.webBrowserNew.Document.Window.ScrollTo(0, element.scrollHeight);
                    }
                    break;

                case ScrollEventType.SmallDecrement:
                    if (this.webBrowserOld.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserOld.Document.DomDocument).documentElement;
                        this.webBrowserOld.Document.Window.ScrollTo(0, element.scrollTop - 1);
                    }
                    if (this.webBrowserNew.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserNew.Document.DomDocument).documentElement;
                        this.webBrowserNew.Document.Window.ScrollTo(0, element.scrollTop - 1);
                    }
                    break;

                case ScrollEventType.SmallIncrement:
                    if (this.webBrowserOld.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserOld.Document.DomDocument).documentElement;
                        this.webBrowserOld.Document.Window.ScrollTo(0, element.scrollTop + 1);
                    }
                    if (this.webBrowserNew.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserNew.Document.DomDocument).documentElement;
                        this.webBrowserNew.Document.Window.ScrollTo(0, element.scrollTop + 1);
                    }
                    break;

                case ScrollEventType.LargeDecrement:
                case ScrollEventType.LargeIncrement:
                case ScrollEventType.ThumbPosition:
                case ScrollEventType.ThumbTrack:
                    var diff = e.NewValue - e.OldValue;
                    if (this.webBrowserOld.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserOld.Document.DomDocument).documentElement;
                        this.webBrowserOld.Document.Window.ScrollTo(0, element.scrollTop + diff);
                    }
                    if (this.webBrowserNew.Document != null)
                    {
                        var element = (mshtml.IHTMLElement2)((mshtml.HTMLDocument)this.webBrowserNew.Document.DomDocument).documentElement;
                        this.webBrowserNew.Document.Window.ScrollTo(0, element.scrollTop + diff);
                    }
                    break;
                // The end of a scroll gesture needs no further move.
                case ScrollEventType.EndScroll:
                    break;
            }
        }

        /// <summary>
        /// Names used to find a charset declaration. VALUE_CONTENT_TYPE is also used as the
        /// response header name.
        /// </summary>
        const string TAG_META = "meta";
        const string ATTRIBUTE_HTTP_EQUIV = "http-equiv";
        const string VALUE_CONTENT_TYPE = "Content-Type";
        const string ATTRIBUTE_CHARSET = "charset";
        const string ATTRIBUTE_CONTENT = "content";
        const string CONTENT_TYPE_CHARSET = "charset=";
        /// <summary>
        /// Tag names are in lower case because parsed names are lowered before being compared with
        /// these.
        /// </summary>
        const string TAG_PRE = "pre";
        const string TAG_PRE_END = "/pre";
        const string TAG_PLAINTEXT = "plaintext";
        const string TAG_PLAINTEXT_END = "/plaintext";
        const string TAG_XMP = "xmp";
        const string TAG_XMP_END = "/xmp";
        const string TAG_SCRIPT = "script";
        const string TAG_SCRIPT_END = "/script";

        /// <summary>
        /// Wrappers for unmatched runs: del in the old pane, ins in the new pane.
        /// </summary>
        const string TAG_DEL = "<del>";
        const string TAG_DEL_END = "</del>";
        const string TAG_INS = "<ins>";
        const string TAG_INS_END = "</ins>";

        /// <summary>
        /// The pair of paths stored in each list row's Tag. One side is null for a file that exists
        /// in only one folder.
        /// </summary>
        class DiffFileInfo
        {
            public string OldFile { get; private set; }
            public string NewFile { get; private set; }

            public DiffFileInfo(string oldFile, string newFile)
            {
                this.OldFile = oldFile;
                this.NewFile = newFile;
            }
        }

        #endregion


        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally and owned by this form, so it stays above it until closed.
            FormVersion fv = new FormVersion();
            fv.ShowDialog(this);
        }

        /// <summary>
        /// Escape closes the form from any control; the key is still passed on to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
