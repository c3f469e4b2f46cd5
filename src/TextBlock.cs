/*
 * Implements a note block control that lives on a scrolling Panel parent, with a tag line
 * (textBox1, copied into the header label1) and a multiline body. Dragging by the header, label or
 * bottom strip moves the block; on release it snaps into fixed-width columns, and the blocks in
 * the target and source columns are restacked top to bottom with 10-pixel gaps. Static fields hold
 * settings shared by every instance, plus a registry that the constructor adds to and Dispose
 * removes from. BlockChanged reports edits with a message string as sender, TransferRequested
 * carries a page number, and BlockSelected fires when a drag ends. Each position is kept both in
 * control coordinates and as "virtual" coordinates with the parent's AutoScrollPosition taken out.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

#endregion

namespace TextBlockWriter {
	public partial class TextBlock : UserControl, IComparable {

		/// <summary>
		/// Default block size in pixels; the designer also sizes the control and the body text box
		/// from these.
		/// </summary>
		public const int BLOCK_HEIGHT = 134;
		public const int BLOCK_WIDTH = 145;

		/// <summary>
		/// With no scroll: column 1 is Left &lt; 155, column 2 is 155 to 314, column 3 is 310 to
		/// 474 (COL2_SNAPLINE - 5). Every check adds AutoScrollPosition.X.
		/// </summary>
		public const int COL1_SNAPLINE = BLOCK_WIDTH + 10;
		public const int COL2_SNAPLINE = COL1_SNAPLINE + 160;
		public const int COL3_SNAPLINE = COL2_SNAPLINE + 160;

		/// <summary>
		/// Left a snapped block receives: 4 in column 1, otherwise the column's left boundary plus
		/// 9 (164, 324, 484, ...).
		/// </summary>
		public const int COL1OFFSETPOS = 4;
		public const int OTHERCOL_OFFSETPOS = 9;

		// used for scaling the size of the block when clicked
		public static int BlockSize_Multiple = 0;
		/// <summary>
		/// Point size applied by the constructor to new blocks; 0 keeps the designer fonts.
		/// </summary>
		public static int BlockTextFontSize  = 0;
		/// <summary>
		/// Number of pages offered under "Move To Page..."; SetToolStripMenuPageCount keeps it
		/// current.
		/// </summary>
		public static int BlockPage_Count    = 0;
		/// <summary>
		/// Columns beyond the third, each 160 pixels wide, that SnapToColumns and GetColumnNum
		/// recognise.
		/// </summary>
		public static int ExtraColumns = 0;
		
		/// <summary>
		/// Every constructed block that Dispose has not yet removed; the first constructor creates
		/// it.
		/// </summary>
		public static ArrayList All_Blocks = null;
		
		// used for scrolling with "ScrollControlIntoView" function
		public bool ScrollWithMe;
		
		/// <summary>
		/// Cursor-to-corner distance captured on mouse down so the block keeps its grip point;
		/// dragme gates MouseMove.
		/// </summary>
		private int xoffset;
		private int yoffset;
		private bool dragme;

		/// <summary>
		/// Balloon tip that previews the body text while the block is collapsed to header height.
		/// </summary>
		private ToolTip tip;
		
		// use these as though it is the full main screen
		// (use absolute position to keep them in view if 
		// the main screen is scrolled)
		private int virtualTop;
		private int virtualLeft;
		
		/// <summary>
		/// A separator block is 37 pixels tall, has no context menu or size toggle, and ignores the
		/// color setters.
		/// </summary>
		private bool isSepBlock;

		/// <summary>
		/// Position and column at drag start; after the drop, the blocks still at startxpos are
		/// restacked to close the gap.
		/// </summary>
		private int startypos;
		private int startxpos;
		private int oldcolnum;

       
		#region Custom Events
        public delegate void BlockStateChangedDelegate (object sender, EventArgs e);	
        public event BlockStateChangedDelegate BlockChanged;	
        
		public delegate void TransferRequestedDelegate (object sender, int page);	
        public event TransferRequestedDelegate TransferRequested;	
        
        public delegate void BlockSelectedDelegate(object sender, EventArgs e);
        public event BlockSelectedDelegate BlockSelected;
		
		/// <summary>
		/// The message string is passed as sender, so handlers receive a description of the change
		/// rather than the block.
		/// </summary>
		protected void OnBlockChanged(string message)	{
			if(BlockChanged != null) {
				BlockChanged(message, new EventArgs());
			}
		}	
		
		/// <summary>
		/// Page 0 is what the block shelf handlers request.
		/// </summary>
		protected void RequestTransfer(int pagenum) {
			if(TransferRequested != null) {
				TransferRequested(this, pagenum);
			}
		}
		
		protected void SelectThisBlock() {
			if(BlockSelected != null) {
				BlockSelected(this, new EventArgs());
			}
		}
		#endregion        
		
		#region Properties
		
        public int VirtualTop {
            get { return virtualTop; }
            set { virtualTop = value; }
        }
        public int VirtualLeft {
            get { return virtualLeft; }
            set { virtualLeft = value; }
        }
        /// <summary>
        /// Fill colour that clicks, drags and the size toggle restore to both text boxes.
        /// </summary>
        private Color defaultTextBackColor;
		public Color DefaultTextBackColor {
			get { return defaultTextBackColor; }
			set { 
				if(!isSepBlock) {
					defaultTextBackColor = value; 
					this.SetCurrentTextBackColor(defaultTextBackColor);	
					OnBlockChanged("BackColor Changed"); }
			}
		}
		
		/// <summary>
		/// Reads the tag box colour but writes both boxes, so the two stay equal.
		/// </summary>
		public Color TextForeColor {
			get { return this.textBox1.ForeColor; }
			set { if(!isSepBlock) {
					
					this.textBox1.ForeColor = value;
					this.blockTextBox.ForeColor = value;
					OnBlockChanged("ForeColor Changed"); }
			}
		}
		
		/// <summary>
		/// Changes only the two text boxes, not the control's BackColor, and raises no
		/// BlockChanged.
		/// </summary>
		public void SetCurrentTextBackColor(Color color) {
			this.blockTextBox.BackColor = color;
			this.textBox1.BackColor = color;
		}
		#endregion
	
		#region Constructor / Destructor

		public TextBlock()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			dragme = false;
			tip = new ToolTip();
			// 750000 ms keeps a tip up for minutes while the pointer stays.
			tip.AutoPopDelay = 750000;
			tip.ShowAlways = true;
			tip.IsBalloon = true;
			this.Width = TextBlock.BLOCK_WIDTH;
			this.Height = TextBlock.BLOCK_HEIGHT;
			this.isSepBlock = false;
			this.ScrollWithMe = false;
			
			this.defaultTextBackColor = Color.White;
			this.SetCurrentTextBackColor(this.defaultTextBackColor);	
			// Builds the page submenu from the shared count so a new block matches existing ones.
			this.SetToolStripMenuPageCount(TextBlock.BlockPage_Count);			
		
			
			// Body gets BlockTextFontSize and the tag box is capped at 11 points: 14 gives body 14
			// and tags 11; 9 gives both 9.
			if(BlockTextFontSize != 0) {
				Font designerFont = textBox1.Font;
				Font blockFont = new Font(designerFont.FontFamily, BlockTextFontSize);
				blockTextBox.Font = blockFont;
				if(BlockTextFontSize > 11) {
					this.textBox1.Font = new Font(designerFont.FontFamily, 11);
				} else {
					this.textBox1.Font = blockFont;
				}
			}
			
			if(All_Blocks == null) {
				All_Blocks = new ArrayList();
			}
			// Registers the block; Dispose below takes it out again.
			All_Blocks.Add(this);
		}
		
        /// <summary>
        /// Hides rather than overrides the base Dispose, so the block leaves All_Blocks only when
        /// Dispose is called through a TextBlock reference, as button1_Click does.
        /// </summary>
        public new void Dispose() {
        	All_Blocks.Remove(this);
        	base.Dispose();
        }
        
//---------------------------------------------------------------------------------
        
        public void SetToolStripMenuPageCount(int num) {
        	
        	// Rebuilds items "1".."num"; num of 0 or less leaves the submenu empty.
        	this.moveToToolStripMenuItem.DropDownItems.Clear();
        	for(int i=1;i<=num;i++) {
        		ToolStripMenuItem t = new ToolStripMenuItem();
        		t.Text = i.ToString();
        		t.Click += requestTransferButtonClick;
        		this.moveToToolStripMenuItem.DropDownItems.Add(t);
        	}
        	
        	// Updates the shared count so blocks created later get the same submenu.
        	TextBlock.BlockPage_Count = num;
        }

		#endregion
		
		#region Block Contents
		public string BlockText {
			get { return this.blockTextBox.Text;}
			set { this.blockTextBox.Text = value; }
		}
		
		/// <summary>
		/// Tags live in textBox1, whose TextChanged copies them into the header label.
		/// </summary>
		public string BlockTags {
			get { return this.textBox1.Text; }
			set { this.textBox1.Text = value; }
		}
		
		/// <summary>
		/// Setting true leaves only the header and tag box visible, since the body starts at y =
		/// 37; setting false restores nothing.
		/// </summary>
		public bool IsSepBlock {
			get { return this.isSepBlock; } 
			set { this.isSepBlock = value;
				if(this.isSepBlock) {
					this.Height = 37;
					this.ContextMenuStrip = null;
					this.blockSizeToggleButton.Hide();
				}
			}
		}
		#endregion

		#region Input Handlers

		/// <summary>
		/// Also handles label1 and panel2. Offsets are in screen pixels, e.g. cursor X 300 with
		/// Left 250 gives xoffset 50, so a move to 320 puts Left at 270.
		/// </summary>
		void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			// ensure everything else is behind this while being dragged
			this.BringToFront();
			// as long as we're dragging, let the back color be what it is, even if we click somewhere else!
			SetCurrentTextBackColor(defaultTextBackColor);
			
			xoffset = Cursor.Position.X - this.Left;
			yoffset = Cursor.Position.Y - this.Top;
			
			startypos = this.Top;
			startxpos = this.Left;
			oldcolnum = this.GetColumnNum();
			
			dragme = true;
		}

		/// <summary>
		/// Also runs on MouseUp of label1, panel2 and the size toggle button.
		/// </summary>
		void panel1_MouseUp(object sender, MouseEventArgs e)
		{
			dragme = false;
			
			SnapToColumns();
			
			// make sure you can't put block above parent boarders
			Panel p = (Panel)this.Parent;
			// AutoScrollPosition.Y is zero or negative, so this catches a block dropped above the
			// visible top and puts it 10 pixels below it.
			if(this.Top < p.AutoScrollPosition.Y) {
				this.Top = 10 + p.AutoScrollPosition.Y;
			}
		
			// sort all blocks so we can scan from top
			// down easily.
			List<TextBlock> list = new List<TextBlock>();
			// Column membership is an exact Left match, which holds because snapping gives every
			// block in a column the same Left.
			List<TextBlock> oldcolum_list = new List<TextBlock>();
			foreach(Control c in p.Controls) {
				if(c is TextBlock) {
					TextBlock t = (TextBlock)c;
					if(t.Left == this.Left) {
						list.Add(t);
					} else if(t.Left == this.startxpos) {
						oldcolum_list.Add(t);
					}
				}
			}
			
			// Sorting uses CompareTo, i.e. by Top.
			list.Sort();
	
			// if in column, rearrange blocks vertically according to pos
			if(GetColumnNum() != 0) {
			
				// slide my position up until i hit another block and 
				// then put me somewhere near in the list
				autoFlowBlocksInColumn(list);
				
				// move all blocks up to eliminate holes
				SnapToVertical(list);
				
			}
			
			// if i moved from a column snap downward to eliminate holes
			if(oldcolnum != 0) {
				// Moving within the same column leaves this list empty, because matches go to the
				// first list.
				SnapToVertical(oldcolum_list);
			}
			
			
			// Raised after snapping and restacking are done.
			SelectThisBlock();
			
		}
		
		/// <summary>
		/// Compares the snapped VirtualTop with each other block. For a 134-tall block at
		/// VirtualTop 100, a drop at 150 is in its upper half (≤ 167), so this block takes its Top
		/// and pushes it below. A drop at 180 puts this block 3 pixels under it. SnapToVertical
		/// then re-sorts and fixes exact spacing, so only the resulting order matters.
		/// </summary>
		private void autoFlowBlocksInColumn(List<TextBlock> colList) {

			foreach(TextBlock t in colList) {
				if(!t.Equals(this)) {
					if(VirtualTop >= t.VirtualTop && 
				   		VirtualTop <= (t.VirtualTop + (int)(t.Height*0.5))) {
						this.Top = t.Top;
						t.Top = this.Top + this.Height + 1;
					} else if(VirtualTop > (t.VirtualTop + (int)(t.Height*0.5)) && 
				   		VirtualTop <= t.VirtualTop + t.Height) {
						this.Top = t.Top + t.Height + 3;
					}
					
				}
	
			}
			
		}

		/// <summary>
		/// Checks run in order and a later match overrides an earlier one. With no scroll, Left 100
		/// becomes 4 and Left 200 becomes 164. Anything left of 155, even negative, goes to column
		/// 1.
		/// </summary>
		public void SnapToColumns()
		{
			
			Panel p = (Panel)this.Parent;
			
			// first check column
			if(this.Left < TextBlock.COL1_SNAPLINE + p.AutoScrollPosition.X) {
				this.Left = TextBlock.COL1OFFSETPOS + p.AutoScrollPosition.X;
			}
			
			if (this.Left < TextBlock.COL2_SNAPLINE + p.AutoScrollPosition.X) {
				if(this.Left >= TextBlock.COL1_SNAPLINE + p.AutoScrollPosition.X) {
					this.Left = TextBlock.COL1_SNAPLINE + TextBlock.OTHERCOL_OFFSETPOS + p.AutoScrollPosition.X;
				}
			}
			
			if (this.Left < TextBlock.COL3_SNAPLINE + p.AutoScrollPosition.X) {
				if(this.Left >= (TextBlock.COL2_SNAPLINE - 5) + p.AutoScrollPosition.X) {
					this.Left = TextBlock.COL2_SNAPLINE + TextBlock.OTHERCOL_OFFSETPOS + p.AutoScrollPosition.X;
				}
			}
			
			
			// now check extra columns
			
			int gap = (TextBlock.BLOCK_WIDTH + 15);
			
			int right_colside  = COL3_SNAPLINE + gap;
			int left_colside   = COL2_SNAPLINE + gap;	
			
			// Extra column i spans [475 + 160i, 635 + 160i) with no scroll, e.g. the first snaps
			// to 484. A Left beyond the last column keeps its value.
			for(int i=0;i < TextBlock.ExtraColumns;i++) {
			
				if(this.Left < right_colside + p.AutoScrollPosition.X) {
					if(this.Left >= left_colside + p.AutoScrollPosition.X) {
						this.Left = left_colside + TextBlock.OTHERCOL_OFFSETPOS + p.AutoScrollPosition.X;
					}
				}
				
				right_colside += gap;
				left_colside  += gap;
			}
			
			
			// update virtual pos
			VirtualLeft = this.Left - p.AutoScrollPosition.X; 
			// AutoScrollPosition is negative when scrolled, so virtual values are content
			// coordinates: Top 50 scrolled down 200 gives VirtualTop 250.
			VirtualTop  = this.Top  - p.AutoScrollPosition.Y;
			
			this.OnBlockChanged("Snapped To Columns");
			this.Focus();
		}
		
		/// <summary>
		/// Restacks any list from content y = 10, each block 10 pixels below the previous one's
		/// bottom. Heights 134, 15 and 134 give tops 10, 154 and 179, and every VirtualTop is
		/// refreshed.
		/// </summary>
		public void SnapToVertical(List<TextBlock> list) {
			
			list.Sort();
			
			Panel p = (Panel)this.Parent;
			
			for(int i=0;i<list.Count;i++) {
				if(i==0) {
					list[i].Top = 10 + p.AutoScrollPosition.Y;
				}
				
				if(i!=0) {
					list[i].Top = list[i-1].Top + list[i-1].Height + 10;
				}
				list[i].VirtualTop = list[i].Top - p.AutoScrollPosition.Y;
			}
			
		}

		// returns the column number (if this block is in one)
		// 0 - not in a column
		// 1,2,3, etc - in a single column
		public int GetColumnNum() {
			
			// Uses the same bounds as SnapToColumns, with later matches winning. With no scroll,
			// Left 164 gives 2 and 324 gives 3. Left 484 gives 4 only if ExtraColumns ≥ 1,
			// otherwise 0.
			Panel p = (Panel)this.Parent;
			int rval = 0;
			
			// first check column
			if(this.Left < TextBlock.COL1_SNAPLINE + p.AutoScrollPosition.X) {
				rval = 1;
			}
			
			if (this.Left < TextBlock.COL2_SNAPLINE + p.AutoScrollPosition.X) {
				if(this.Left >= TextBlock.COL1_SNAPLINE + p.AutoScrollPosition.X) {
					rval = 2;
				}
			}
			
			if (this.Left < TextBlock.COL3_SNAPLINE + p.AutoScrollPosition.X) {
				if(this.Left >= (TextBlock.COL2_SNAPLINE - 5) + p.AutoScrollPosition.X) {
					rval = 3;
				}
			}
			
			
			// now check extra columns
			
			int gap = (TextBlock.BLOCK_WIDTH + 15);
			
			int right_colside  = COL3_SNAPLINE + gap;
			int left_colside   = COL2_SNAPLINE + gap;	
			
			// Extra columns are numbered 4 through ExtraColumns + 3.
			for(int i=4;i <= TextBlock.ExtraColumns+3;i++) {
			
				if(this.Left < right_colside + p.AutoScrollPosition.X) {
					if(this.Left >= left_colside + p.AutoScrollPosition.X) {
						rval = i;
					}
				}
				
				right_colside += gap;
				left_colside  += gap;
			}
			
			return rval;
		}

		void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			if ( dragme ) {
					this.Left = Cursor.Position.X - xoffset;
					this.Top  = Cursor.Position.Y - yoffset;
					OnBlockChanged("Moved");
					// Scrolls the parent so the block being dragged stays in view.
					if(ScrollWithMe) {	
						Panel p = (Panel) this.Parent;
						p.ScrollControlIntoView(this);
					}
			}
			
		}

		// used to make this block tall
		public void panel1_DoubleClick(object sender, EventArgs e)
		{
			// A height equal to the header's (15) means collapsed. Shift alone with double-click
			// toggles between the enlarged size and the default; a plain double-click collapses
			// the block. A collapsed block always returns to the default size.
			if(!isSepBlock) {
			
				Keys k = Control.ModifierKeys;
				
				// this condition toggles between
				// the tall or short state if not already
				// tall (if tall you can go back by double
				// clicking)
				if(this.Height != panel1.Height) {
					if(k == Keys.Shift) {
						if(this.Height != TextBlock.BLOCK_HEIGHT * TextBlock.BlockSize_Multiple) {
							this.Height = TextBlock.BLOCK_HEIGHT * TextBlock.BlockSize_Multiple;
							this.Width  = TextBlock.BLOCK_WIDTH  * TextBlock.BlockSize_Multiple;
						} else {
							this.Height = TextBlock.BLOCK_HEIGHT;
							this.Width  = TextBlock.BLOCK_WIDTH;
						}
					} else {
						this.Height = panel1.Height;
						this.Width  = TextBlock.BLOCK_WIDTH;
					}
					
				} else {
					this.Height = TextBlock.BLOCK_HEIGHT;
					this.Width  = TextBlock.BLOCK_WIDTH;
				}
				OnBlockChanged("Size Changed");
			}
		}
		
		void blockSizeToggleButton_Click(object sender, EventArgs e)
		{
			// With BlockSize_Multiple 2 the block becomes 290 by 268; clicking again restores 145
			// by 134.
			if(this.Height != TextBlock.BLOCK_HEIGHT * TextBlock.BlockSize_Multiple) {
				this.Height = TextBlock.BLOCK_HEIGHT * TextBlock.BlockSize_Multiple;
				this.Width  = TextBlock.BLOCK_WIDTH  * TextBlock.BlockSize_Multiple;
			} else {
				this.Height = TextBlock.BLOCK_HEIGHT;
				this.Width  = TextBlock.BLOCK_WIDTH;
			}
			
			this.BringToFront();
			SetCurrentTextBackColor(defaultTextBackColor);
		}
		
		void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Keeps the header caption equal to the tags.
			this.label1.Text = this.textBox1.Text;
			OnBlockChanged("Tags Changed");
		}

		void panel1_Click(object sender, EventArgs e)
		{
			// Shared Click handler for the header, label and both text boxes.
			this.SetCurrentTextBackColor(defaultTextBackColor);
		}

		void button1_Click(object sender, EventArgs e)
		{
			DialogResult result = 
				MessageBox.Show("Are you sure you want to delete this block?", 
				                "Confirm Delete", 
				                MessageBoxButtons.YesNo);
			
			// The block is hidden and disposed, which removes it from All_Blocks, before
			// BlockChanged fires.
			if(result == DialogResult.Yes) {
				
				this.Hide();
				this.Dispose();
				OnBlockChanged("Block Deleted");
			}
		}
		#endregion
		
		#region IComparable implementation
		/// <summary>
		/// Orders blocks by Top so List.Sort stacks them top to bottom. A null or non-TextBlock
		/// argument fails inside the try and is rethrown as InvalidCastException.
		/// </summary>
		public int CompareTo(object obj) {
			TextBlock other;
			int rval;
			try {
				other = (TextBlock)obj;
				
				rval = this.Top.CompareTo(other.Top);
			} catch(Exception) {
				throw new System.InvalidCastException("OBJECT IS NOT A TEXTBLOCK!");
			}
			
			return rval;
		}
		#endregion
		
        void blockTextBox_TextChanged(object sender, EventArgs e)
        {
        	OnBlockChanged("Block Contents Changed");
        }
        
        void TextBlock_VisibleChanged(object sender, EventArgs e)
        {
        }
        
        void TextBlock_SizeChanged(object sender, EventArgs e)
        {
        }
        
        void requestTransferButtonClick(object sender, EventArgs e) 
        {
         	// The page number is the item text set by SetToolStripMenuPageCount.
         	if(sender is ToolStripMenuItem) {
         		ToolStripMenuItem s = (ToolStripMenuItem)sender;
         		RequestTransfer(Int32.Parse(s.Text));
         	}
        }
        
        void ShowTextBlockColorDialog(object sender, EventArgs e)
		{
			if(this.tbColorDialog.ShowDialog() == DialogResult.OK) {
				// Assigning BackColor fires TextBlock_BackColorChanged, which recolours the header
				// text.
				this.BackColor = this.tbColorDialog.Color;
			}
		}
        
        void TextBlock_BackColorChanged(object sender, EventArgs e)
		{
			// Only an exactly white background gets black header text; any other colour gets
			// white.
			if(this.BackColor == Color.White) {
				label1.ForeColor = Color.Black;
			} else {
				label1.ForeColor = Color.White;
			}
		}
		
		/// <summary>
		/// Text no longer than width is returned unchanged. Otherwise words split on single spaces
		/// are appended, each with a leading space. When the line has passed width, one more word
		/// is added and the line ends with "\n", so a line can run past width.
		/// </summary>
		private string wrapText(string txt, int width) {
			string output  = "";
			string curLine = "";
			
			if(txt.Length > width) {
				
				string[] words = txt.Split(' ');
				
				for(int i=0;i < words.Length;i++) {
					
					if(curLine.Length <= width) {
						
						curLine = curLine + " " + words[i];
					} else {
						
						curLine = curLine + " " + words[i];
						output  = output  + curLine + "\n";
						curLine = "";
					}
					
				}
				
			} else {
				output = txt;
			}
			
			if(curLine != "") {
				output += curLine;
			}
			
			return output;
		}
		
		void panel1_MouseEnter(object sender, EventArgs e)
		{
			// Only a collapsed block shows the body preview, wrapped at 40 characters.
			if(this.Height == panel1.Height) {
				tip.SetToolTip(panel1, this.wrapText(this.blockTextBox.Text, 40));
				tip.SetToolTip(label1, this.wrapText(this.blockTextBox.Text, 40));
			}
		}

		void panel1_MouseLeave(object sender, EventArgs e)
		{
			// Clears tips from every control this ToolTip manages.
			tip.RemoveAll();
		}
		
		void blockShelfButton_Click(object sender, EventArgs e)
		{
			RequestTransfer(0);
		}

		// ensure everything else is behind this while being dragged
		// this function is needed for the textbox controls so that they
		// can also bring up the box when clicked on 
		void textBox1_MouseDown(object sender, MouseEventArgs e)
		{
			this.BringToFront();
		}

		void blockTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			this.BringToFront();
		}

		void transferButtonsPanel_MouseDown(object sender, MouseEventArgs e)
		{
			this.BringToFront();
		}

		/// <summary>
		/// Page 0 is the block shelf.
		/// </summary>
		void moveToBlockShelfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RequestTransfer(0);
		}

		void blockTextColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(this.tbColorDialog2.ShowDialog() == DialogResult.OK) {
				// Goes through TextForeColor, so separator blocks ignore it and BlockChanged
				// fires.
				TextForeColor = this.tbColorDialog2.Color;
			}
		}

		void blockTextBackColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(this.tbColorDialog2.ShowDialog() == DialogResult.OK) {
				// Goes through DefaultTextBackColor, so the colour survives later clicks and
				// drags.
				DefaultTextBackColor = this.tbColorDialog2.Color;
			}
		}

		void panel1_MouseClick(object sender, MouseEventArgs e)
		{
		}
	}

}
