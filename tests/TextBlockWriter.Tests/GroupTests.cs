/*
 * Drives the form's group panel through its filter menu and checked list. PutBlocks places blocks
 * at x positions that the assertions treat as column 1, column 2 and the holding area, plus a
 * separator and a block on page 2. It then refreshes the browse tab so the group list is filled.
 * The filter tests toggle filter items by index and read the list back. The other tests cover
 * check-all and delete, the preview button and RTF export.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class GroupTests : FormTestBase
    {
        /// <summary>
        /// Returns the group list's items as text, in list order, so assertions can compare them
        /// with tag arrays.
        /// </summary>
        private string[] Group()
        {
            return Field<CheckedListBox>("groupCheckListBox").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// Clicks a filter entry by position. Going by the assertions, entry 0 limits the list to
        /// the current page and entry 1 adds separators. Entries 2 to 5 are the holding area and
        /// columns 1 to 3.
        /// </summary>
        private void ClickFilter(int item)
        {
            Field<ToolStripDropDownButton>("groupFilterMenuButton").DropDownItems[item].PerformClick();
        }

        private void PutBlocks()
        {
            InsertBlock("a", "first", 4, 10);
            InsertBlock("b", "second", 170, 10);
            InsertBlock("h", "held", 500, 10);
            // The separator is placed at column 1's x, so its showing up later depends on the
            // separator filter, not on the column filter.
            InsertBlock("s", "", 4, 200).IsSepBlock = true;
            ShowPage(2);
            InsertBlock("p2", "other page", 4, 10);
            ShowPage(1);
            // Tab 1 of the side panel is selected before the refresh, and the group list is read
            // only after it.
            Field<TabControl>("sidePanelTabControl").SelectedIndex = 1;
            Click("refreshBrowseButton_Click");
        }

        [Fact]
        public void FilterFollowsColumnsHoldingAreaSeparatorsAndCurrentPage()
        {
            PutBlocks();
            ToolStripItemCollection filter = Field<ToolStripDropDownButton>("groupFilterMenuButton").DropDownItems;
            Assert.Equal(new[] { "Holding Area", "Column 1", "Column 2", "Column 3" }, filter.Cast<ToolStripItem>().Skip(2).Select(i => i.Text));
            Assert.Equal(new[] { "a", "b", "h", "p2" }, Group());
            // Entry 2 turns off the holding area, so "h" at x 500 leaves the list.
            ClickFilter(2);
            Assert.Equal(new[] { "a", "b", "p2" }, Group());
            // With column 1 off too, both blocks at x 4 drop out: "a" on page 1 and "p2" on page
            // 2. Only "b" is left.
            ClickFilter(3);
            Assert.Equal(new[] { "b" }, Group());
            ClickFilter(1);
            // The separator filter brings in "s" even though column 1, where it sits, is still
            // off.
            Assert.Equal(new[] { "b", "s" }, Group());
            ClickFilter(3);
            // Column 1 comes back, but entry 0 limits the list to page 1, so "p2" stays out.
            ClickFilter(0);
            Assert.Equal(new[] { "a", "b", "s" }, Group());
        }

        [Fact]
        public void CheckAllAndDeleteBlocksRemoveExactlyTheCheckedBlocks()
        {
            PutBlocks();
            CheckedListBox group = Field<CheckedListBox>("groupCheckListBox");
            // The first click checks all four listed items and the second clears them, so the menu
            // item acts as a toggle.
            Field<ToolStripMenuItem>("groupCheckAllToolStripMenuItem").PerformClick();
            Assert.Equal(4, group.CheckedItems.Count);
            Field<ToolStripMenuItem>("groupCheckAllToolStripMenuItem").PerformClick();
            Assert.Empty(group.CheckedItems);

            // Indexes 0 and 2 are "a" and "h" in the list a, b, h, p2.
            group.SetItemChecked(0, true);
            group.SetItemChecked(2, true);
            // The flag is cleared first so the final assertion shows that the delete itself marks
            // the document changed.
            SetField("docChanged", false);
            Answering(DialogResult.Yes, () => Field<ToolStripMenuItem>("groupDeleteBlocksToolStripMenuItem").PerformClick());
            Assert.Equal(new[] { "b", "p2" }, Group());
            // "s" survives because separators are not listed, and so cannot be checked.
            Assert.Equal(new[] { "b", "s", "p2" }, TextBlock.All_Blocks.Cast<TextBlock>().Select(tb => tb.BlockTags));
            Assert.Equal(2, Page(1).Controls.OfType<TextBlock>().Count());
            Assert.True(Field<bool>("docChanged"));
        }

        [Fact]
        public void PreviewButtonShowsTheHiddenSidePanelOnTheLivePreview()
        {
            InsertBlock("a", "first", 4, 10);
            // Hides the side panel first, so the assertions show that the preview button makes it
            // visible again.
            Click("toggleSidePaneltbButton_Click");
            Field<ToolStripButton>("previewButton").PerformClick();
            Assert.True(Field<TabControl>("sidePanelTabControl").Visible);
            Assert.Same(Field<TabPage>("previewTab"), Field<TabControl>("sidePanelTabControl").SelectedTab);
            Assert.Equal("first", Field<RichTextBox>("livePreviewTextBox").Text);
        }

        [Fact]
        public void ExportWritesTheDocumentTextAsRtf()
        {
            InsertBlock("a", "first", 4, 10);
            InsertBlock("b", "second", 170, 10);
            // Appending ".rtf" gives a path next to the temp file, not the temp file itself.
            string path = Path.GetTempFileName() + ".rtf";
            Field<SaveFileDialog>("exportRtfDialog").FileName = path;
            Answering(DialogResult.OK, () => Field<ToolStripButton>("exportToRtfButton").PerformClick());

            Assert.StartsWith(@"{\rtf", File.ReadAllText(path));
            RichTextBox readBack = new RichTextBox();
            readBack.LoadFile(path, RichTextBoxStreamType.RichText);
            // The text is read back through a RichTextBox with line endings normalised and
            // trailing newlines trimmed. Two blocks are expected to be joined by two empty lines.
            Assert.Equal("first\n\n\nsecond", readBack.Text.Replace("\r\n", "\n").TrimEnd('\n'));
            File.Delete(path);
        }
    }
}
