/*
 * Runs the page-level menu actions against the form and checks the resulting block layout on each
 * page. Titles gives a page's block tags in sorted order, so assertions do not depend on control
 * order. Item looks up a menu item by name. Many tests set up blocks on several pages with
 * ShowPage and InsertBlock, trigger a menu item and then compare Titles, positions or the page
 * buttons in toolStrip2. Confirmation prompts are answered through Answering. Its Boolean result
 * is asserted where a prompt must or must not appear.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class PageActionTests : FormTestBase
    {
        private ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(name);
        }

        private string[] Titles(int pagenum)
        {
            // Sorting the tags makes the comparison independent of the order in which controls
            // were added.
            return Page(pagenum).Controls.OfType<TextBlock>().Select(tb => tb.BlockTags).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void NewBlockAndNewSeparatorBlockGoOnTheCurrentPage()
        {
            ShowPage(2);
            Item("newBlockButton").PerformClick();
            Item("newSepButton").PerformClick();
            // Ordering by IsSepBlock puts the normal block (false) first and the separator second.
            TextBlock[] blocks = Page(2).Controls.OfType<TextBlock>().OrderBy(tb => tb.IsSepBlock).ToArray();
            Assert.Equal(2, blocks.Length);
            Assert.False(blocks[0].IsSepBlock);
            Assert.True(blocks[1].IsSepBlock);
            Assert.Equal(37, blocks[1].Height);
            // New normal blocks start at a virtual x of 500, the x that GroupTests treats as the
            // holding area.
            Assert.Equal(500, blocks[0].VirtualLeft);
            Assert.True(blocks[0].ScrollWithMe);
            Assert.True(Field<bool>("docChanged"));
            Assert.Equal(2, Field<ListBox>("browseListBox").Items.Count);
        }

        [Fact]
        public void PreviousAndNextPageStopAtTheFirstAndLastPage()
        {
            // Page 1 is the first page, so "previous" leaves currentpage at 1.
            Item("previousPageToolStripMenuItem").PerformClick();
            Assert.Equal(1, Field<int>("currentpage"));
            Item("nextPageToolStripMenuItem").PerformClick();
            Assert.Equal(2, Field<int>("currentpage"));
            Assert.True(Page(2).Parent.Visible);
            ShowPage(5);
            // Page 5 is the last of the five start pages, so "next" does nothing there.
            Item("nextPageToolStripMenuItem").PerformClick();
            Assert.Equal(5, Field<int>("currentpage"));
            Item("previousPageToolStripMenuItem").PerformClick();
            Assert.Equal(4, Field<int>("currentpage"));
        }

        [Fact]
        public void DeletingAMiddlePageRenumbersTheLaterPagesAndKeepsTheLastPage()
        {
            ShowPage(4);
            TextBlock four = InsertBlock("four", "text", 4, 10);
            ShowPage(3);
            InsertBlock("three", "text", 4, 10);
            // Answering No keeps all five pages.
            Answering(DialogResult.No, () => Item("removeCurrentPageToolStripMenuItem").PerformClick());
            Assert.Equal(5, Field<int>("pagePanelCount"));

            // Deleting page 3 removes block "three". Page 4, which holds "four", becomes page 3,
            // and the button text and tooltip are renumbered. The block's TBPanel reports PageNum
            // 3, its move-to menu lists the four remaining pages, and "three" is gone from
            // All_Blocks.
            Assert.True(Answering(DialogResult.Yes, () => Item("removeCurrentPageToolStripMenuItem").PerformClick()));
            ToolStrip pages = Field<ToolStrip>("toolStrip2");
            Assert.Equal(4, pages.Items.Count);
            Assert.Equal("3", pages.Items[2].Text);
            Assert.Equal("Block Page 3", pages.Items[2].ToolTipText);
            Assert.Equal(new[] { "four" }, Titles(3));
            Assert.Equal(3, ((TBPanel)four.Parent.Parent).PageNum);
            Assert.Equal(3, Field<int>("currentpage"));
            Assert.Equal(4, BlockMenu(four, "moveToToolStripMenuItem").DropDownItems.Count);
            Assert.Equal(new[] { "four" }, TextBlock.All_Blocks.Cast<TextBlock>().Select(tb => tb.BlockTags));

            // Removes pages from the current position onward until only one button is left.
            while (pages.Items.Count > 1)
            {
                Answering(DialogResult.Yes, () => Item("removeCurrentPageToolStripMenuItem").PerformClick());
            }
            // On the last page no prompt is answered, and the single page stays.
            Assert.False(Answering(DialogResult.Yes, () => Item("removeCurrentPageToolStripMenuItem").PerformClick()));
            Assert.Single(pages.Items);
        }

        [Fact]
        public void ClearCurrentPageAsksThenEmptiesOnlyThatPage()
        {
            InsertBlock("one", "text", 4, 10);
            ((TBPanel)Page(1).Parent).Tags = "tags";
            ShowPage(2);
            InsertBlock("two", "text", 4, 10);
            ShowPage(1);
            // Answering No leaves page 1's block in place.
            Answering(DialogResult.No, () => Item("clearCurrentPageToolStripMenuItem").PerformClick());
            Assert.Equal(new[] { "one" }, Titles(1));

            Answering(DialogResult.Yes, () => Item("clearCurrentPageToolStripMenuItem").PerformClick());
            Assert.Empty(Titles(1));
            Assert.Equal("", ((TBPanel)Page(1).Parent).Tags);
            Assert.Equal(new[] { "two" }, Titles(2));
            // After the clear, the browse list holds only page 2's block.
            Assert.Equal(new[] { "two" }, Field<ListBox>("browseListBox").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void BlocksSwapWithAPageBothWaysAndMoveToAPage()
        {
            InsertBlock("a", "text", 4, 10);
            ShowPage(2);
            InsertBlock("b", "text", 4, 10);
            InsertBlock("c", "text", 170, 10);
            ShowPage(1);
            // From page 1, entry 1 of the swap menu is page 2, so blocks b and c come to page 1
            // and a goes to page 2.
            Field<ToolStripMenuItem>("swapBlocksWithToolStripMenuItem").DropDownItems[1].PerformClick();
            Assert.Equal(new[] { "b", "c" }, Titles(1));
            Assert.Equal(new[] { "a" }, Titles(2));

            ShowPage(2);
            // On page 2, entry 0 points back to page 1, and the swap runs in the reverse
            // direction.
            Field<ToolStripMenuItem>("swapBlocksWithToolStripMenuItem").DropDownItems[0].PerformClick();
            Assert.Equal(new[] { "a" }, Titles(1));
            Assert.Equal(new[] { "b", "c" }, Titles(2));

            // Moving page 2's blocks to page 1 merges them with "a" and leaves page 2 empty.
            Field<ToolStripMenuItem>("moveToToolStripMenuItem").DropDownItems[0].PerformClick();
            Assert.Equal(new[] { "a", "b", "c" }, Titles(1));
            Assert.Empty(Titles(2));
        }

        [Fact]
        public void HeadingsStayOverTheirColumnsWhenTheCodeScrollsThePage()
        {
            TextBlock one = InsertBlock("one", "text", 4, 10);
            TextBlock two = InsertBlock("two", "text", 170, 10);
            TextBlock far = InsertBlock("far", "text", 1500, 10);
            // A block at x 1500 forces a horizontal scroll, so client x coordinates shift left.
            Page(1).ScrollControlIntoView(far);
            // the scroll repaints the page
            Application.DoEvents();
            Assert.True(Page(1).AutoScrollPosition.X < 0);
            // The heading strip is the page's sibling inside the page's parent. Its "Column"
            // labels must follow the scrolled block Lefts, then return to 4 and 164 once the
            // scroll is reset.
            Control header = Page(1).Parent.Controls.Cast<Control>().First(c => c != Page(1));
            Label[] headings = header.Controls.OfType<Label>().Where(l => l.Text.StartsWith("Column")).ToArray();
            Assert.Equal(new[] { one.Left, two.Left }, new[] { headings[0].Left, headings[1].Left });
            Page(1).AutoScrollPosition = new Point(0, 0);
            Application.DoEvents();
            Assert.Equal(new[] { 4, 164 }, new[] { headings[0].Left, headings[1].Left });
        }

        [Fact]
        public void BlocksMovedFromAScrolledPageKeepTheirColumns()
        {
            TextBlock column = InsertBlock("column", "in column", 4, 10);
            TextBlock held = InsertBlock("held", "held", 600, 10);
            InsertBlock("far", "text", 1500, 900);
            // Scrolls before each move to show that moved blocks keep their unscrolled positions
            // and columns.
            Page(1).AutoScrollPosition = new Point(370, 300);
            // Entry 1 of the held block's own move menu sends it to page 2. It arrives at (600,
            // 10), still in column 0.
            BlockMenu(held, "moveToToolStripMenuItem").DropDownItems[1].PerformClick();
            Assert.Equal(0, held.GetColumnNum());
            Assert.Equal(new Point(600, 10), held.Location);
            Page(1).AutoScrollPosition = new Point(370, 300);
            // The form's move menu then moves the page's remaining blocks. "column" keeps column 1
            // at (4, 10) instead of taking on the scroll offset.
            Field<ToolStripMenuItem>("moveToToolStripMenuItem").DropDownItems[1].PerformClick();
            Assert.Equal(1, column.GetColumnNum());
            Assert.Equal(new Point(4, 10), column.Location);
            Click("livePreviewRefreshButton_Click");
            // Only the column block's text reaches the refreshed preview.
            Assert.Equal("in column", Field<RichTextBox>("livePreviewTextBox").Text.Trim());
        }

        [Fact]
        public void SnapToColumnsStacksEachColumnTopToBottom()
        {
            TextBlock lower = InsertBlock("lower", "text", 4, 10);
            TextBlock upper = InsertBlock("upper", "text", 4, 10);
            // Both blocks are moved inside column 2, with "lower" placed lower on the page than
            // "upper".
            lower.Left = 200;
            lower.Top = 300;
            upper.Left = 290;
            upper.Top = 50;
            Item("snapToColumnsToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { 164, 164 }, new[] { upper.Left, lower.Left });
            // The stacking follows the top order: "upper" takes 10, and 154 is its top of 10 plus
            // its 134 height plus 10.
            Assert.Equal(new[] { 10, 154 }, new[] { upper.VirtualTop, lower.VirtualTop });
        }

        [Fact]
        public void ToggleMinimizedCollapsesAndRestoresEveryBlockOfThePage()
        {
            TextBlock one = InsertBlock("one", "text", 4, 10);
            TextBlock two = InsertBlock("two", "text", 170, 10);
            // The first click collapses every block of the page to 15 pixels, and the second
            // restores the 134-pixel height.
            Item("toggleMinimizedItem").PerformClick();
            Assert.Equal(new[] { 15, 15 }, new[] { one.Height, two.Height });
            Item("toggleMinimizedItem").PerformClick();
            Assert.Equal(new[] { 134, 134 }, new[] { one.Height, two.Height });
        }

        [Fact]
        public void PageColoursReachEveryBlockButASeparatorKeepsItsTextColours()
        {
            TextBlock block = InsertBlock("block", "text", 4, 10);
            TextBlock sep = InsertBlock("sep", "", 4, 200);
            sep.IsSepBlock = true;
            Field<ColorDialog>("pageColorDialog").Color = Color.FromArgb(255, 200, 0, 0);
            // The same dialog colour is applied first as the block background, then as the text
            // colour. A separator takes the background but keeps black text.
            Answering(DialogResult.OK, () => Item("setBlockColorMenuItem1").PerformClick());
            Answering(DialogResult.OK, () => Item("setBlockTextColorToolStripMenuItem").PerformClick());
            Assert.Equal(Color.FromArgb(255, 200, 0, 0), block.BackColor);
            Assert.Equal(Color.FromArgb(255, 200, 0, 0), sep.BackColor);
            Assert.Equal(Color.FromArgb(255, 200, 0, 0), block.TextForeColor);
            Assert.Equal(Color.Black, sep.TextForeColor);
        }

        [Fact]
        public void IndexSelectionShowsTheBlocksPageAndHighlightsItUntilRefresh()
        {
            ShowPage(3);
            TextBlock tb = InsertBlock("far", "text", 4, 10);
            ShowPage(1);
            // Selecting the block in the browse list switches to page 3, shows that page and
            // highlights the block's text box yellow until the list is refreshed.
            Field<ListBox>("browseListBox").SelectedIndex = 0;
            Assert.Equal(3, Field<int>("currentpage"));
            Assert.True(Page(3).Parent.Visible);
            Assert.Equal(Color.Yellow, tb.blockTextBox.BackColor);
            Click("refreshBrowseButton_Click");
            Assert.Equal(Color.White, tb.blockTextBox.BackColor);
        }
    }
}
