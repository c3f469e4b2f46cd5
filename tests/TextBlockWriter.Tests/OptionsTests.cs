/*
 * Checks settings that only apply after a restart. It also checks how startup reacts to a broken
 * language file and what the About tab's buttons do. The first test saves options and sees that
 * the page count has not changed yet. It then restarts and checks the language, page count, panel
 * width, extra column, page drawing, block placement and block size. The broken-language test
 * writes a malformed file and points the registry at it before restarting.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TextBlockWriter.Tests
{
    public class OptionsTests : FormTestBase
    {
        [Fact]
        public void SavedOptionsTakeEffectAtTheNextStart()
        {
            Field<TabControl>("sidePanelTabControl").SelectedTab = Field<TabPage>("optionsTab");
            Field<ComboBox>("langComboBox").SelectedItem = "Test.xml";
            Field<NumericUpDown>("extraColumnsUpDown").Value = 1;
            Field<NumericUpDown>("extraPagesUpDown").Value = 2;
            Field<NumericUpDown>("utilityPanelWidthUpDown").Value = 300;
            Field<NumericUpDown>("blockSizeMultUpDown").Value = 3;
            Field<Button>("saveOptionsButton").PerformClick();
            // Saving does not add the two extra pages right away; the five start pages remain
            // until Restart.
            Assert.Equal(5, Field<ToolStrip>("toolStrip2").Items.Count);

            Restart();
            Assert.Equal("Seitenaktionen", Field<ToolStripDropDownButton>("pageActionsDropDown").Text);
            // After the restart there are seven page buttons, the five start pages plus the two
            // extra pages.
            Assert.Equal(7, Field<ToolStrip>("toolStrip2").Items.Count);
            Assert.Equal(300, Field<TabControl>("sidePanelTabControl").Width);
            // Index 6 follows the two leading filter entries, the holding area and columns 1 to 3,
            // so the one extra column appears as "Column 4".
            Assert.Equal("Column 4", Field<ToolStripDropDownButton>("groupFilterMenuButton").DropDownItems[6].Text);
            // The form is widened so the fourth column falls inside the drawn page before pixels
            // are sampled.
            form.Width = 1600;
            Bitmap page = new Bitmap(Page(1).Width, Page(1).Height);
            Page(1).DrawToBitmap(page, new Rectangle(0, 0, page.Width, page.Height));
            Assert.Equal(Color.Gray.ToArgb(), page.GetPixel(635, 5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(475, 5).ToArgb());
            TextBlock tb = InsertBlock("dropped", "text", 500, 10);
            // A block dropped at x 500 ends up at Left 484, in column 4, now that the extra column
            // exists.
            Assert.Equal(484, tb.Left);
            Assert.Equal(4, tb.GetColumnNum());
            // The size toggle is a private handler, so it is called through reflection with null
            // sender and event arguments. The 402 height follows from the saved block size
            // multiplier of 3.
            typeof(TextBlock).GetMethod("blockSizeToggleButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { null, null });
            Assert.Equal(402, tb.Height);
        }

        [Fact]
        public void BrokenLanguageFileWarnsAndKeepsTheTexts()
        {
            // The XML is unclosed, so it cannot be parsed.
            File.WriteAllText(Path.Combine(Application.StartupPath, "language", "Broken.xml"), "<tbwlang><pageactions>");
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\TextBlockWriter", "Language", "Broken.xml");
            // The restart must hit a message that is answered OK. The texts stay English while the
            // combo box still shows the broken file.
            Assert.True(Answering(DialogResult.OK, Restart));
            Assert.Equal("Page Actions", Field<ToolStripDropDownButton>("pageActionsDropDown").Text);
            Assert.Equal("Broken.xml", Field<ComboBox>("langComboBox").SelectedItem);
            File.Delete(Path.Combine(Application.StartupPath, "language", "Broken.xml"));
        }

        [Fact]
        public void CheckForUpdatesWithoutABrowserAndHelpAnswerWithAMessage()
        {
            Field<TabControl>("sidePanelTabControl").SelectedTab = Field<TabPage>("aboutTab");
            Assert.Equal("Text Block Writer 1.17", Field<Label>("versionLabel").Text);
            // Both buttons are expected to answer with a message box rather than open anything.
            Assert.True(Answering(DialogResult.OK, () => Field<Button>("checkForUpdatesButton").PerformClick()));
            Assert.True(Answering(DialogResult.OK, () => Field<ToolStripButton>("helpButton").PerformClick()));
        }
    }
}
