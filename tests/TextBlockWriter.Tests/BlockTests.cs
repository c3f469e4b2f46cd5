/*
 * Checks two things a TextBlock does in its own handlers: snapping a dragged block into a column,
 * and deleting a block. BlockEvent calls those handlers by reflection with the block as sender.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class BlockTests : FormTestBase
    {
        private static void BlockEvent(TextBlock tb, string handler, object args)
        {
            typeof(TextBlock).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { tb, args });
        }

        [Fact]
        public void DroppedBlockSnapsIntoItsColumnAndRestacksIt()
        {
            TextBlock first = InsertBlock("first", "text", 4, 10);
            TextBlock second = InsertBlock("second", "text", 4, 160);
            // Turns on snapping, so the mouse-up below snaps the dropped block.
            Click("snapToColumnsToolStripMenuItem_Click");
            TextBlock dropped = InsertBlock("dropped", "text", 500, 10);
            // The drag is simulated as MouseDown, a move to (30, 20), then MouseUp.
            BlockEvent(dropped, "panel1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            dropped.Left = 30;
            dropped.Top = 20;
            BlockEvent(dropped, "panel1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            // The block dropped at x 30 snaps to column 1's left edge, x 4, and takes the top of
            // the column at 10. That leaves the three blocks 144 px apart, at 10, 154 and 298.
            Assert.Equal(new[] { 4, 4, 4 }, new[] { first.Left, dropped.Left, second.Left });
            Assert.Equal(new[] { 10, 154, 298 }, new[] { dropped.Top, first.Top, second.Top });
            Assert.Equal(1, dropped.GetColumnNum());
        }

        [Fact]
        public void DeletedBlockLeavesThePageAndTheIndex()
        {
            TextBlock kept = InsertBlock("kept", "text", 4, 10);
            TextBlock gone = InsertBlock("gone", "text", 170, 10);
            // Cleared first, so the later check shows that the delete set it.
            SetField("docChanged", false);
            // The delete button asks for confirmation, answered Yes.
            Answering(DialogResult.Yes, () => BlockEvent(gone, "button1_Click", System.EventArgs.Empty));
            Assert.Same(kept, Assert.Single(Page(1).Controls.OfType<TextBlock>()));
            Assert.True(Field<bool>("docChanged"));
            Assert.Equal(new[] { "kept" }, Field<ListBox>("browseListBox").Items.Cast<object>().Select(o => o.ToString()));
        }
    }
}
