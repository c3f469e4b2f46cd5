/*
 * Round-trips a document through Save As and Open, each driven by pressing its toolbar button and
 * answering the file dialog. It checks that blocks, colors, columns, page tags, the shelf, the
 * scratchpad and extra pages come back. It also covers a file that fails to load, the
 * unsaved-changes question on New, and the live preview's reading order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class DocumentTests : FormTestBase
    {
        private static TextBlock[] Blocks(Panel page)
        {
            return page.Controls.OfType<TextBlock>().ToArray();
        }

        // Save As and Open, each answered in its file dialog
        private string Save()
        {
            // A fresh name ending in .xml, which is also the file the test deletes at the end.
            string path = Path.GetTempFileName() + ".xml";
            Field<SaveFileDialog>("saveFileDialog1").FileName = path;
            Answering(DialogResult.OK, () => Field<ToolStripButton>("saveAsButton").PerformClick());
            return path;
        }

        private void Open(string path)
        {
            Field<OpenFileDialog>("openFileDialog1").FileName = path;
            Answering(DialogResult.OK, () => Field<ToolStripButton>("openFileButton").PerformClick());
        }

        [Fact]
        public void SavedDocumentOpensWithItsBlocksShelfTagsAndScratchpad()
        {
            TextBlock first = InsertBlock("intro", "Hello", 4, 10);
            // An alpha below 255 checks that the full ARGB value survives the save.
            first.BackColor = Color.FromArgb(200, 10, 20, 30);
            ShowPage(2);
            InsertBlock("body", "World", 170, 10);
            ((TBPanel)Page(2).Parent).Tags = "chapter two";
            Field<ListBox>("blockShelf").Items.Add(ShelfItem("kept", "on the shelf"));
            Field<TextBox>("scratchPadArea").Text = "notes";
            string path = Save();
            Assert.False(Field<bool>("docChanged"));
            // After saving, the window title ends with the saved path.
            Assert.EndsWith(path, form.Text);

            // No prompt opens here, since the save cleared docChanged.
            Click("newFileButton_Click");
            Assert.Empty(TextBlock.All_Blocks);
            Assert.Equal("", ((TBPanel)Page(2).Parent).Tags);
            Open(path);

            TextBlock loaded = Assert.Single(Blocks(Page(1)));
            Assert.Equal("intro", loaded.BlockTags);
            Assert.Equal("Hello", loaded.BlockText);
            Assert.Equal(Color.FromArgb(200, 10, 20, 30), loaded.BackColor);
            Assert.Equal(4, loaded.Left);
            loaded = Assert.Single(Blocks(Page(2)));
            Assert.Equal("body", loaded.BlockTags);
            // Dropped at x 170, the block sits in column 2.
            Assert.Equal(2, loaded.GetColumnNum());
            Assert.Equal("chapter two", ((TBPanel)Page(2).Parent).Tags);
            BlockInfoHolder kept = (BlockInfoHolder)Assert.Single(Field<ListBox>("blockShelf").Items.Cast<object>());
            Assert.Equal("on the shelf", kept.BlockText);
            Assert.Equal("notes", Field<TextBox>("scratchPadArea").Text);
            File.Delete(path);
        }

        [Fact]
        public void FileThatCannotBeReadIsReportedAndLeavesTheDocumentAsItWas()
        {
            InsertBlock("kept", "unsaved", 4, 10);
            Field<TextBox>("scratchPadArea").Text = "notes";
            string path = Path.GetTempFileName();
            // vsize holds "x", not a number, so reading this file fails part way through.
            File.WriteAllText(path, "<textblockwriter><page num=\"1\"><textblock><xpos>4</xpos><ypos>10</ypos><vsize>x</vsize></textblock></page></textblockwriter>");
            Field<OpenFileDialog>("openFileDialog1").FileName = path;
            // don't save, open the file, then the warning
            Answering(new[] { DialogResult.No, DialogResult.OK, DialogResult.OK }, () => Click("openFileButton_Click"));

            // The failed load must leave the block, its page, the scratchpad, the changed flag and
            // the cursor as they were.
            TextBlock kept = (TextBlock)Assert.Single(TextBlock.All_Blocks);
            Assert.Same(Page(1), kept.Parent);
            Assert.Equal("unsaved", kept.BlockText);
            Assert.Equal("notes", Field<TextBox>("scratchPadArea").Text);
            Assert.True(Field<bool>("docChanged"));
            Assert.Equal(Cursors.Default, form.Cursor);
            File.Delete(path);
        }

        [Fact]
        public void DocumentWithMorePagesAddsThemAndNewGoesBackToTheStartPages()
        {
            // Two more pages on top of the five a new document starts with, making seven page
            // buttons.
            Call("AddPage");
            Call("AddPage");
            ShowPage(7);
            InsertBlock("last", "end", 4, 10);
            string path = Save();

            Click("newFileButton_Click");
            Assert.Equal(5, Field<ToolStrip>("toolStrip2").Items.Count);
            Assert.Null(Page(6));
            Open(path);
            // Opening a seven-page file adds the two pages back.
            Assert.Equal(7, Field<ToolStrip>("toolStrip2").Items.Count);
            Assert.Equal("last", Assert.Single(Blocks(Page(7))).BlockTags);
            File.Delete(path);
        }

        [Fact]
        public void UnsavedChangesAreAskedAboutAndCancelledDialogsChangeNothing()
        {
            InsertBlock("unsaved", "text", 4, 10);
            // Answering returns true, so the save question did open; Cancel leaves the block in
            // place.
            Assert.True(Answering(DialogResult.Cancel, () => Click("newFileButton_Click")));
            Assert.Single(Blocks(Page(1)));
            Answering(DialogResult.No, () => Click("newFileButton_Click"));
            Assert.Empty(Blocks(Page(1)));

            SetField("currentfile", "kept.xml");
            // Cancelling the Save As dialog keeps the current file name.
            Answering(DialogResult.Cancel, () => Click("saveAsButton_Click"));
            Assert.Equal("kept.xml", Field<string>("currentfile"));
        }

        [Fact]
        public void LivePreviewReadsColumnsTopToBottomWithoutSeparatorsOrHoldingArea()
        {
            // Inserted out of order: the preview reads column 1 by top, so "first" at 10 comes
            // before "second" at 300.
            InsertBlock("b", "second", 4, 300);
            InsertBlock("a", "first", 4, 10);
            InsertBlock("c", "third", 170, 10);
            // x 500 puts this block in the holding area, which the preview leaves out, as it does
            // the separator block.
            InsertBlock("held", "unused", 500, 10);
            InsertBlock("sep", "-----", 4, 150).IsSepBlock = true;
            ShowPage(3);
            InsertBlock("d", "fourth", 330, 10);

            Field<TabControl>("sidePanelTabControl").SelectedIndex = 2;
            string nl = Environment.NewLine;
            // Two line breaks join blocks in one column, three mark the move to column 2, and four
            // mark the move from page 1 to page 3.
            string expected = "first" + nl + nl + "second" + nl + nl + nl + "third" + nl + nl + nl + nl + "fourth";
            Assert.Equal(expected, Field<RichTextBox>("livePreviewTextBox").Text.Replace("\r\n", nl));
        }
    }
}
