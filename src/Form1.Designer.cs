namespace TextBlockWriter
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.newFileButton = new System.Windows.Forms.ToolStripButton();
            this.openFileButton = new System.Windows.Forms.ToolStripButton();
            this.saveFileButton = new System.Windows.Forms.ToolStripButton();
            this.saveAsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newBlockButton = new System.Windows.Forms.ToolStripButton();
            this.newSepButton = new System.Windows.Forms.ToolStripButton();
            this.pageActionsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.previousPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleMinimizedItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapToColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setBlockColorMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setBlockTextColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setBlockTextBackColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapBlocksWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCurrentPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCurrentPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toggleSidePaneltbButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.exportToRtfButton = new System.Windows.Forms.ToolStripButton();
            this.helpButton = new System.Windows.Forms.ToolStripButton();
            this.groupFilterMenuButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.currentPageOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupSeparatorBlocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupActionsMenuButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.groupCheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupDeleteBlocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.blockShelfLabel = new System.Windows.Forms.Label();
            this.blockShelf = new System.Windows.Forms.ListBox();
            this.insertFromBlockShelfButton = new System.Windows.Forms.Button();
            this.removeFromBlockShelfButton = new System.Windows.Forms.Button();
            this.closeBlockShelfViewButton = new System.Windows.Forms.Button();
            this.blockShelfViewTB = new System.Windows.Forms.TextBox();
            this.scratchPadArea = new System.Windows.Forms.TextBox();
            this.sidePanelTabControl = new System.Windows.Forms.TabControl();
            this.browseTab = new System.Windows.Forms.TabPage();
            this.browseListBox = new System.Windows.Forms.ListBox();
            this.refreshBrowseButton = new System.Windows.Forms.Button();
            this.groupTab = new System.Windows.Forms.TabPage();
            this.groupCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.groupRefreshButton = new System.Windows.Forms.Button();
            this.previewTab = new System.Windows.Forms.TabPage();
            this.livePreviewTextBox = new System.Windows.Forms.RichTextBox();
            this.livePreviewRefreshButton = new System.Windows.Forms.Button();
            this.optionsTab = new System.Windows.Forms.TabPage();
            this.langLabel = new System.Windows.Forms.Label();
            this.langComboBox = new System.Windows.Forms.ComboBox();
            this.utilityPanelWidthLabel = new System.Windows.Forms.Label();
            this.blockFontSizeLabel = new System.Windows.Forms.Label();
            this.blockSizeMultLabel = new System.Windows.Forms.Label();
            this.extraPagesAtStartLabel = new System.Windows.Forms.Label();
            this.extraColumnsLabel = new System.Windows.Forms.Label();
            this.exportSettingsLabel = new System.Windows.Forms.Label();
            this.betweenBlocksLabel = new System.Windows.Forms.Label();
            this.betweenColumnsLabel = new System.Windows.Forms.Label();
            this.betweenPagesLabel = new System.Windows.Forms.Label();
            this.unusedBlocksAreaMarkerLabel = new System.Windows.Forms.Label();
            this.utilityPanelWidthUpDown = new System.Windows.Forms.NumericUpDown();
            this.blockFontSizeUpDown = new System.Windows.Forms.NumericUpDown();
            this.blockSizeMultUpDown = new System.Windows.Forms.NumericUpDown();
            this.extraPagesUpDown = new System.Windows.Forms.NumericUpDown();
            this.extraColumnsUpDown = new System.Windows.Forms.NumericUpDown();
            this.betweenBlocksUpDown = new System.Windows.Forms.NumericUpDown();
            this.betweenColumnsUpDown = new System.Windows.Forms.NumericUpDown();
            this.betweenPagesUpDown = new System.Windows.Forms.NumericUpDown();
            this.unusedBlocksAreaMarkerCheckBox = new System.Windows.Forms.CheckBox();
            this.saveOptionsButton = new System.Windows.Forms.Button();
            this.aboutTab = new System.Windows.Forms.TabPage();
            this.versionLabel = new System.Windows.Forms.Label();
            this.checkForUpdatesButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pageColorDialog = new System.Windows.Forms.ColorDialog();
            this.exportRtfDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip3.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.sidePanelTabControl.SuspendLayout();
            this.browseTab.SuspendLayout();
            this.groupTab.SuspendLayout();
            this.previewTab.SuspendLayout();
            this.optionsTab.SuspendLayout();
            this.aboutTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileButton,
            this.openFileButton,
            this.saveFileButton,
            this.saveAsButton,
            this.toolStripSeparator1,
            this.newBlockButton,
            this.newSepButton,
            this.pageActionsDropDown,
            this.toolStripSeparator2,
            this.toggleSidePaneltbButton,
            this.previewButton,
            this.exportToRtfButton,
            this.helpButton,
            this.groupFilterMenuButton,
            this.groupActionsMenuButton});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(120, 700);
            // 
            // newFileButton
            // 
            this.newFileButton.Name = "newFileButton";
            this.newFileButton.Text = "New";
            this.newFileButton.ToolTipText = "New Text Block File";
            this.newFileButton.Click += new System.EventHandler(this.newFileButton_Click);
            // 
            // openFileButton
            // 
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Text = "Open";
            this.openFileButton.ToolTipText = "Open Text Block File";
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // saveFileButton
            // 
            this.saveFileButton.Name = "saveFileButton";
            this.saveFileButton.Text = "Save";
            this.saveFileButton.ToolTipText = "Save Current File";
            this.saveFileButton.Click += new System.EventHandler(this.saveFileButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Text = "Save As";
            this.saveAsButton.ToolTipText = "Save As";
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // newBlockButton
            // 
            this.newBlockButton.Name = "newBlockButton";
            this.newBlockButton.Text = "New Block";
            this.newBlockButton.Click += new System.EventHandler(this.newBlockButton_Click);
            // 
            // newSepButton
            // 
            this.newSepButton.Name = "newSepButton";
            this.newSepButton.Text = "New Separator Block";
            this.newSepButton.Click += new System.EventHandler(this.newBlockButton_Click);
            // 
            // pageActionsDropDown
            // 
            this.pageActionsDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousPageToolStripMenuItem,
            this.nextPageToolStripMenuItem,
            this.toggleMinimizedItem,
            this.snapToColumnsToolStripMenuItem,
            this.setBlockColorMenuItem1,
            this.setBlockTextColorToolStripMenuItem,
            this.setBlockTextBackColorToolStripMenuItem,
            this.moveToToolStripMenuItem,
            this.swapBlocksWithToolStripMenuItem,
            this.addPageToolStripMenuItem,
            this.clearCurrentPageToolStripMenuItem,
            this.removeCurrentPageToolStripMenuItem});
            this.pageActionsDropDown.Name = "pageActionsDropDown";
            this.pageActionsDropDown.Text = "Page Actions";
            // 
            // previousPageToolStripMenuItem
            // 
            this.previousPageToolStripMenuItem.Name = "previousPageToolStripMenuItem";
            this.previousPageToolStripMenuItem.Text = "Previous Page";
            this.previousPageToolStripMenuItem.Click += new System.EventHandler(this.previousPageToolStripMenuItem_Click);
            // 
            // nextPageToolStripMenuItem
            // 
            this.nextPageToolStripMenuItem.Name = "nextPageToolStripMenuItem";
            this.nextPageToolStripMenuItem.Text = "Next Page";
            this.nextPageToolStripMenuItem.Click += new System.EventHandler(this.nextPageToolStripMenuItem_Click);
            // 
            // toggleMinimizedItem
            // 
            this.toggleMinimizedItem.Name = "toggleMinimizedItem";
            this.toggleMinimizedItem.Text = "Toggle Minimized";
            this.toggleMinimizedItem.Click += new System.EventHandler(this.toggleMinimizedItem_Click);
            // 
            // snapToColumnsToolStripMenuItem
            // 
            this.snapToColumnsToolStripMenuItem.Name = "snapToColumnsToolStripMenuItem";
            this.snapToColumnsToolStripMenuItem.Text = "Snap To Columns";
            this.snapToColumnsToolStripMenuItem.Click += new System.EventHandler(this.snapToColumnsToolStripMenuItem_Click);
            // 
            // setBlockColorMenuItem1
            // 
            this.setBlockColorMenuItem1.Name = "setBlockColorMenuItem1";
            this.setBlockColorMenuItem1.Text = "Set Block Color...";
            this.setBlockColorMenuItem1.Click += new System.EventHandler(this.setPageBlockColors_Click);
            // 
            // setBlockTextColorToolStripMenuItem
            // 
            this.setBlockTextColorToolStripMenuItem.Name = "setBlockTextColorToolStripMenuItem";
            this.setBlockTextColorToolStripMenuItem.Text = "Set Block Text Color...";
            this.setBlockTextColorToolStripMenuItem.Click += new System.EventHandler(this.setPageBlockColors_Click);
            // 
            // setBlockTextBackColorToolStripMenuItem
            // 
            this.setBlockTextBackColorToolStripMenuItem.Name = "setBlockTextBackColorToolStripMenuItem";
            this.setBlockTextBackColorToolStripMenuItem.Text = "Set Block Text Fill Color...";
            this.setBlockTextBackColorToolStripMenuItem.Click += new System.EventHandler(this.setPageBlockColors_Click);
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Text = "Move Blocks To Page";
            // 
            // swapBlocksWithToolStripMenuItem
            // 
            this.swapBlocksWithToolStripMenuItem.Name = "swapBlocksWithToolStripMenuItem";
            this.swapBlocksWithToolStripMenuItem.Text = "Swap Blocks With Page";
            // 
            // addPageToolStripMenuItem
            // 
            this.addPageToolStripMenuItem.Name = "addPageToolStripMenuItem";
            this.addPageToolStripMenuItem.Text = "Add Page";
            this.addPageToolStripMenuItem.Click += new System.EventHandler(this.addPageToolStripMenuItem_Click);
            // 
            // clearCurrentPageToolStripMenuItem
            // 
            this.clearCurrentPageToolStripMenuItem.Name = "clearCurrentPageToolStripMenuItem";
            this.clearCurrentPageToolStripMenuItem.Text = "Clear Current Page";
            this.clearCurrentPageToolStripMenuItem.Click += new System.EventHandler(this.clearCurrentPageToolStripMenuItem_Click);
            // 
            // removeCurrentPageToolStripMenuItem
            // 
            this.removeCurrentPageToolStripMenuItem.Name = "removeCurrentPageToolStripMenuItem";
            this.removeCurrentPageToolStripMenuItem.Text = "Delete Current Page";
            this.removeCurrentPageToolStripMenuItem.Click += new System.EventHandler(this.removeCurrentPageToolStripMenuItem_Click);
            // 
            // toggleSidePaneltbButton
            // 
            this.toggleSidePaneltbButton.Name = "toggleSidePaneltbButton";
            this.toggleSidePaneltbButton.Text = "Side Panel";
            this.toggleSidePaneltbButton.Click += new System.EventHandler(this.toggleSidePaneltbButton_Click);
            // 
            // previewButton
            // 
            this.previewButton.Name = "previewButton";
            this.previewButton.Text = "Preview";
            this.previewButton.ToolTipText = "Preview";
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // exportToRtfButton
            // 
            this.exportToRtfButton.Name = "exportToRtfButton";
            this.exportToRtfButton.Text = "RTF";
            this.exportToRtfButton.ToolTipText = "Export to RTF";
            this.exportToRtfButton.Click += new System.EventHandler(this.exportToRtfButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.Name = "helpButton";
            this.helpButton.Text = "Help";
            this.helpButton.ToolTipText = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // groupFilterMenuButton
            // 
            this.groupFilterMenuButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentPageOnlyToolStripMenuItem,
            this.groupSeparatorBlocksToolStripMenuItem});
            this.groupFilterMenuButton.Name = "groupFilterMenuButton";
            this.groupFilterMenuButton.Text = "Filter View";
            this.groupFilterMenuButton.Visible = false;
            // 
            // currentPageOnlyToolStripMenuItem
            // 
            this.currentPageOnlyToolStripMenuItem.CheckOnClick = true;
            this.currentPageOnlyToolStripMenuItem.Name = "currentPageOnlyToolStripMenuItem";
            this.currentPageOnlyToolStripMenuItem.CheckedChanged += new System.EventHandler(this.refreshBrowseButton_Click);
            this.currentPageOnlyToolStripMenuItem.Text = "Current Page Only";
            // 
            // groupSeparatorBlocksToolStripMenuItem
            // 
            this.groupSeparatorBlocksToolStripMenuItem.CheckOnClick = true;
            this.groupSeparatorBlocksToolStripMenuItem.Name = "groupSeparatorBlocksToolStripMenuItem";
            this.groupSeparatorBlocksToolStripMenuItem.CheckedChanged += new System.EventHandler(this.refreshBrowseButton_Click);
            this.groupSeparatorBlocksToolStripMenuItem.Text = "Separator Blocks";
            // 
            // groupActionsMenuButton
            // 
            this.groupActionsMenuButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupCheckAllToolStripMenuItem,
            this.groupDeleteBlocksToolStripMenuItem});
            this.groupActionsMenuButton.Name = "groupActionsMenuButton";
            this.groupActionsMenuButton.Text = "Group Actions";
            this.groupActionsMenuButton.Visible = false;
            // 
            // groupCheckAllToolStripMenuItem
            // 
            this.groupCheckAllToolStripMenuItem.CheckOnClick = true;
            this.groupCheckAllToolStripMenuItem.Name = "groupCheckAllToolStripMenuItem";
            this.groupCheckAllToolStripMenuItem.CheckedChanged += new System.EventHandler(this.groupCheckAllToolStripMenuItem_CheckedChanged);
            this.groupCheckAllToolStripMenuItem.Text = "Check All";
            // 
            // groupDeleteBlocksToolStripMenuItem
            // 
            this.groupDeleteBlocksToolStripMenuItem.Name = "groupDeleteBlocksToolStripMenuItem";
            this.groupDeleteBlocksToolStripMenuItem.Text = "Delete Blocks";
            this.groupDeleteBlocksToolStripMenuItem.Click += new System.EventHandler(this.groupDeleteBlocksToolStripMenuItem_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(120, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(32, 700);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(152, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(622, 700);
            this.splitContainer1.SplitterDistance = 520;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.closeBlockShelfViewButton);
            this.splitContainer1.Panel2.Controls.Add(this.blockShelfViewTB);
            this.splitContainer1.Panel2.Controls.Add(this.scratchPadArea);
            this.splitContainer1.Panel2.Controls.Add(this.removeFromBlockShelfButton);
            this.splitContainer1.Panel2.Controls.Add(this.insertFromBlockShelfButton);
            this.splitContainer1.Panel2.Controls.Add(this.blockShelf);
            this.splitContainer1.Panel2.Controls.Add(this.blockShelfLabel);
            // 
            // blockShelfLabel
            // 
            this.blockShelfLabel.AutoSize = true;
            this.blockShelfLabel.Location = new System.Drawing.Point(3, 3);
            this.blockShelfLabel.Name = "blockShelfLabel";
            this.blockShelfLabel.Text = "Block Shelf";
            // 
            // blockShelf
            // 
            this.blockShelf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.blockShelf.IntegralHeight = false;
            this.blockShelf.Location = new System.Drawing.Point(3, 20);
            this.blockShelf.Name = "blockShelf";
            this.blockShelf.Size = new System.Drawing.Size(200, 150);
            this.blockShelf.DoubleClick += new System.EventHandler(this.blockShelf_DoubleClick);
            // 
            // insertFromBlockShelfButton
            // 
            this.insertFromBlockShelfButton.Location = new System.Drawing.Point(209, 20);
            this.insertFromBlockShelfButton.Name = "insertFromBlockShelfButton";
            this.insertFromBlockShelfButton.Size = new System.Drawing.Size(75, 23);
            this.insertFromBlockShelfButton.Text = "Insert";
            this.insertFromBlockShelfButton.Click += new System.EventHandler(this.insertFromBlockShelfButton_Click);
            // 
            // removeFromBlockShelfButton
            // 
            this.removeFromBlockShelfButton.Location = new System.Drawing.Point(209, 49);
            this.removeFromBlockShelfButton.Name = "removeFromBlockShelfButton";
            this.removeFromBlockShelfButton.Size = new System.Drawing.Size(75, 23);
            this.removeFromBlockShelfButton.Text = "Remove";
            this.removeFromBlockShelfButton.Click += new System.EventHandler(this.removeFromBlockShelfButton_Click);
            // 
            // scratchPadArea
            // 
            this.scratchPadArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scratchPadArea.Location = new System.Drawing.Point(290, 3);
            this.scratchPadArea.Multiline = true;
            this.scratchPadArea.Name = "scratchPadArea";
            this.scratchPadArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.scratchPadArea.Size = new System.Drawing.Size(329, 170);
            // 
            // blockShelfViewTB
            // 
            this.blockShelfViewTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.blockShelfViewTB.Location = new System.Drawing.Point(290, 29);
            this.blockShelfViewTB.Multiline = true;
            this.blockShelfViewTB.Name = "blockShelfViewTB";
            this.blockShelfViewTB.ReadOnly = true;
            this.blockShelfViewTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.blockShelfViewTB.Size = new System.Drawing.Size(329, 144);
            this.blockShelfViewTB.Visible = false;
            // 
            // closeBlockShelfViewButton
            // 
            this.closeBlockShelfViewButton.Location = new System.Drawing.Point(290, 3);
            this.closeBlockShelfViewButton.Name = "closeBlockShelfViewButton";
            this.closeBlockShelfViewButton.Size = new System.Drawing.Size(60, 23);
            this.closeBlockShelfViewButton.Text = "Close";
            this.closeBlockShelfViewButton.Visible = false;
            this.closeBlockShelfViewButton.Click += new System.EventHandler(this.closeBlockShelfViewButton_Click);
            // 
            // sidePanelTabControl
            // 
            this.sidePanelTabControl.Controls.Add(this.browseTab);
            this.sidePanelTabControl.Controls.Add(this.groupTab);
            this.sidePanelTabControl.Controls.Add(this.previewTab);
            this.sidePanelTabControl.Controls.Add(this.optionsTab);
            this.sidePanelTabControl.Controls.Add(this.aboutTab);
            this.sidePanelTabControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.sidePanelTabControl.Location = new System.Drawing.Point(774, 0);
            this.sidePanelTabControl.Name = "sidePanelTabControl";
            this.sidePanelTabControl.SelectedIndex = 0;
            this.sidePanelTabControl.Size = new System.Drawing.Size(250, 700);
            this.sidePanelTabControl.SelectedIndexChanged += new System.EventHandler(this.sidePanelTabControl_SelectedIndexChanged);
            // 
            // browseTab
            // 
            this.browseTab.Controls.Add(this.browseListBox);
            this.browseTab.Controls.Add(this.refreshBrowseButton);
            this.browseTab.Name = "browseTab";
            this.browseTab.Text = "Index";
            // 
            // browseListBox
            // 
            this.browseListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseListBox.IntegralHeight = false;
            this.browseListBox.Name = "browseListBox";
            this.browseListBox.SelectedIndexChanged += new System.EventHandler(this.browseListBox_SelectedIndexChanged);
            // 
            // refreshBrowseButton
            // 
            this.refreshBrowseButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.refreshBrowseButton.Name = "refreshBrowseButton";
            this.refreshBrowseButton.Text = "Refresh";
            this.refreshBrowseButton.Click += new System.EventHandler(this.refreshBrowseButton_Click);
            // 
            // groupTab
            // 
            this.groupTab.Controls.Add(this.groupCheckListBox);
            this.groupTab.Controls.Add(this.groupRefreshButton);
            this.groupTab.Name = "groupTab";
            this.groupTab.Text = "Groups";
            // 
            // groupCheckListBox
            // 
            this.groupCheckListBox.CheckOnClick = true;
            this.groupCheckListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCheckListBox.IntegralHeight = false;
            this.groupCheckListBox.Name = "groupCheckListBox";
            // 
            // groupRefreshButton
            // 
            this.groupRefreshButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupRefreshButton.Name = "groupRefreshButton";
            this.groupRefreshButton.Text = "Refresh";
            this.groupRefreshButton.Click += new System.EventHandler(this.refreshBrowseButton_Click);
            // 
            // previewTab
            // 
            this.previewTab.Controls.Add(this.livePreviewTextBox);
            this.previewTab.Controls.Add(this.livePreviewRefreshButton);
            this.previewTab.Name = "previewTab";
            this.previewTab.Text = "Live Preview";
            // 
            // livePreviewTextBox
            // 
            this.livePreviewTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livePreviewTextBox.Name = "livePreviewTextBox";
            this.livePreviewTextBox.ReadOnly = true;
            // 
            // livePreviewRefreshButton
            // 
            this.livePreviewRefreshButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.livePreviewRefreshButton.Name = "livePreviewRefreshButton";
            this.livePreviewRefreshButton.Text = "Refresh";
            this.livePreviewRefreshButton.Click += new System.EventHandler(this.livePreviewRefreshButton_Click);
            // 
            // optionsTab
            // 
            this.optionsTab.Controls.Add(this.langLabel);
            this.optionsTab.Controls.Add(this.langComboBox);
            this.optionsTab.Controls.Add(this.utilityPanelWidthLabel);
            this.optionsTab.Controls.Add(this.blockFontSizeLabel);
            this.optionsTab.Controls.Add(this.blockSizeMultLabel);
            this.optionsTab.Controls.Add(this.extraPagesAtStartLabel);
            this.optionsTab.Controls.Add(this.extraColumnsLabel);
            this.optionsTab.Controls.Add(this.exportSettingsLabel);
            this.optionsTab.Controls.Add(this.betweenBlocksLabel);
            this.optionsTab.Controls.Add(this.betweenColumnsLabel);
            this.optionsTab.Controls.Add(this.betweenPagesLabel);
            this.optionsTab.Controls.Add(this.unusedBlocksAreaMarkerLabel);
            this.optionsTab.Controls.Add(this.utilityPanelWidthUpDown);
            this.optionsTab.Controls.Add(this.blockFontSizeUpDown);
            this.optionsTab.Controls.Add(this.blockSizeMultUpDown);
            this.optionsTab.Controls.Add(this.extraPagesUpDown);
            this.optionsTab.Controls.Add(this.extraColumnsUpDown);
            this.optionsTab.Controls.Add(this.betweenBlocksUpDown);
            this.optionsTab.Controls.Add(this.betweenColumnsUpDown);
            this.optionsTab.Controls.Add(this.betweenPagesUpDown);
            this.optionsTab.Controls.Add(this.unusedBlocksAreaMarkerCheckBox);
            this.optionsTab.Controls.Add(this.saveOptionsButton);
            this.optionsTab.Name = "optionsTab";
            this.optionsTab.Text = "Options";
            // 
            // langLabel
            // 
            this.langLabel.AutoSize = true;
            this.langLabel.Location = new System.Drawing.Point(6, 9);
            this.langLabel.Name = "langLabel";
            this.langLabel.Text = "Language";
            // 
            // langComboBox
            // 
            this.langComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.langComboBox.Location = new System.Drawing.Point(110, 6);
            this.langComboBox.Name = "langComboBox";
            this.langComboBox.Size = new System.Drawing.Size(120, 21);
            this.langComboBox.SelectedIndexChanged += new System.EventHandler(this.langComboBox_SelectedIndexChanged);
            // 
            // utilityPanelWidthLabel
            // 
            this.utilityPanelWidthLabel.AutoSize = true;
            this.utilityPanelWidthLabel.Location = new System.Drawing.Point(6, 36);
            this.utilityPanelWidthLabel.Name = "utilityPanelWidthLabel";
            this.utilityPanelWidthLabel.Text = "Utility Panel Width";
            // 
            // blockFontSizeLabel
            // 
            this.blockFontSizeLabel.AutoSize = true;
            this.blockFontSizeLabel.Location = new System.Drawing.Point(6, 63);
            this.blockFontSizeLabel.Name = "blockFontSizeLabel";
            this.blockFontSizeLabel.Text = "Block Font Size";
            // 
            // blockSizeMultLabel
            // 
            this.blockSizeMultLabel.AutoSize = true;
            this.blockSizeMultLabel.Location = new System.Drawing.Point(6, 90);
            this.blockSizeMultLabel.Name = "blockSizeMultLabel";
            this.blockSizeMultLabel.Text = "Block Size Multiple";
            // 
            // extraPagesAtStartLabel
            // 
            this.extraPagesAtStartLabel.AutoSize = true;
            this.extraPagesAtStartLabel.Location = new System.Drawing.Point(6, 117);
            this.extraPagesAtStartLabel.Name = "extraPagesAtStartLabel";
            this.extraPagesAtStartLabel.Text = "Extra Pages At Start";
            // 
            // extraColumnsLabel
            // 
            this.extraColumnsLabel.AutoSize = true;
            this.extraColumnsLabel.Location = new System.Drawing.Point(6, 144);
            this.extraColumnsLabel.Name = "extraColumnsLabel";
            this.extraColumnsLabel.Text = "Extra Columns";
            // 
            // exportSettingsLabel
            // 
            this.exportSettingsLabel.AutoSize = true;
            this.exportSettingsLabel.Location = new System.Drawing.Point(6, 177);
            this.exportSettingsLabel.Name = "exportSettingsLabel";
            this.exportSettingsLabel.Text = "Export Settings (line breaks)";
            // 
            // betweenBlocksLabel
            // 
            this.betweenBlocksLabel.AutoSize = true;
            this.betweenBlocksLabel.Location = new System.Drawing.Point(16, 201);
            this.betweenBlocksLabel.Name = "betweenBlocksLabel";
            this.betweenBlocksLabel.Text = "Between Blocks";
            // 
            // betweenColumnsLabel
            // 
            this.betweenColumnsLabel.AutoSize = true;
            this.betweenColumnsLabel.Location = new System.Drawing.Point(16, 228);
            this.betweenColumnsLabel.Name = "betweenColumnsLabel";
            this.betweenColumnsLabel.Text = "Between Columns";
            // 
            // betweenPagesLabel
            // 
            this.betweenPagesLabel.AutoSize = true;
            this.betweenPagesLabel.Location = new System.Drawing.Point(16, 255);
            this.betweenPagesLabel.Name = "betweenPagesLabel";
            this.betweenPagesLabel.Text = "Between Pages";
            // 
            // unusedBlocksAreaMarkerLabel
            // 
            this.unusedBlocksAreaMarkerLabel.AutoSize = true;
            this.unusedBlocksAreaMarkerLabel.Location = new System.Drawing.Point(6, 288);
            this.unusedBlocksAreaMarkerLabel.Name = "unusedBlocksAreaMarkerLabel";
            this.unusedBlocksAreaMarkerLabel.Text = "Unused Blocks Area Marker";
            // 
            // utilityPanelWidthUpDown
            // 
            this.utilityPanelWidthUpDown.Location = new System.Drawing.Point(170, 33);
            this.utilityPanelWidthUpDown.Maximum = new decimal(new int[] { 800, 0, 0, 0 });
            this.utilityPanelWidthUpDown.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.utilityPanelWidthUpDown.Name = "utilityPanelWidthUpDown";
            this.utilityPanelWidthUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // blockFontSizeUpDown
            // 
            this.blockFontSizeUpDown.Location = new System.Drawing.Point(170, 60);
            this.blockFontSizeUpDown.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            this.blockFontSizeUpDown.Name = "blockFontSizeUpDown";
            this.blockFontSizeUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // blockSizeMultUpDown
            // 
            this.blockSizeMultUpDown.Location = new System.Drawing.Point(170, 87);
            this.blockSizeMultUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.blockSizeMultUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.blockSizeMultUpDown.Name = "blockSizeMultUpDown";
            this.blockSizeMultUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // extraPagesUpDown
            // 
            this.extraPagesUpDown.Location = new System.Drawing.Point(170, 114);
            this.extraPagesUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.extraPagesUpDown.Name = "extraPagesUpDown";
            this.extraPagesUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // extraColumnsUpDown
            // 
            this.extraColumnsUpDown.Location = new System.Drawing.Point(170, 141);
            this.extraColumnsUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.extraColumnsUpDown.Name = "extraColumnsUpDown";
            this.extraColumnsUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // betweenBlocksUpDown
            // 
            this.betweenBlocksUpDown.Location = new System.Drawing.Point(170, 198);
            this.betweenBlocksUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.betweenBlocksUpDown.Name = "betweenBlocksUpDown";
            this.betweenBlocksUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // betweenColumnsUpDown
            // 
            this.betweenColumnsUpDown.Location = new System.Drawing.Point(170, 225);
            this.betweenColumnsUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.betweenColumnsUpDown.Name = "betweenColumnsUpDown";
            this.betweenColumnsUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // betweenPagesUpDown
            // 
            this.betweenPagesUpDown.Location = new System.Drawing.Point(170, 252);
            this.betweenPagesUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.betweenPagesUpDown.Name = "betweenPagesUpDown";
            this.betweenPagesUpDown.Size = new System.Drawing.Size(60, 20);
            // 
            // unusedBlocksAreaMarkerCheckBox
            // 
            this.unusedBlocksAreaMarkerCheckBox.Location = new System.Drawing.Point(170, 285);
            this.unusedBlocksAreaMarkerCheckBox.Name = "unusedBlocksAreaMarkerCheckBox";
            this.unusedBlocksAreaMarkerCheckBox.Size = new System.Drawing.Size(20, 20);
            // 
            // saveOptionsButton
            // 
            this.saveOptionsButton.Location = new System.Drawing.Point(6, 320);
            this.saveOptionsButton.Name = "saveOptionsButton";
            this.saveOptionsButton.Size = new System.Drawing.Size(120, 23);
            this.saveOptionsButton.Text = "Save Options";
            this.saveOptionsButton.Click += new System.EventHandler(this.saveOptionsButton_Click);
            // 
            // aboutTab
            // 
            this.aboutTab.Controls.Add(this.versionLabel);
            this.aboutTab.Controls.Add(this.checkForUpdatesButton);
            this.aboutTab.Name = "aboutTab";
            this.aboutTab.Text = "About";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(6, 20);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "Text Block Writer 1.17";
            // 
            // checkForUpdatesButton
            // 
            this.checkForUpdatesButton.Location = new System.Drawing.Point(6, 60);
            this.checkForUpdatesButton.Name = "checkForUpdatesButton";
            this.checkForUpdatesButton.Size = new System.Drawing.Size(150, 23);
            this.checkForUpdatesButton.Text = "Check For Updates";
            this.checkForUpdatesButton.Click += new System.EventHandler(this.checkForUpdatesButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "Text Block files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Text Block files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // exportRtfDialog
            // 
            this.exportRtfDialog.DefaultExt = "rtf";
            this.exportRtfDialog.Filter = "Rich Text Format (*.rtf)|*.rtf";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.sidePanelTabControl);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip3);
            this.Name = "Form1";
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.sidePanelTabControl.ResumeLayout(false);
            this.browseTab.ResumeLayout(false);
            this.groupTab.ResumeLayout(false);
            this.previewTab.ResumeLayout(false);
            this.optionsTab.ResumeLayout(false);
            this.optionsTab.PerformLayout();
            this.aboutTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton newFileButton;
        private System.Windows.Forms.ToolStripButton openFileButton;
        private System.Windows.Forms.ToolStripButton saveFileButton;
        private System.Windows.Forms.ToolStripButton saveAsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton newBlockButton;
        private System.Windows.Forms.ToolStripButton newSepButton;
        private System.Windows.Forms.ToolStripDropDownButton pageActionsDropDown;
        private System.Windows.Forms.ToolStripMenuItem previousPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleMinimizedItem;
        private System.Windows.Forms.ToolStripMenuItem snapToColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setBlockColorMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setBlockTextColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setBlockTextBackColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem swapBlocksWithToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCurrentPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCurrentPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toggleSidePaneltbButton;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.ToolStripButton exportToRtfButton;
        private System.Windows.Forms.ToolStripButton helpButton;
        private System.Windows.Forms.ToolStripDropDownButton groupFilterMenuButton;
        private System.Windows.Forms.ToolStripMenuItem currentPageOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupSeparatorBlocksToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton groupActionsMenuButton;
        private System.Windows.Forms.ToolStripMenuItem groupCheckAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupDeleteBlocksToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label blockShelfLabel;
        private System.Windows.Forms.ListBox blockShelf;
        private System.Windows.Forms.Button insertFromBlockShelfButton;
        private System.Windows.Forms.Button removeFromBlockShelfButton;
        private System.Windows.Forms.Button closeBlockShelfViewButton;
        private System.Windows.Forms.TextBox blockShelfViewTB;
        private System.Windows.Forms.TextBox scratchPadArea;
        private System.Windows.Forms.TabControl sidePanelTabControl;
        private System.Windows.Forms.TabPage browseTab;
        private System.Windows.Forms.ListBox browseListBox;
        private System.Windows.Forms.Button refreshBrowseButton;
        private System.Windows.Forms.TabPage groupTab;
        private System.Windows.Forms.CheckedListBox groupCheckListBox;
        private System.Windows.Forms.Button groupRefreshButton;
        private System.Windows.Forms.TabPage previewTab;
        private System.Windows.Forms.RichTextBox livePreviewTextBox;
        private System.Windows.Forms.Button livePreviewRefreshButton;
        private System.Windows.Forms.TabPage optionsTab;
        private System.Windows.Forms.Label langLabel;
        private System.Windows.Forms.ComboBox langComboBox;
        private System.Windows.Forms.Label utilityPanelWidthLabel;
        private System.Windows.Forms.Label blockFontSizeLabel;
        private System.Windows.Forms.Label blockSizeMultLabel;
        private System.Windows.Forms.Label extraPagesAtStartLabel;
        private System.Windows.Forms.Label extraColumnsLabel;
        private System.Windows.Forms.Label exportSettingsLabel;
        private System.Windows.Forms.Label betweenBlocksLabel;
        private System.Windows.Forms.Label betweenColumnsLabel;
        private System.Windows.Forms.Label betweenPagesLabel;
        private System.Windows.Forms.Label unusedBlocksAreaMarkerLabel;
        private System.Windows.Forms.NumericUpDown utilityPanelWidthUpDown;
        private System.Windows.Forms.NumericUpDown blockFontSizeUpDown;
        private System.Windows.Forms.NumericUpDown blockSizeMultUpDown;
        private System.Windows.Forms.NumericUpDown extraPagesUpDown;
        private System.Windows.Forms.NumericUpDown extraColumnsUpDown;
        private System.Windows.Forms.NumericUpDown betweenBlocksUpDown;
        private System.Windows.Forms.NumericUpDown betweenColumnsUpDown;
        private System.Windows.Forms.NumericUpDown betweenPagesUpDown;
        private System.Windows.Forms.CheckBox unusedBlocksAreaMarkerCheckBox;
        private System.Windows.Forms.Button saveOptionsButton;
        private System.Windows.Forms.TabPage aboutTab;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Button checkForUpdatesButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ColorDialog pageColorDialog;
        private System.Windows.Forms.SaveFileDialog exportRtfDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
