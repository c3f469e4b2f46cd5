/*
 * Drives the block shelf, the block's Move To menu and the index list through the form's own
 * handlers. Blocks go from the shelf onto the shown page, between pages, and back onto the shelf.
 * The index is checked after inserts on two pages.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class BlockShelfTests : FormTestBase
    {
        [Fact]
        public void ShelfItemIsViewedInsertedOnTheCurrentPageAndRemoved()
        {
            ListBox shelf = Field<ListBox>("blockShelf");
            shelf.Items.Add(ShelfItem("one", "first text"));
            shelf.Items.Add(ShelfItem("two", "second text"));
            // Selects the second item, so the double-click views "two" and not the first.
            shelf.SelectedIndex = 1;
            Click("blockShelf_DoubleClick");
            Assert.True(Field<TextBox>("blockShelfViewTB").Visible);
            Assert.Equal("second text", Field<TextBox>("blockShelfViewTB").Text);

            ShowPage(3);
            // Insert takes the selected shelf item off the shelf, hides the viewer and places the
            // block on page 3, the page being shown.
            Click("insertFromBlockShelfButton_Click");
            TextBlock tb = Assert.Single(Page(3).Controls.OfType<TextBlock>());
            Assert.Equal("two", tb.BlockTags);
            Assert.Equal(0, tb.GetColumnNum());
            Assert.False(Field<TextBox>("blockShelfViewTB").Visible);
            Assert.Equal("one", Assert.Single(shelf.Items.Cast<BlockInfoHolder>()).BlockTitle);
            // With "two" gone, the selection falls back to index 0, the one item left.
            Assert.Equal(0, shelf.SelectedIndex);
            Assert.True(Field<bool>("docChanged"));

            Click("removeFromBlockShelfButton_Click");
            Assert.Empty(shelf.Items);
        }

        [Fact]
        public void BlockMovesToAnotherPageAndToTheShelf()
        {
            TextBlock tb = InsertBlock("moving", "text", 4, 10);
            // Entry 1 of the Move To submenu sends the block to page 2, as the next asserts show.
            BlockMenu(tb, "moveToToolStripMenuItem").DropDownItems[1].PerformClick();
            Assert.Empty(Page(1).Controls.OfType<TextBlock>());
            Assert.Same(tb, Assert.Single(Page(2).Controls.OfType<TextBlock>()));

            BlockMenu(tb, "moveToBlockShelfToolStripMenuItem").PerformClick();
            Assert.Empty(Page(2).Controls.OfType<TextBlock>());
            // Moving to the shelf drops the block from All_Blocks as well as from the page.
            Assert.DoesNotContain(tb, TextBlock.All_Blocks.Cast<TextBlock>());
            BlockInfoHolder bi = Assert.Single(Field<ListBox>("blockShelf").Items.Cast<BlockInfoHolder>());
            Assert.Equal("moving", bi.BlockTitle);
            Assert.Equal("text", bi.BlockText);
        }

        [Fact]
        public void IndexListsEveryBlockAsItIsInserted()
        {
            InsertBlock("alpha", "a", 4, 10);
            ShowPage(2);
            InsertBlock("beta", "b", 4, 10);
            ListBox index = Field<ListBox>("browseListBox");
            Assert.Equal(new[] { "alpha", "beta" }, index.Items.Cast<object>().Select(o => o.ToString()));
        }
    }
}
