using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace TextBlockWriter
{
    public partial class Form1 : Form
    {
        // the registry key of the options, which loadOptions reads at start
        private const string optionsKey = "HKEY_CURRENT_USER\\Software\\TextBlockWriter";
        // the language file, a file name in the program's language folder
        private string language;
        // texts that loadLanguageIntoUI replaces
        private string holdingAreaName = "Holding Area";
        /// <summary>
        /// Used for the tooltips of the page buttons that AddPage and DeletePage write.
        /// </summary>
        private string blockPageName = "Block Page";
        /// <summary>
        /// Passed to the TBPanel constructor by AddPage for each page made.
        /// </summary>
        private string pageLabelName = "Page";
        /// <summary>
        /// 1-based number of the page on show, set by pageChangeButtonClick from its button's
        /// position; it is 0 until the constructor shows page 1, and the page handlers use it to
        /// find the current page's panel.
        /// </summary>
        private int currentpage = 0;
        /// <summary>
        /// Number of pages, which is also the highest PageNum, since pages are numbered 1 to
        /// pagePanelCount without gaps; AddPage raises it and DeletePage lowers it, so it stays
        /// equal to the number of buttons in toolStrip2.
        /// </summary>
        private int pagePanelCount = 0;
        /// <summary>
        /// True once the document has edits not yet saved; newFileButton_Click and
        /// openFileButton_Click offer to save before discarding when it is set.
        /// </summary>
        private bool docChanged = false;
        // set while newFileButton_Click resets the pages, which is no change to the document
        private bool newclicked = false;
        /// <summary>
        /// Full path of the file the document was last saved to or opened from; an empty string
        /// means none yet, which makes saveFileButton_Click ask for a name.
        /// </summary>
        private string currentfile = "";
        /// <summary>
        /// newFileButton_Click makes a new document with startpgcount + extra_pages pages, for
        /// example 5 + 2 = 7 when the option asks for two extra pages.
        /// </summary>
        private int startpgcount = 5;
        /// <summary>
        /// Copied from the extra-pages option by loadOptions at start; the up-down control can
        /// change later without changing this field.
        /// </summary>
        private int extra_pages;
        /// <summary>
        /// Given to the ScrollWithMe of blocks made by newBlockButton_Click and of blocks and shelf
        /// entries read from a file.
        /// </summary>
        private bool scrollwithblocks = true;
        // line breaks between blocks, between columns and between pages in the document text
        private int blockBreaks;
        private int columnBreaks;
        private int pageBreaks;
        /// <summary>
        /// Read by AddPage: when set, each page added gets the paint handler that draws the
        /// holding-area line. It is assigned only by loadOptions, which runs before the first page
        /// is made, so it holds for the whole session.
        /// </summary>
        private bool unusedBlocksAreaMarker;

        public Form1()
        {
            // Runs first because every later step reads or sets the designer's controls.
            InitializeComponent();
            loadOptions();
            // The language file is applied before the filter menu and the pages are built, since
            // buildGroupFilterMenu uses holdingAreaName and TBPanel.DefaultColumnText and AddPage
            // uses pageLabelName and blockPageName, which loadLanguageIntoUI may replace;
            // loadOptions must run before it because it sets language.
            initializeLanguageSettings();
            buildGroupFilterMenu();
            // newFileButton_Click makes the start pages, shows page 1 and sets the title.
            newFileButton_Click(null, null);
        }

        private void langComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the field changes here; saveOptionsButton_Click stores it, and the texts are
            // replaced at the next start, as loadLanguageIntoUI is called only from
            // initializeLanguageSettings.
            language = langComboBox.SelectedItem.ToString();
        }
        private void initializeLanguageSettings()
        {
            // Language files sit in a folder named language beside the program; the folder is made
            // if missing, in which case the list stays empty and the controls keep the texts they
            // already have.
            string langpath = Application.StartupPath + "\\language";
            if (!Directory.Exists(langpath))
            {
                Directory.CreateDirectory(langpath);
            }
            DirectoryInfo di = new DirectoryInfo(langpath);
            FileInfo[] files = di.GetFiles();
            foreach (FileInfo fi in files)
            {
                // Each file in the folder is offered by its name, whatever its extension.
                langComboBox.Items.Add(fi.Name);
            }
            // The saved name is shown even when no file of that name is in the list.
            langComboBox.Text = language;

            // A missing file is skipped by loadLanguageIntoUI, leaving the current texts.
            loadLanguageIntoUI(di.FullName + "\\" + language);
        }
        /// <summary>
        /// Reads the translations from child elements of the root element tbwlang and writes them
        /// into control texts, tooltips and the name fields used later when pages and menus are
        /// made; if the file does not exist nothing changes.
        /// </summary>
        private void loadLanguageIntoUI(string langFileFullPath)
        {
            if (File.Exists(langFileFullPath))
            {
                try
                {
                    XmlDocument langXml = new XmlDocument();
                    // With no resolver, external resources named in the file, such as a DTD or an
                    // external entity, are not fetched.
                    langXml.XmlResolver = null;
                    // Elements are read one by one; a missing element makes the lookup return null
                    // and its InnerText throw, so a file without a refresh element keeps the
                    // translations read before it, shows the warning, and leaves every text after
                    // it unchanged.
                    langXml.Load(langFileFullPath);

                    //menu items
                    pageActionsDropDown.Text = langXml["tbwlang"]["pageactions"].InnerText;
                    previousPageToolStripMenuItem.Text = langXml["tbwlang"]["previouspage"].InnerText;
                    nextPageToolStripMenuItem.Text = langXml["tbwlang"]["nextpage"].InnerText;
                    toggleMinimizedItem.Text = langXml["tbwlang"]["toggleminimized"].InnerText;
                    snapToColumnsToolStripMenuItem.Text = langXml["tbwlang"]["snaptocolumns"].InnerText;
                    setBlockColorMenuItem1.Text = langXml["tbwlang"]["setblockcolor"].InnerText;
                    setBlockTextColorToolStripMenuItem.Text = langXml["tbwlang"]["setblocktextcolor"].InnerText;
                    setBlockTextBackColorToolStripMenuItem.Text = langXml["tbwlang"]["setblockfillcolor"].InnerText;
                    moveToToolStripMenuItem.Text = langXml["tbwlang"]["moveblocksto"].InnerText;
                    swapBlocksWithToolStripMenuItem.Text = langXml["tbwlang"]["swapblockswith"].InnerText;
                    addPageToolStripMenuItem.Text = langXml["tbwlang"]["addpage"].InnerText;
                    clearCurrentPageToolStripMenuItem.Text = langXml["tbwlang"]["clearcurrentpage"].InnerText;
                    removeCurrentPageToolStripMenuItem.Text = langXml["tbwlang"]["deletecurrentpage"].InnerText;
                    groupFilterMenuButton.Text = langXml["tbwlang"]["filterview"].InnerText;
                    groupActionsMenuButton.Text = langXml["tbwlang"]["groupactions"].InnerText;
                    currentPageOnlyToolStripMenuItem.Text = langXml["tbwlang"]["currentpageonly"].InnerText;
                    groupSeparatorBlocksToolStripMenuItem.Text = langXml["tbwlang"]["separatorblocks"].InnerText;
                    // Not a control text: buildGroupFilterMenu names the holding-area filter item
                    // with it after this method has run.
                    holdingAreaName = langXml["tbwlang"]["holdingarea"].InnerText;
                    groupCheckAllToolStripMenuItem.Text = langXml["tbwlang"]["checkall"].InnerText;
                    groupDeleteBlocksToolStripMenuItem.Text = langXml["tbwlang"]["deleteblocks"].InnerText;

                    newBlockButton.Text = langXml["tbwlang"]["newblock"].InnerText;
                    newSepButton.Text = langXml["tbwlang"]["newseparatorblock"].InnerText;
                    refreshBrowseButton.Text = langXml["tbwlang"]["refresh"].InnerText;
                    // One refresh element serves all three refresh buttons.
                    groupRefreshButton.Text = langXml["tbwlang"]["refresh"].InnerText;
                    livePreviewRefreshButton.Text = langXml["tbwlang"]["refresh"].InnerText;
                    checkForUpdatesButton.Text = langXml["tbwlang"]["checkforupdates"].InnerText;
                    saveOptionsButton.Text = langXml["tbwlang"]["saveoptions"].InnerText;
                    optionsTab.Text = langXml["tbwlang"]["options"].InnerText;
                    aboutTab.Text = langXml["tbwlang"]["about"].InnerText;
                    browseTab.Text = langXml["tbwlang"]["index"].InnerText;
                    groupTab.Text = langXml["tbwlang"]["groups"].InnerText;
                    previewTab.Text = langXml["tbwlang"]["livepreview"].InnerText;

                    //replace current tool tip text with translated 
                    newFileButton.ToolTipText = newFileButton.ToolTipText.Replace("New Text Block File", langXml["tbwlang"]["newtextblockfile"].InnerText);
                    // Replace swaps only the exact English phrase inside the current tooltip; the
                    // rest of the tooltip stays, and a tooltip without the phrase is left as it
                    // was.
                    openFileButton.ToolTipText = openFileButton.ToolTipText.Replace("Open Text Block File", langXml["tbwlang"]["opentextblockfile"].InnerText);
                    saveFileButton.ToolTipText = saveFileButton.ToolTipText.Replace("Save Current File", langXml["tbwlang"]["savecurrentfile"].InnerText);
                    saveAsButton.ToolTipText = saveAsButton.ToolTipText.Replace("Save As", langXml["tbwlang"]["saveas"].InnerText);
                    // Only reaches the tooltips of page buttons made after this call, since
                    // AddPage reads it when it makes each button.
                    blockPageName = langXml["tbwlang"]["blockpage"].InnerText;
                    helpButton.ToolTipText = helpButton.ToolTipText.Replace("Help", langXml["tbwlang"]["help"].InnerText);
                    exportToRtfButton.ToolTipText = exportToRtfButton.ToolTipText.Replace("Export to RTF", langXml["tbwlang"]["exporttortf"].InnerText);
                    previewButton.ToolTipText = previewButton.ToolTipText.Replace("Preview", langXml["tbwlang"]["preview"].InnerText);

                    // Static, so it is shared by every TBPanel; buildGroupFilterMenu also builds
                    // its column item names from it.
                    TBPanel.DefaultColumnText = langXml["tbwlang"]["column"].InnerText;
                    // Passed to the TBPanel constructor by AddPage for each later page.
                    pageLabelName = langXml["tbwlang"]["page"].InnerText;
                    langLabel.Text = langXml["tbwlang"]["language"].InnerText;
                    utilityPanelWidthLabel.Text = langXml["tbwlang"]["utilitypanelwidth"].InnerText;
                    blockFontSizeLabel.Text = langXml["tbwlang"]["blockfontsize"].InnerText;
                    blockSizeMultLabel.Text = langXml["tbwlang"]["blocksizemultiple"].InnerText;
                    extraPagesAtStartLabel.Text = langXml["tbwlang"]["extrapagesatstart"].InnerText;
                    extraColumnsLabel.Text = langXml["tbwlang"]["extracolumns"].InnerText;
                    exportSettingsLabel.Text = langXml["tbwlang"]["exportsettings"].InnerText;
                    betweenBlocksLabel.Text = langXml["tbwlang"]["betweenblocks"].InnerText;
                    betweenColumnsLabel.Text = langXml["tbwlang"]["betweencolumns"].InnerText;
                    betweenPagesLabel.Text = langXml["tbwlang"]["betweenpages"].InnerText;
                    
                    unusedBlocksAreaMarkerLabel.Text = langXml["tbwlang"]["unusedblocksareamarker"].InnerText;

                    blockShelfLabel.Text = langXml["tbwlang"]["blockshelf"].InnerText;


                }
                catch (Exception ex)
                {
                    // Both a file that does not parse and a missing element end here, with the
                    // texts read so far kept.
                    MessageBox.Show("Error loading language file.  May be corrupted or have missing or changed elements.  MESSAGE:\n\n" + ex.Message, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Turns the selected shelf entry back into a block on the current page: its colours, text
        /// and title are copied into a new block, the entry leaves the shelf, and a neighbouring
        /// entry is selected so the list keeps a selection.
        /// </summary>
        private void insertFromBlockShelfButton_Click(object sender, EventArgs e)
        {
            if (blockShelf.SelectedItem != null)
            {
                BlockInfoHolder bi = (BlockInfoHolder)blockShelf.Items[blockShelf.SelectedIndex];
                TextBlock tb = new TextBlock();
                // The block starts at the same place newBlockButton_Click uses, left 500 and top 4
                // in unscrolled page coordinates.
                tb.Left = 500;
                tb.VirtualLeft = 500;
                tb.VirtualTop = 4;
                tb.BackColor = bi.BlockColor;
                tb.DefaultTextBackColor = bi.BlockTextBackColor;
                tb.TextForeColor = bi.BlockTextForeColor;
                tb.BlockText = bi.BlockText;
                tb.BlockTags = bi.BlockTitle;
                // The index is kept before removal so the neighbour can be chosen: with entries A,
                // B, C and B selected (index 1), A (index 0) is selected afterwards; with A
                // selected (index 0), B moves to index 0 and is selected.
                int currsel = blockShelf.SelectedIndex;
                blockShelf.Items.RemoveAt(currsel);
                if (blockShelf.Items.Count > 0)
                {
                    if (currsel > 0)
                    {
                        blockShelf.SelectedIndex = currsel-1;
                    }
                    else
                    {
                        blockShelf.SelectedIndex = 0;
                    }
                }
                // addBlockToCurrentPage also hooks the block's events, so its later edits mark the
                // document changed.
                addBlockToCurrentPage(tb);
                docChanged = true;
                // The view overlay is hidden and cleared, as it may be showing the entry just
                // taken away.
                closeBlockShelfViewButton_Click(null, null);
                refreshBrowseListIfVisible();
            }
        }

        /// <summary>
        /// Discards the selected shelf entry, selecting a neighbour by the same rule as
        /// insertFromBlockShelfButton_Click and closing the view overlay.
        /// </summary>
        private void removeFromBlockShelfButton_Click(object sender, EventArgs e)
        {
            if (blockShelf.SelectedItem != null)
            {
                int currsel = blockShelf.SelectedIndex;
                blockShelf.Items.Remove(blockShelf.SelectedItem);
                if (blockShelf.Items.Count > 0)
                {
                    if (currsel > 0)
                    {
                        blockShelf.SelectedIndex = currsel-1;
                    }
                    else
                    {
                        blockShelf.SelectedIndex = 0;
                    }
                }
                closeBlockShelfViewButton_Click(null, null);
                // The shelf is saved with the document as page 0, so removing an entry counts as a
                // change.
                docChanged = true;
            }
        }

        /// <summary>
        /// Shows the selected entry's text in an overlay text box with its stored text colours,
        /// with a close button painted in the entry's block colour; closeBlockShelfViewButton_Click
        /// hides both again.
        /// </summary>
        private void blockShelf_DoubleClick(object sender, EventArgs e)
        {
            if (blockShelf.SelectedItem != null)
            {
                BlockInfoHolder bi = (BlockInfoHolder)blockShelf.SelectedItem;
                blockShelfViewTB.Show();
                blockShelfViewTB.BringToFront();
                blockShelfViewTB.Text = bi.BlockText;
                blockShelfViewTB.ForeColor = bi.BlockTextForeColor;
                blockShelfViewTB.BackColor = bi.BlockTextBackColor;
                closeBlockShelfViewButton.BackColor = bi.BlockColor;
                closeBlockShelfViewButton.ForeColor = Color.White;
                closeBlockShelfViewButton.Show();
                closeBlockShelfViewButton.BringToFront();
            }
        }

        private void closeBlockShelfViewButton_Click(object sender, EventArgs e)
        {
            // Both controls are hidden and sent behind the others, and the text box is emptied so
            // no old text stays in it.
            closeBlockShelfViewButton.Hide();
            closeBlockShelfViewButton.SendToBack();

            blockShelfViewTB.Hide();
            blockShelfViewTB.SendToBack();
            blockShelfViewTB.Clear();
        }

        /// <summary>
        /// Saves the document to currentfile, asking for a file name first when there is none.
        /// </summary>
        private void saveFileButton_Click(object sender, EventArgs e)
        {
            if (currentfile == "")
            {
                //only show the SaveFileDialog if this is a new file
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The chosen name becomes the document's file, so later saves go there without
                    // a dialog.
                    currentfile = saveFileDialog1.FileName;
                    saveTextBlocksToXml(currentfile);
                    // Only a newly chosen name changes the title; when the dialog is cancelled
                    // nothing is saved and docChanged keeps its value.
                    changeTitleBarText(currentfile);
                    docChanged = false;
                }
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                saveTextBlocksToXml(currentfile);
                docChanged = false;
            }
            // Reached on every path, a cancelled dialog included, so the wait cursor is not left
            // on.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reuses saveFileButton_Click by clearing currentfile so that its dialog is shown.
        /// </summary>
        private void saveAsButton_Click(object sender, EventArgs e)
        {
            string origfile = currentfile;
            currentfile = "";
            saveFileButton_Click(null, null);
            // A cancelled dialog leaves currentfile empty; the old name is then put back so the
            // document keeps its file.
            if (currentfile == "")
            {
                currentfile = origfile;
            }
        }

        /// <summary>
        /// Starts an empty document: after an optional save it clears every page, the scratchpad
        /// and the shelf, adds or removes pages until there are startpgcount + extra_pages, and
        /// shows page 1. The constructor calls it with null arguments to make the first pages.
        /// </summary>
        private void newFileButton_Click(object sender, EventArgs e)
        {
            // While set, AddPage and DeletePage leave docChanged alone, since rebuilding the pages
            // is not an edit.
            newclicked = true;
            bool cancel = false;
            if (docChanged)
            {
                // Yes saves first, No discards the edits, and Cancel keeps the document as it is.
                DialogResult saveyn = MessageBox.Show("Save current file?", "Save?", MessageBoxButtons.YesNoCancel);
                if (saveyn == DialogResult.Yes)
                {
                    saveFileButton_Click(null, null);
                }
                if (saveyn == DialogResult.Cancel)
                {
                    cancel = true;
                }
            }
            if (!cancel)
            {
                this.Cursor = Cursors.WaitCursor;
                // Cleared before the title is set so the title shows the program name alone.
                currentfile = "";
                scratchPadArea.Text = "[scratchpad]";
                // Removes the blocks of pages 1 to pagePanelCount; the pages themselves stay and
                // are counted below.
                ClearCurrentDocument();
                changeTitleBarText(currentfile);
                docChanged = false;
                // toolStrip2 holds one button per page, so its item count is the page count.
                int reqpages = startpgcount + extra_pages;
                if (toolStrip2.Items.Count > reqpages)
                {
                    // Pages are removed from the end: with 8 pages and 5 required, i runs 8, 7, 6,
                    // deleting the last page each time, so no remaining page is renumbered.
                    for (int i = toolStrip2.Items.Count; i > (reqpages); i--)
                    {
                        DeletePage(i);
                    }
                }
                else if (toolStrip2.Items.Count < reqpages)
                {
                    // With no pages yet, as on the constructor's call, this adds all 5 +
                    // extra_pages pages.
                    for (int i = toolStrip2.Items.Count; i < reqpages; i++)
                    {
                        AddPage();
                    }
                }
            }
            // Page 1 is shown on every path, after Cancel too; this needs at least one page, which
            // the constructor's call has just made.
            ToolStripButton tsb = (ToolStripButton)toolStrip2.Items[0];
            pageChangeButtonClick(tsb, null);
            // Cleared at the end so later page additions and deletions count as edits again.
            newclicked = false;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens a file after an optional save, keeping the current document in a temporary file
        /// until the chosen one has loaded. On success the chosen file becomes currentfile with no
        /// unsaved changes; on failure the warning is shown and the kept document, its file name
        /// and its change flag come back.
        /// </summary>
        private void openFileButton_Click(object sender, EventArgs e)
        {
            bool cancel = false;
            if (docChanged)
            {
                DialogResult saveyn = MessageBox.Show("Save current changes?", "Save?", MessageBoxButtons.YesNoCancel);
                if (saveyn == DialogResult.Yes)
                {
                    saveFileButton_Click(null, null);
                }
                if (saveyn == DialogResult.Cancel)
                {
                    cancel = true;
                }
            }
            if (!cancel)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The current document is kept in a file of its own until the chosen file has
                    // loaded, so a file that cannot be read leaves it as it was.
                    string keptfile = Path.GetTempFileName();
                    // Path.GetTempFileName has made an empty file with a unique name, which this
                    // save overwrites.
                    saveTextBlocksToXml(keptfile);
                    string origfile = currentfile;
                    bool origchanged = docChanged;
                    // Cleared so that newFileButton_Click does not ask about saving a second time.
                    docChanged = false;
                    // The pages are reset first because loadTextBlocksFromXml adds blocks to the
                    // pages that exist rather than replacing them.
                    newFileButton_Click(null, null);
                    try
                    {
                        loadTextBlocksFromXml(openFileDialog1.FileName);
                        // Reached only when the load did not throw; the opened file has no unsaved
                        // changes.
                        origchanged = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error loading file.  May be corrupted or have missing or changed elements.  MESSAGE:\n\n" + ex.Message, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // A block whose elements could not be read was made but put on no page.
                        if (TextBlock.All_Blocks != null)
                        {
                            // A copy is walked because disposing a block takes it out of
                            // All_Blocks during the loop.
                            foreach (TextBlock tb in TextBlock.All_Blocks.ToArray())
                            {
                                if (tb.Parent == null) tb.Dispose();
                            }
                        }
                        // The half-loaded document is dropped without a save prompt and the kept
                        // one is read back.
                        docChanged = false;
                        newFileButton_Click(null, null);
                        loadTextBlocksFromXml(keptfile);
                        // Loading the kept file set currentfile to the temporary path, so the
                        // original name, which may be empty, is put back.
                        currentfile = origfile;
                    }
                    // The temporary file is removed on both paths.
                    File.Delete(keptfile);
                    changeTitleBarText(currentfile);
                    // Blocks made by the load are in All_Blocks by now, so their page menus get
                    // the page count, which the load may have raised.
                    setMenuPageCounts(pagePanelCount);
                    refreshBrowseListIfVisible();
                    // False after a successful load, otherwise the flag the kept document had
                    // before the open.
                    docChanged = origchanged;
                    this.Cursor = Cursors.Default;
                }

            }
        }
        /// <summary>
        /// Appends to the root element one page element, with num set to the page number and tags
        /// to the page's tags, holding one textblock child per block on the page. Positions are
        /// written from VirtualLeft and VirtualTop, which LoadPageFromXml reads back into both the
        /// displayed and the virtual position.
        /// </summary>
        private void AddPageToXml(Panel pagePanel, XmlDocument xml, int thiscount)
        {
            //SAVE PAGE ITSELF
            //create 'page' element, which is group element for a page
            XmlElement pageelement = xml.CreateElement("page");
            //add "num" attribute to 'page' element
            XmlAttribute pageattr = xml.CreateAttribute("num");
            pageattr.Value = thiscount.ToString();
            //couldn't do pageXml.InnerText = thiscount.ToString(); because it would be a text node, not a child node of this element.
            pageelement.Attributes.Append(pageattr);
            //add "tags" attribute to 'page' element
            XmlAttribute pagetags = xml.CreateAttribute("tags");
            // pagePanel is a TBPanel's mainPanel, so its parent holds the page tags.
            pagetags.Value = ((TBPanel)pagePanel.Parent).Tags;
            pageelement.Attributes.Append(pagetags);
            //append page to textblockwriter in xmldoc
            xml["textblockwriter"].AppendChild(pageelement);
            //then add text blocks as 'textblock' elements to the <page> node.
            //add its color (argb)
            //add its position
            //add its font color
            //add its size
            foreach (Control c in pagePanel.Controls)
            {
                // A control that is not a TextBlock fails the cast and is skipped by the empty
                // catch.
                try
                {
                    TextBlock tb = (TextBlock)c;
                    XmlElement tbelement = xml.CreateElement("textblock");
                    XmlElement blockcolor = xml.CreateElement("color");
                    // Colours are written as decimal A,R,G,B, for example opaque blue as
                    // 255,0,0,255, the form getColorFromArgbString parses.
                    blockcolor.InnerText = tb.BackColor.A + "," + tb.BackColor.R + "," + tb.BackColor.G + "," + tb.BackColor.B;
                    tbelement.AppendChild(blockcolor);
                    XmlElement blockfontcolor = xml.CreateElement("textcolor");
                    blockfontcolor.InnerText = tb.TextForeColor.A + "," + tb.TextForeColor.R + "," + tb.TextForeColor.G + "," + tb.TextForeColor.B;
                    tbelement.AppendChild(blockfontcolor);
                    XmlElement blockdefaultTBBackColor = xml.CreateElement("textbackcolor");
                    blockdefaultTBBackColor.InnerText = tb.DefaultTextBackColor.A + "," + tb.DefaultTextBackColor.R + "," + tb.DefaultTextBackColor.G + "," + tb.DefaultTextBackColor.B;
                    tbelement.AppendChild(blockdefaultTBBackColor);
                    XmlElement blockxpos = xml.CreateElement("xpos");
                    blockxpos.InnerText = tb.VirtualLeft.ToString();
                    tbelement.AppendChild(blockxpos);
                    XmlElement blockypos = xml.CreateElement("ypos");
                    blockypos.InnerText = tb.VirtualTop.ToString();
                    tbelement.AppendChild(blockypos);
                    XmlElement blockheight = xml.CreateElement("vsize");
                    // vsize holds the block's height and hsize its width, in pixels.
                    blockheight.InnerText = tb.Height.ToString();
                    tbelement.AppendChild(blockheight);
                    XmlElement blockwidth = xml.CreateElement("hsize");
                    blockwidth.InnerText = tb.Width.ToString();
                    tbelement.AppendChild(blockwidth);
                    XmlElement blockTags = xml.CreateElement("tags");
                    blockTags.InnerText = tb.BlockTags;
                    tbelement.AppendChild(blockTags);
                    XmlElement blocksep = xml.CreateElement("isSep");
                    // Written as true or false in lower case; LoadPageFromXml compares with the
                    // lower-case text true.
                    blocksep.InnerText = tb.IsSepBlock.ToString().ToLower();
                    tbelement.AppendChild(blocksep);
                    XmlElement blocktext = xml.CreateElement("text");
                    blocktext.InnerText = tb.BlockText;
                    tbelement.AppendChild(blocktext);
                    pageelement.AppendChild(tbelement);
                }
                catch (InvalidCastException)
                {

                }
            }
        }
        /// <summary>
        /// Writes the block shelf as a page element with num 0 and no tags attribute, in the same
        /// textblock form as a page, so loadTextBlocksFromXml can tell it apart by its number
        /// alone.
        /// </summary>
        private void saveBlockShelfToXml(XmlDocument xml)
        {
            // Pages are numbered from 1 by AddPage, so 0 cannot clash with a real page.
            int thiscount = 0;
            //SAVE PAGE ITSELF
            //create 'page' element, which is group element for a page
            XmlElement pageelement = xml.CreateElement("page");
            //add "num" attribute to 'page' element
            XmlAttribute pageattr = xml.CreateAttribute("num");
            pageattr.Value = thiscount.ToString();
            //couldn't do pageXml.InnerText = thiscount.ToString(); because it would be a text node, not a child node of this element.
            pageelement.Attributes.Append(pageattr);
            //append page to textblockwriter in xmldoc
            xml["textblockwriter"].AppendChild(pageelement);
            //then add text blocks as 'textblock' elements to the <page> node.
            //add its color (argb)
            //add its position
            //add its font color
            //add its size
            foreach (BlockInfoHolder bih in blockShelf.Items)
            {
                try
                {
                    // A block is built for each entry so the element gets the same fields as a
                    // page block, with position 500, 4 and the size a new block has; it is
                    // disposed once written.
                    TextBlock tb = new TextBlock();
                    tb.Left = 500;
                    tb.VirtualLeft = 500;
                    tb.VirtualTop = 4;
                    tb.BackColor = bih.BlockColor;
                    tb.DefaultTextBackColor = bih.BlockTextBackColor;
                    tb.TextForeColor = bih.BlockTextForeColor;
                    tb.BlockText = bih.BlockText;
                    tb.BlockTags = bih.BlockTitle;
                    XmlElement tbelement = xml.CreateElement("textblock");
                    XmlElement blockcolor = xml.CreateElement("color");
                    blockcolor.InnerText = tb.BackColor.A + "," + tb.BackColor.R + "," + tb.BackColor.G + "," + tb.BackColor.B;
                    tbelement.AppendChild(blockcolor);
                    XmlElement blockfontcolor = xml.CreateElement("textcolor");
                    blockfontcolor.InnerText = tb.TextForeColor.A + "," + tb.TextForeColor.R + "," + tb.TextForeColor.G + "," + tb.TextForeColor.B;
                    tbelement.AppendChild(blockfontcolor);
                    XmlElement blockdefaultTBBackColor = xml.CreateElement("textbackcolor");
                    blockdefaultTBBackColor.InnerText = tb.DefaultTextBackColor.A + "," + tb.DefaultTextBackColor.R + "," + tb.DefaultTextBackColor.G + "," + tb.DefaultTextBackColor.B;
                    tbelement.AppendChild(blockdefaultTBBackColor);
                    XmlElement blockxpos = xml.CreateElement("xpos");
                    blockxpos.InnerText = tb.VirtualLeft.ToString();
                    tbelement.AppendChild(blockxpos);
                    XmlElement blockypos = xml.CreateElement("ypos");
                    blockypos.InnerText = tb.VirtualTop.ToString();
                    tbelement.AppendChild(blockypos);
                    XmlElement blockheight = xml.CreateElement("vsize");
                    blockheight.InnerText = tb.Height.ToString();
                    tbelement.AppendChild(blockheight);
                    XmlElement blockwidth = xml.CreateElement("hsize");
                    blockwidth.InnerText = tb.Width.ToString();
                    tbelement.AppendChild(blockwidth);
                    XmlElement blockTags = xml.CreateElement("tags");
                    blockTags.InnerText = tb.BlockTags;
                    tbelement.AppendChild(blockTags);
                    XmlElement blocksep = xml.CreateElement("isSep");
                    blocksep.InnerText = tb.IsSepBlock.ToString().ToLower();
                    tbelement.AppendChild(blocksep);
                    XmlElement blocktext = xml.CreateElement("text");
                    blocktext.InnerText = tb.BlockText;
                    tbelement.AppendChild(blocktext);
                    pageelement.AppendChild(tbelement);
                    tb.Dispose();
                    tb = null;
                }
                catch (InvalidCastException)
                {

                }
            }
        }
        /// <summary>
        /// Builds the whole XML document, the pages in the order their panels sit in Panel1's
        /// control collection, then the shelf as page 0 and the scratchpad text, and writes it to
        /// filefullname, replacing a file already there.
        /// </summary>
        private void saveTextBlocksToXml(string filefullname)
        {
            //create new XmlDocument
            XmlDocument xml = new XmlDocument();
            //set root element to be 'textblockwriter'
            XmlElement root = xml.CreateElement("textblockwriter");
            xml.AppendChild(root);
            //for each page we have...
            Panel mainPanel;
            TBPanel tbp;
            // The order of page elements does not matter on load, which looks each page up by its
            // num attribute.
            foreach (Control c in splitContainer1.Panel1.Controls)
            {
                // The type check skips any control in Panel1 that is not a page.
                if (c is TBPanel)
                {
                    tbp = (TBPanel)c;
                    mainPanel = tbp.mainPanel;
                    //save this panel/page out as a pageXml node of the document
                    AddPageToXml(mainPanel, xml, tbp.PageNum);
                }
            }
            //save blockshelf with page 0
            saveBlockShelfToXml(xml);

            //add scratchpad
            XmlElement scratchpad = xml.CreateElement("scratchpad");
            scratchpad.InnerText = scratchPadArea.Text;
            root.AppendChild(scratchpad);

            //save
            xml.Save(filefullname);
        }
        /// <summary>
        /// Reads a saved document into the pages that exist, adding pages when the file has more;
        /// blocks already on the pages stay, so openFileButton_Click resets the document first.
        /// Exceptions from parsing or from missing elements are not caught here and reach the
        /// caller; on success currentfile becomes the loaded file.
        /// </summary>
        private void loadTextBlocksFromXml(string filefullname)
        {
            XmlDocument xml = new XmlDocument();
            // External DTDs and entities named in the file are not fetched.
            xml.XmlResolver = null;
            //load file
            xml.Load(filefullname);
            Panel mainPanel;
            //number of page elements in document
            int numPgElements = xml.SelectNodes("//page").Count-1;
            //number of actual pages
            int numPgs = toolStrip2.Items.Count;
            //if there are more pyges in the document... add some
            if (numPgElements > numPgs)
            {
                // The count above leaves out the shelf element: a file with pages 1 to 7 and page
                // 0 has 8 page elements, giving 7, so with 5 pages present 2 are added.
                int numToAdd = numPgElements - numPgs;
                for (int n = 1; n <= numToAdd; n++)
                {
                    // AddPage numbers each new page after the existing ones, so page n of the file
                    // lands on page n.
                    AddPage();
                }
            }
            //for each page panel in our interface (or, now, created by the rest of this subroutine)
            TBPanel tbp;
            // Pages the file has no element for get no blocks, and their tags stay as they are.
            foreach (Control c in splitContainer1.Panel1.Controls)
            {
                // get the panel
                if (c is TBPanel)
                {
                    tbp = (TBPanel)c;
                    mainPanel = tbp.mainPanel;
                    // The path searches the whole document for the first page element whose num
                    // equals this page's number, for example //page[@num='3'].
                    string xpath = "//page[@num='" + tbp.PageNum + "']";
                    XmlNode pgXml = xml["textblockwriter"].SelectSingleNode(xpath);
                    if (pgXml != null)
                    {
                        // The tags attribute may be absent from older files.
                        if (pgXml.Attributes["tags"] != null)
                        {
                            tbp.Tags = pgXml.Attributes["tags"].Value;
                        }
                    }
                    //load the page by iterating through its textblock elements
                    LoadPageFromXml(mainPanel, pgXml);
                }
            }

            //load 'blockshelf' here
            string xpath0 = "//page[@num='" + 0 + "']";
            XmlNode pg0Xml = xml["textblockwriter"].SelectSingleNode(xpath0);
            // The shelf is emptied even when the file has no page 0.
            LoadBlockShelfFromXml(pg0Xml);

            //scratchpad
            XmlElement scratchpad = xml["textblockwriter"]["scratchpad"];
            // A file without a scratchpad element leaves the scratchpad text as it is.
            if (scratchpad != null)
            {
                scratchPadArea.Text = scratchpad.InnerText;
            }
            currentfile = filefullname;
        }

        /// <summary>
        /// Replaces the shelf entries with one BlockInfoHolder per child of the page 0 element; a
        /// missing tags or text element throws, while a missing colour element leaves that colour
        /// at the holder's own default.
        /// </summary>
        private void LoadBlockShelfFromXml(XmlNode pagenode)
        {
            blockShelf.Items.Clear();
            if ((pagenode != null) && (pagenode.ChildNodes.Count > 0))
            {
                //holds each block's properties, to define the block properly
                //in this page.
                BlockInfoHolder bih;
                foreach (XmlNode n in pagenode.ChildNodes)
                {
                    bih = new BlockInfoHolder();
                    bih.BlockTitle = n["tags"].InnerText;
                    bih.BlockText = n["text"].InnerText;
                    bih.ScrollWithMe = this.scrollwithblocks;
                    if (n["color"] != null)
                    {
                        bih.BlockColor = getColorFromArgbString(n["color"].InnerText);
                    }
                    if (n["textcolor"] != null)
                    {
                        bih.BlockTextForeColor = getColorFromArgbString(n["textcolor"].InnerText);
                    }
                    if (n["textbackcolor"] != null)
                    {
                        bih.BlockTextBackColor = getColorFromArgbString(n["textbackcolor"].InnerText);
                    }
                    blockShelf.Items.Add(bih);
                }
            }
        }
        /// <summary>
        /// Creates one TextBlock per textblock element and adds it to the page panel with the same
        /// handlers addBlockToCurrentPage attaches. xpos, ypos, vsize, tags and text must be
        /// present and the size and position values whole numbers; otherwise the exception leaves
        /// the block being built outside any panel, which openFileButton_Click disposes.
        /// </summary>
        private void LoadPageFromXml(Panel pagePanel, XmlNode pagenode)
        {
            //if the page element exists and it has subnodes...
            if((pagenode != null) && (pagenode.ChildNodes.Count>0))
            {
                //holds each block's properties, to define the block properly
                //in this page.
                TextBlock tb;
                foreach (XmlNode n in pagenode.ChildNodes)
                {
                    //create a new TextBlock
                    tb = new TextBlock();
                    //set its pixel position
                    tb.Left = int.Parse(n["xpos"].InnerText);
                    // The stored position is both the displayed location and the virtual one.
                    tb.VirtualLeft = int.Parse(n["xpos"].InnerText); 
                    tb.Top = int.Parse(n["ypos"].InnerText);
                    tb.VirtualTop = int.Parse(n["ypos"].InnerText);
                    //set its pixel height
                    tb.Height = int.Parse(n["vsize"].InnerText);

                    tb.ScrollWithMe = this.scrollwithblocks;

                    //have to check whether these nodes/elements exist first... 
                    //to be backwards compatible with some old saved file formats
                    //that do not include these params.
                    if (n["hsize"] != null) tb.Width = int.Parse(n["hsize"].InnerText);
                    if (n["isSep"] != null)
                    {
                        // Any text other than true, such as True or 1, reads as not a separator.
                        tb.IsSepBlock = (n["isSep"].InnerText == "true");
                    }
                    tb.BlockTags = n["tags"].InnerText;
                    tb.BlockText = n["text"].InnerText;
                    if (n["color"] != null)
                    {
                        tb.BackColor = getColorFromArgbString(n["color"].InnerText);
                    }
                    if (n["textcolor"] != null)
                    {
                        tb.TextForeColor = getColorFromArgbString(n["textcolor"].InnerText);
                    }
                    if (n["textbackcolor"] != null)
                    {
                        tb.DefaultTextBackColor = getColorFromArgbString(n["textbackcolor"].InnerText);
                    }
                    // Hooked so the block's edits mark the document changed, its transfer requests
                    // are handled, and selecting it refreshes the side panel.
                    tb.BlockChanged += new TextBlock.BlockStateChangedDelegate(block_BlockChanged);
                    tb.TransferRequested += new TextBlock.TransferRequestedDelegate(block_TransferRequested);
                    tb.BlockSelected += new TextBlock.BlockSelectedDelegate(tb_BlockSelected);
                    pagePanel.Controls.Add(tb);
                    tb.Show();
                    // Brought to the front so later blocks in the file lie above earlier ones.
                    tb.BringToFront();
                }
            }
        }

        /// <summary>
        /// Removes the blocks, and through ClearPage the tags, of pages 1 to pagePanelCount, then
        /// empties the scratchpad and the shelf; the pages themselves remain.
        /// </summary>
        private void ClearCurrentDocument()
        {
            //for each page in the document...
            Panel mainPanel;
            // Relies on pages being numbered 1 to pagePanelCount without gaps, which AddPage and
            // DeletePage keep.
            for (int i = 1; i <= this.pagePanelCount; i++)
            {
                // get the panel
                mainPanel = getPanelFromPage(i);
                //clear all the TextBlock controls from the mainPanel on this page
                ClearPage(mainPanel);
            }
            scratchPadArea.Clear();
            blockShelf.Items.Clear();
        }
        /// <summary>
        /// A null or empty name shows the program name alone; otherwise the program name is
        /// followed by a dash and the file path.
        /// </summary>
        private void changeTitleBarText(string txt)
        {
            string versionname = "Text Block Writer 1.17  tbw-software.example";
            if ((txt != "") && (txt != null))
            {
                this.Text = versionname + " - " + txt;
            }
            else
            {
                this.Text = versionname;
            }
        }

        /// <summary>
        /// The index, the group list and the live preview are rebuilt only while the side panel is
        /// shown; showing it calls refreshBrowseButton_Click.
        /// </summary>
        private void refreshBrowseListIfVisible()
        {
            if (sidePanelTabControl.Visible)
            {
                refreshBrowseButton_Click(null, null);
                refreshLivePreview();
            }
        }
        /// <summary>
        /// Shows or hides the side panel and resizes splitContainer1 to the width left beside the
        /// toolbars and, when it is shown, the side panel.
        /// </summary>
        private void toggleSidePaneltbButton_Click(object sender, EventArgs e)
        {
            //store flag for whether this flag should be changed.
            bool newdocstate = docChanged;
            //if already visible...
            if (sidePanelTabControl.Visible)
            {
                sidePanelTabControl.Hide();
                splitContainer1.Width = this.Width - (toolStrip3.Width+toolStrip2.Width+13);
            }
            else //not visible
            {
                sidePanelTabControl.Show();
                splitContainer1.Width = this.Width - (toolStrip3.Width+sidePanelTabControl.Width+toolStrip2.Width+15);
                refreshBrowseButton_Click(null, null);
            }
            // The saved flag is put back, so showing or hiding the panel, and the refresh it
            // starts, does not count as an edit.
            docChanged = newdocstate;
        }

        /// <summary>
        /// Rebuilds the index list with every block in All_Blocks and the group list with the
        /// blocks the filter menu lets through, then removes any highlight left by
        /// browseListBox_SelectedIndexChanged. A block passes when its column number matches the
        /// Tag of a checked column item; a separator block passes exactly when the separator item
        /// is checked, whatever its column; with the current-page item checked, blocks on other
        /// pages are dropped.
        /// </summary>
        private void refreshBrowseButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool colMatches = false;
            browseListBox.Items.Clear();
            groupCheckListBox.Items.Clear();
            if (TextBlock.All_Blocks != null)
            {
                BlockInfoHolder bi;
                foreach (TextBlock tb in TextBlock.All_Blocks)
                {
                    bi = new BlockInfoHolder();
                    bi.BlockTitle = tb.BlockTags;
                    bi.BlockColor = tb.BackColor;
                    bi.BlockText = tb.BlockText;
                    bi.ScrollWithMe = tb.ScrollWithMe;
                    bi.BlockObject = tb;
                    browseListBox.Items.Add(bi);
                    colMatches = false;
                    ToolStripMenuItem curT;
                    // Items 0 and 1 are the fixed menu items and column items start at 2, as
                    // buildGroupFilterMenu adds them after those two. Example: with only the item
                    // for column 2 checked, a block whose GetColumnNum is 2 matches and one in the
                    // holding area (0) does not.
                    for (int q = 2; q <= groupFilterMenuButton.DropDownItems.Count - 1; q++)
                    {
                        curT = (ToolStripMenuItem)groupFilterMenuButton.DropDownItems[q];
                        // The Tag holds the column number that buildGroupFilterMenu stored; it is
                        // compared after parsing its text.
                        if ((curT.Checked) && (tb.GetColumnNum() == int.Parse(curT.Tag.ToString())))
                        {
                            colMatches = true;
                        }
                    }
                    //if checked, and sep flag is true...
                    if (groupSeparatorBlocksToolStripMenuItem.Checked && bi.BlockObject.IsSepBlock)
                    {
                        colMatches = true;
                    }
                    //if unchecked, but sep flag is true...don't match
                    else if (!groupSeparatorBlocksToolStripMenuItem.Checked && bi.BlockObject.IsSepBlock)
                    {
                        colMatches = false;
                    }

                    if (colMatches)
                    {
                        if (currentPageOnlyToolStripMenuItem.Checked)
                        {
                            //need page number
                            //tb.Parent is the panel containing the textblocks for each page
                            //tb.Parent.Parent is the TBPanel containing the page number as a property
                            TBPanel tbp = (TBPanel)tb.Parent.Parent;
                            if (tbp.PageNum == this.currentpage)
                            {
                                groupCheckListBox.Items.Add(bi);
                            }
                        }
                        else
                        {
                            groupCheckListBox.Items.Add(bi);
                        }
                    }
                }
            }
            //reset all blocks to their default text-background colors
            foreach (BlockInfoHolder bi in browseListBox.Items)
            {
                // Every listed block gets its default text background back, which removes the
                // yellow set by browseListBox_SelectedIndexChanged.
                bi.BlockObject.SetCurrentTextBackColor(bi.BlockObject.DefaultTextBackColor);
            }
            // The group list was just rebuilt with nothing checked, so the check-all item is reset
            // to match.
            groupCheckAllToolStripMenuItem.Checked = false;
            Cursor.Current = Cursors.Default;
        }

        private void sidePanelTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The group menu buttons are hidden on every tab but the group tab; the index and
            // preview tabs are refreshed when chosen.
            groupActionsMenuButton.Visible = false;
            groupFilterMenuButton.Visible = false;
            switch (sidePanelTabControl.SelectedIndex)
            {
                //case 0 (zzeroth position) is always index
                case 0: this.refreshBrowseButton_Click(null, null); break;
                //case 1 is group actions tab
                case 1:
                    groupActionsMenuButton.Visible = true;
                    groupFilterMenuButton.Visible = true;
                    break;
                //case 2 is live preview
                case 2: this.livePreviewRefreshButton_Click(null, null); break;
            }

        }

        /// <summary>
        /// Finds the mainPanel of the page with that number, or null when there is none; callers
        /// pass a number from 1 to pagePanelCount and use the result without a null check.
        /// </summary>
        private Panel getPanelFromPage(int pagenum)
        {
            foreach (Control c in splitContainer1.Panel1.Controls)
            {
                if ((c is TBPanel) && (((TBPanel)c).PageNum == pagenum))
                {
                    return ((TBPanel)c).mainPanel;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends a page numbered pagePanelCount + 1, as a hidden TBPanel filling Panel1 and a
        /// button at the end of toolStrip2, so the button's index stays one less than the page
        /// number.
        /// </summary>
        private void AddPage()
        {
            pagePanelCount++;
            TBPanel tbp = new TBPanel(pageLabelName, pagePanelCount);
            tbp.Dock = DockStyle.Fill;
            // Hidden until pageChangeButtonClick selects it, so one page shows at a time.
            tbp.Visible = false;
            splitContainer1.Panel1.Controls.Add(tbp);
            // The button text is the page number, while pageChangeButtonClick works out the page
            // from the button's position.
            ToolStripButton tsb = new ToolStripButton(pagePanelCount.ToString());
            tsb.ToolTipText = blockPageName + " " + pagePanelCount;
            tsb.Click += new EventHandler(pageChangeButtonClick);
            toolStrip2.Items.Add(tsb);
            if (unusedBlocksAreaMarker)
            {
                tbp.mainPanel.Paint += new PaintEventHandler(mainPanel_Paint);
            }
            // Every block's page menu and the move and swap menus are rebuilt for the new count.
            setMenuPageCounts(pagePanelCount);
            if (!newclicked)
            {
                docChanged = true;
            }
        }

        // The unused blocks area marker: a thin line where the holding area begins, right of the
        // last column.
        private void mainPanel_Paint(object sender, PaintEventArgs e)
        {
            Panel mainPanel = (Panel)sender;
            // AutoScrollPosition.X is zero or negative, so the line moves left with the blocks
            // when the page is scrolled right; each extra column adds 160. Example: with one extra
            // column and the page scrolled by 50, x = COL3_SNAPLINE + 160 - 50.
            int x = TextBlock.COL3_SNAPLINE + 160 * TextBlock.ExtraColumns + mainPanel.AutoScrollPosition.X;
            // Drawn from the top to the bottom of the panel's visible area.
            e.Graphics.DrawLine(Pens.Gray, x, 0, x, mainPanel.ClientSize.Height);
        }

        /// <summary>
        /// Deletes a page and its blocks, removes its button and renumbers the pages after it,
        /// keeping numbers 1 to pagePanelCount without gaps. Example: deleting page 3 of 6 turns
        /// pages 4, 5 and 6 into 3, 4 and 5 and relabels the buttons at indexes 2 to 4. currentpage
        /// is not changed here; the caller chooses the page to show.
        /// </summary>
        private void DeletePage(int pagenum)
        {
            Panel mainPanel = getPanelFromPage(pagenum);
            // Blocks go first, through ClearPage, so they leave All_Blocks before their panel is
            // disposed.
            ClearPage(mainPanel);
            TBPanel tbp = (TBPanel)mainPanel.Parent;
            splitContainer1.Panel1.Controls.Remove(tbp);
            tbp.Dispose();
            // The button at index pagenum - 1 belongs to this page.
            toolStrip2.Items.RemoveAt(pagenum - 1);
            pagePanelCount--;
            // the pages after the deleted one take the numbers down by one
            foreach (Control c in splitContainer1.Panel1.Controls)
            {
                if ((c is TBPanel) && (((TBPanel)c).PageNum > pagenum))
                {
                    ((TBPanel)c).PageNum--;
                }
            }
            // The buttons that moved down take their new numbers as text and tooltip.
            for (int i = pagenum; i <= pagePanelCount; i++)
            {
                toolStrip2.Items[i - 1].Text = i.ToString();
                toolStrip2.Items[i - 1].ToolTipText = blockPageName + " " + i;
            }
            setMenuPageCounts(pagePanelCount);
            if (!newclicked)
            {
                docChanged = true;
            }
        }

        /// <summary>
        /// Disposes the blocks of one page and empties its tags; the page itself stays.
        /// </summary>
        private void ClearPage(Panel mainPanel)
        {
            // TextBlock.Dispose also takes each block out of All_Blocks.
            foreach (TextBlock tb in getBlocks(mainPanel))
            {
                // getBlocks returned a separate list, which matters because disposing a control
                // removes it from mainPanel.Controls while the loop runs.
                tb.Dispose();
            }
            ((TBPanel)mainPanel.Parent).Tags = "";
            refreshBrowseListIfVisible();
        }

        /// <summary>
        /// Returns the page's TextBlocks in the panel's control order as a new list, so callers can
        /// move or dispose them while walking it.
        /// </summary>
        private List<TextBlock> getBlocks(Panel mainPanel)
        {
            List<TextBlock> blocks = new List<TextBlock>();
            foreach (Control c in mainPanel.Controls)
            {
                if (c is TextBlock)
                {
                    blocks.Add((TextBlock)c);
                }
            }
            return blocks;
        }

        /// <summary>
        /// Makes the page whose button was clicked the current page: the page number is the
        /// button's index plus one, only that button is checked, and only the TBPanel with that
        /// number is visible.
        /// </summary>
        private void pageChangeButtonClick(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            // For example the third button, index 2, shows page 3.
            currentpage = toolStrip2.Items.IndexOf(tsb) + 1;
            foreach (ToolStripButton b in toolStrip2.Items)
            {
                b.Checked = (b == tsb);
            }
            foreach (Control c in splitContainer1.Panel1.Controls)
            {
                if (c is TBPanel)
                {
                    c.Visible = (((TBPanel)c).PageNum == currentpage);
                }
            }
        }

        /// <summary>
        /// Passes the page count to TextBlock.BlockPage_Count and to every existing block, and
        /// rebuilds the move and swap menus with items 1 to num, whose texts moveBlocksToPageClick
        /// and swapBlocksWithPageClick parse as page numbers.
        /// </summary>
        private void setMenuPageCounts(int num)
        {
            TextBlock.BlockPage_Count = num;
            if (TextBlock.All_Blocks != null)
            {
                foreach (TextBlock tb in TextBlock.All_Blocks)
                {
                    tb.SetToolStripMenuPageCount(num);
                }
            }
            moveToToolStripMenuItem.DropDownItems.Clear();
            swapBlocksWithToolStripMenuItem.DropDownItems.Clear();
            for (int i = 1; i <= num; i++)
            {
                moveToToolStripMenuItem.DropDownItems.Add(i.ToString(), null, new EventHandler(moveBlocksToPageClick));
                swapBlocksWithToolStripMenuItem.DropDownItems.Add(i.ToString(), null, new EventHandler(swapBlocksWithPageClick));
            }
        }

        private void block_BlockChanged(object sender, EventArgs e)
        {
            // Any block change marks the document changed; sender carries the block's message text
            // rather than the block itself.
            docChanged = true;
            // sender is the block's message
            if ((string)sender == "Block Deleted")
            {
                refreshBrowseListIfVisible();
            }
        }

        /// <summary>
        /// Handles a block's request to go elsewhere: page 0 stands for the shelf, where the block
        /// becomes an entry with its tags, text and colours and is disposed; any other number moves
        /// it to that page.
        /// </summary>
        private void block_TransferRequested(object sender, int page)
        {
            TextBlock tb = (TextBlock)sender;
            if (page == 0)
            {
                BlockInfoHolder bi = new BlockInfoHolder();
                bi.BlockTitle = tb.BlockTags;
                bi.BlockText = tb.BlockText;
                bi.BlockColor = tb.BackColor;
                bi.BlockTextForeColor = tb.TextForeColor;
                bi.BlockTextBackColor = tb.DefaultTextBackColor;
                bi.ScrollWithMe = tb.ScrollWithMe;
                blockShelf.Items.Add(bi);
                // Disposed only after its values were copied into the shelf entry.
                tb.Dispose();
            }
            else
            {
                moveBlocks(new TextBlock[] { tb }, page);
            }
            docChanged = true;
            refreshBrowseListIfVisible();
        }

        /// <summary>
        /// Moves blocks to the panel of the given page, keeping each block's place in the page's
        /// content rather than its place on screen.
        /// </summary>
        private void moveBlocks(IEnumerable<TextBlock> blocks, int page)
        {
            Panel target = getPanelFromPage(page);
            foreach (TextBlock tb in blocks)
            {
                // The block keeps its unscrolled place, shown for the target page's own scroll.
                Point from = ((Panel)tb.Parent).AutoScrollPosition;
                // Adding the block to the target takes it off its old panel, which is why the old
                // panel's scroll offset was read first.
                target.Controls.Add(tb);
                // AutoScrollPosition is zero or negative. Example: Left 200 on a page scrolled to
                // -300 is 500 into the content; on a target scrolled to 0 it is shown at 200 + 300
                // + 0 = 500.
                tb.Location = new Point(tb.Left - from.X + target.AutoScrollPosition.X, tb.Top - from.Y + target.AutoScrollPosition.Y);
                // Brought to the front so moved blocks lie above the blocks already on the page.
                tb.BringToFront();
            }
        }

        private void tb_BlockSelected(object sender, EventArgs e)
        {
            refreshBrowseListIfVisible();
        }

        /// <summary>
        /// Parses the A,R,G,B text AddPageToXml writes: 255,0,128,255 gives alpha 255, red 0, green
        /// 128, blue 255. Fewer than four parts or parts that are not numbers throw, and
        /// Color.FromArgb throws for a part outside 0 to 255.
        /// </summary>
        private Color getColorFromArgbString(string argb)
        {
            string[] parts = argb.Split(',');
            return Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
        }

        private void livePreviewRefreshButton_Click(object sender, EventArgs e)
        {
            refreshLivePreview();
        }

        private void refreshLivePreview()
        {
            // The same text exportToRtfButton_Click writes to a file.
            livePreviewTextBox.Text = getDocumentText();
        }

        // The document: the pages from page 1, on each page its columns from column 1, in each
        // column its blocks top to bottom. Separator blocks and the holding area are left out.
        private string getDocumentText()
        {
            List<string> pages = new List<string>();
            // Pages are taken by number, from 1 to pagePanelCount.
            for (int pg = 1; pg <= pagePanelCount; pg++)
            {
                List<string> columns = new List<string>();
                List<TextBlock> pageBlocks = getBlocks(getPanelFromPage(pg));
                // Columns start at 1, so the holding area, column 0, is left out; there are 3 plus
                // ExtraColumns columns.
                for (int col = 1; col <= 3 + TextBlock.ExtraColumns; col++)
                {
                    List<TextBlock> blocks = pageBlocks.FindAll(tb => !tb.IsSepBlock && (tb.GetColumnNum() == col));
                    // List.Sort uses TextBlock's own comparison to put the column's blocks in
                    // order.
                    blocks.Sort();
                    List<string> texts = blocks.ConvertAll(tb => tb.BlockText);
                    // Empty columns, and below them empty pages, are skipped so they add no extra
                    // line breaks.
                    if (texts.Count > 0)
                    {
                        // Example: with blockBreaks 2, blocks A and B give A, two line breaks,
                        // then B.
                        columns.Add(String.Join(lineBreaks(blockBreaks), texts.ToArray()));
                    }
                }
                if (columns.Count > 0)
                {
                    pages.Add(String.Join(lineBreaks(columnBreaks), columns.ToArray()));
                }
            }
            // A single page gets no page breaks, and a document without blocks gives an empty
            // string.
            return String.Join(lineBreaks(pageBreaks), pages.ToArray());
        }

        /// <summary>
        /// Returns count line breaks of the platform's kind, or an empty string for 0 or less.
        /// </summary>
        private string lineBreaks(int count)
        {
            string breaks = "";
            for (int i = 0; i < count; i++)
            {
                breaks += Environment.NewLine;
            }
            return breaks;
        }

        private void newBlockButton_Click(object sender, EventArgs e)
        {
            // A new block goes where insertFromBlockShelfButton_Click puts a shelf block.
            TextBlock tb = new TextBlock();
            // The same handler serves both buttons; a click on newSepButton makes a separator
            // block.
            tb.IsSepBlock = (sender == newSepButton);
            tb.Left = 500;
            tb.VirtualLeft = 500;
            tb.VirtualTop = 4;
            tb.ScrollWithMe = this.scrollwithblocks;
            addBlockToCurrentPage(tb);
            docChanged = true;
            refreshBrowseListIfVisible();
        }

        /// <summary>
        /// Puts a block on the current page and hooks the same three handlers as LoadPageFromXml,
        /// so its changes, transfer requests and selection reach this form.
        /// </summary>
        private void addBlockToCurrentPage(TextBlock tb)
        {
            Panel mainPanel = getPanelFromPage(this.currentpage);
            mainPanel.Controls.Add(tb);
            // In front so the new block is not hidden under others.
            tb.BringToFront();
            tb.BlockChanged += new TextBlock.BlockStateChangedDelegate(block_BlockChanged);
            tb.TransferRequested += new TextBlock.TransferRequestedDelegate(block_TransferRequested);
            tb.BlockSelected += new TextBlock.BlockSelectedDelegate(tb_BlockSelected);
        }

        private void previousPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentpage > 1)
            {
                // Button indexes run one below page numbers, so page currentpage - 1 is at index
                // currentpage - 2: from page 3, index 1 shows page 2.
                pageChangeButtonClick(toolStrip2.Items[currentpage - 2], null);
            }
        }

        private void nextPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentpage < pagePanelCount)
            {
                // Index currentpage holds the next page: from page 3, index 3 shows page 4.
                pageChangeButtonClick(toolStrip2.Items[currentpage], null);
            }
        }

        private void toggleMinimizedItem_Click(object sender, EventArgs e)
        {
            // Runs each block's own title-bar double-click handler with null arguments, as if
            // every block of the current page were double-clicked in turn.
            foreach (TextBlock tb in getBlocks(getPanelFromPage(currentpage)))
            {
                tb.panel1_DoubleClick(null, null);
            }
        }

        private void snapToColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Blocks are snapped to columns first so the column numbers read below match where
            // they now sit.
            List<TextBlock> blocks = getBlocks(getPanelFromPage(currentpage));
            foreach (TextBlock tb in blocks)
            {
                tb.SnapToColumns();
            }
            for (int col = 1; col <= 3 + TextBlock.ExtraColumns; col++)
            {
                // Blocks in the holding area, column 0, are not lined up.
                List<TextBlock> column = blocks.FindAll(tb => tb.GetColumnNum() == col);
                if (column.Count > 0)
                {
                    // SnapToVertical is given the whole column and is called on its first block.
                    column[0].SnapToVertical(column);
                }
            }
        }

        // Block colour, text colour or text fill colour, by the menu item, for every block of
        // the current page.
        private void setPageBlockColors_Click(object sender, EventArgs e)
        {
            // Nothing changes when the dialog is cancelled.
            if (pageColorDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (TextBlock tb in getBlocks(getPanelFromPage(currentpage)))
                {
                    // The shared handler picks the colour by the menu item that was clicked; any
                    // other sender sets the text fill colour.
                    if (sender == setBlockColorMenuItem1)
                    {
                        tb.BackColor = pageColorDialog.Color;
                    }
                    else if (sender == setBlockTextColorToolStripMenuItem)
                    {
                        tb.TextForeColor = pageColorDialog.Color;
                    }
                    else
                    {
                        tb.DefaultTextBackColor = pageColorDialog.Color;
                    }
                }
                docChanged = true;
            }
        }

        // The item's text is its page number, as setMenuPageCounts writes it.
        private void moveBlocksToPageClick(object sender, EventArgs e)
        {
            // Moving to the current page leaves the blocks where they are.
            moveBlocks(getBlocks(getPanelFromPage(currentpage)), int.Parse(((ToolStripItem)sender).Text));
            docChanged = true;
            refreshBrowseListIfVisible();
        }

        private void swapBlocksWithPageClick(object sender, EventArgs e)
        {
            int page = int.Parse(((ToolStripItem)sender).Text);
            // The current page's blocks are listed before any move, so the second move sends only
            // these and not the blocks just brought here; when page equals currentpage both moves
            // leave the blocks in place.
            List<TextBlock> blocks = getBlocks(getPanelFromPage(currentpage));
            moveBlocks(getBlocks(getPanelFromPage(page)), currentpage);
            moveBlocks(blocks, page);
            docChanged = true;
            refreshBrowseListIfVisible();
        }

        private void addPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new page goes after the last page and is not shown.
            AddPage();
        }

        private void clearCurrentPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Clear every block and the tags of this page?", "Confirm Clear", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // ClearPage also empties the page's tags and refreshes the side panel.
                ClearPage(getPanelFromPage(currentpage));
                docChanged = true;
            }
        }

        private void removeCurrentPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The only page is never deleted.
            if ((pagePanelCount > 1) && (MessageBox.Show("Delete this page and its blocks?", "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                int pagenum = currentpage;
                DeletePage(pagenum);
                // The page now holding the deleted page's number is shown, or the last page when
                // the last one was deleted: deleting 5 of 5 gives Math.Min(5, 4) = 4, button index
                // 3, page 4; deleting 2 of 5 shows the new page 2.
                pageChangeButtonClick(toolStrip2.Items[Math.Min(pagenum, pagePanelCount) - 1], null);
            }
        }

        private void browseListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (browseListBox.SelectedItem != null)
            {
                // The block's page is shown, the block scrolled into view and its text
                // highlighted until the list is refreshed.
                TextBlock tb = ((BlockInfoHolder)browseListBox.SelectedItem).BlockObject;
                // A block's parent is its page's mainPanel, whose parent is the TBPanel carrying
                // the page number.
                TBPanel tbp = (TBPanel)tb.Parent.Parent;
                pageChangeButtonClick(toolStrip2.Items[tbp.PageNum - 1], null);
                tbp.mainPanel.ScrollControlIntoView(tb);
                tb.SetCurrentTextBackColor(Color.Yellow);
            }
        }

        // After the two fixed items, one item for the holding area (column 0) and one for each
        // column; refreshBrowseButton_Click reads the column from each item's Tag.
        private void buildGroupFilterMenu()
        {
            // Called only from the constructor, so the menu has items for the columns the
            // ExtraColumns option gave at start.
            for (int col = 0; col <= 3 + TextBlock.ExtraColumns; col++)
            {
                // Column 0 is named with holdingAreaName and the others with DefaultColumnText
                // followed by the column number.
                ToolStripMenuItem item = new ToolStripMenuItem((col == 0) ? holdingAreaName : TBPanel.DefaultColumnText + " " + col);
                item.Tag = col;
                item.Checked = true;
                item.CheckOnClick = true;
                // Checking or unchecking a column item rebuilds the lists at once.
                item.CheckedChanged += new EventHandler(refreshBrowseButton_Click);
                groupFilterMenuButton.DropDownItems.Add(item);
            }
        }

        private void groupCheckAllToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Each item in the group list is checked or unchecked to match the check-all item.
            for (int i = 0; i < groupCheckListBox.Items.Count; i++)
            {
                groupCheckListBox.SetItemChecked(i, groupCheckAllToolStripMenuItem.Checked);
            }
        }

        private void groupDeleteBlocksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete the checked blocks?", "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // as each block's own delete button does
                foreach (BlockInfoHolder bi in groupCheckListBox.CheckedItems)
                {
                    bi.BlockObject.Hide();
                    // Dispose takes the block off its page and out of All_Blocks.
                    bi.BlockObject.Dispose();
                }
                docChanged = true;
                // The refresh rebuilds both lists without the deleted blocks.
                refreshBrowseListIfVisible();
            }
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
            // The side panel is opened when hidden, then the preview tab is chosen and its text
            // rebuilt.
            if (!sidePanelTabControl.Visible)
            {
                toggleSidePaneltbButton_Click(null, null);
            }
            sidePanelTabControl.SelectedTab = previewTab;
            refreshLivePreview();
        }

        private void exportToRtfButton_Click(object sender, EventArgs e)
        {
            if (exportRtfDialog.ShowDialog() == DialogResult.OK)
            {
                // the live preview's text, written as RTF
                refreshLivePreview();
                // RichTextBox.SaveFile with RichText writes the box's content as an RTF file,
                // replacing a file already at that name.
                livePreviewTextBox.SaveFile(exportRtfDialog.FileName, RichTextBoxStreamType.RichText);
            }
        }

        // The options are kept in the registry. They are read once at start, so what Save Options
        // stores takes effect at the next start.
        private void loadOptions()
        {
            // A missing Language value means English.xml.
            language = (string)(Registry.GetValue(optionsKey, "Language", null) ?? "English.xml");
            // Each option falls back to the default given here when the key or the value is
            // missing.
            utilityPanelWidthUpDown.Value = readOption("UtilityPanelWidth", 250);
            blockFontSizeUpDown.Value = readOption("BlockFontSize", 0);
            blockSizeMultUpDown.Value = readOption("BlockSizeMultiple", 2);
            extraPagesUpDown.Value = readOption("ExtraPagesAtStart", 0);
            extraColumnsUpDown.Value = readOption("ExtraColumns", 0);
            betweenBlocksUpDown.Value = readOption("BetweenBlocks", 2);
            betweenColumnsUpDown.Value = readOption("BetweenColumns", 3);
            betweenPagesUpDown.Value = readOption("BetweenPages", 4);
            // Stored as 1 or 0; a missing value turns the marker on.
            unusedBlocksAreaMarkerCheckBox.Checked = (readOption("UnusedBlocksAreaMarker", 1) != 0);

            // The values are copied to where they are used; later changes to the controls are
            // stored by saveOptionsButton_Click but not copied here again until the next start.
            sidePanelTabControl.Width = (int)utilityPanelWidthUpDown.Value;
            TextBlock.BlockTextFontSize = (int)blockFontSizeUpDown.Value;
            TextBlock.BlockSize_Multiple = (int)blockSizeMultUpDown.Value;
            extra_pages = (int)extraPagesUpDown.Value;
            // TextBlock.ExtraColumns is static, shared by every block and by the column loops in
            // this form.
            TextBlock.ExtraColumns = (int)extraColumnsUpDown.Value;
            blockBreaks = (int)betweenBlocksUpDown.Value;
            columnBreaks = (int)betweenColumnsUpDown.Value;
            pageBreaks = (int)betweenPagesUpDown.Value;
            unusedBlocksAreaMarker = unusedBlocksAreaMarkerCheckBox.Checked;
        }

        private int readOption(string name, int defaultValue)
        {
            // Registry.GetValue returns null when the key or value does not exist, which gives the
            // default. A stored value must be a DWORD for the cast to int, as the ints
            // saveOptionsButton_Click writes are, and it must lie within the range of the up-down
            // control it is assigned to.
            return (int)(Registry.GetValue(optionsKey, name, null) ?? defaultValue);
        }

        private void saveOptionsButton_Click(object sender, EventArgs e)
        {
            // Each control's value is stored as an int, matching readOption; the fields in use are
            // not updated.
            Registry.SetValue(optionsKey, "Language", language);
            Registry.SetValue(optionsKey, "UtilityPanelWidth", (int)utilityPanelWidthUpDown.Value);
            Registry.SetValue(optionsKey, "BlockFontSize", (int)blockFontSizeUpDown.Value);
            Registry.SetValue(optionsKey, "BlockSizeMultiple", (int)blockSizeMultUpDown.Value);
            Registry.SetValue(optionsKey, "ExtraPagesAtStart", (int)extraPagesUpDown.Value);
            Registry.SetValue(optionsKey, "ExtraColumns", (int)extraColumnsUpDown.Value);
            Registry.SetValue(optionsKey, "BetweenBlocks", (int)betweenBlocksUpDown.Value);
            Registry.SetValue(optionsKey, "BetweenColumns", (int)betweenColumnsUpDown.Value);
            Registry.SetValue(optionsKey, "BetweenPages", (int)betweenPagesUpDown.Value);
            // The check box is stored as 1 or 0, the form loadOptions reads.
            Registry.SetValue(optionsKey, "UnusedBlocksAreaMarker", unusedBlocksAreaMarkerCheckBox.Checked ? 1 : 0);
        }

        private void checkForUpdatesButton_Click(object sender, EventArgs e)
        {
            string site = "http://tbw-software.example";
            try
            {
                // Starting a web address this way opens it in the default browser; when that fails
                // the message gives the address instead.
                Process.Start(site);
            }
            catch (Exception)
            {
                MessageBox.Show("No web browser could be started. Updates are at " + site, "Check For Updates");
            }
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            // Fixed English text that the language file does not replace.
            MessageBox.Show("New Block puts a block on the current page; drag it by its title bar into a column.\n" +
                "The columns of each page, read top to bottom, make the document. Blocks right of the columns are in the holding area and are left out.\n" +
                "Double-click a title bar to collapse a block; Shift+double-click or its blue button enlarges it.\n" +
                "Right-click a block to colour it or move it to another page or the block shelf.\n" +
                "Page Actions work on every block of the current page. Preview shows the document, RTF exports it.", "Help");
        }
    }
}
