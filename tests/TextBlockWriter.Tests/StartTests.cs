/*
 * Checks the form's state straight after start with no user action: five page buttons, page 1
 * checked and shown, the window title and English as the selected language.
 */
using System.Windows.Forms;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class StartTests : FormTestBase
    {
        [Fact]
        public void StartOpensTheStartPagesWithPageOneShown()
        {
            ToolStrip pages = Field<ToolStrip>("toolStrip2");
            Assert.Equal(5, pages.Items.Count);
            Assert.Equal("Block Page 5", pages.Items[4].ToolTipText);
            Assert.Equal(1, Field<int>("currentpage"));
            Assert.True(((ToolStripButton)pages.Items[0]).Checked);
            Assert.True(Page(1).Parent.Visible);
            // Only the current page's panel is visible, so page 2 starts hidden.
            Assert.False(Page(2).Parent.Visible);
            Assert.Equal("Text Block Writer 1.17  tbw-software.example", form.Text);
            Assert.Equal("English.xml", Field<ComboBox>("langComboBox").SelectedItem);
        }
    }
}
