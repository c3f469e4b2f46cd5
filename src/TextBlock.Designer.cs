#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TextBlockWriter
{
    partial class TextBlock
    {
        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBlock));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.blockSizeToggleButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.blockTextBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbColorDialog = new System.Windows.Forms.ColorDialog();
            this.blockContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToBlockShelfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockTextColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockTextBackColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbColorDialog2 = new System.Windows.Forms.ColorDialog();
            this.panel1.SuspendLayout();
            this.blockContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(-1, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(146, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "new block";
            this.textBox1.Click += new System.EventHandler(this.panel1_Click);
            this.textBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDown);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.blockSizeToggleButton);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(146, 15);
            this.panel1.TabIndex = 3;
            this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // blockSizeToggleButton
            // 
            this.blockSizeToggleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.blockSizeToggleButton.BackColor = System.Drawing.Color.LightBlue;
            this.blockSizeToggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.blockSizeToggleButton.Location = new System.Drawing.Point(121, 2);
            this.blockSizeToggleButton.Name = "blockSizeToggleButton";
            this.blockSizeToggleButton.Size = new System.Drawing.Size(11, 11);
            this.blockSizeToggleButton.TabIndex = 2;
            this.blockSizeToggleButton.TabStop = false;
            this.blockSizeToggleButton.UseVisualStyleBackColor = false;
            this.blockSizeToggleButton.Click += new System.EventHandler(this.blockSizeToggleButton_Click);
            this.blockSizeToggleButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(133, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(11, 11);
            this.button1.TabIndex = 1;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "new block";
            this.label1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            this.label1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.label1.Click += new System.EventHandler(this.panel1_Click);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.label1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // blockTextBox
            // 
            this.blockTextBox.AcceptsReturn = true;
            this.blockTextBox.AcceptsTab = true;
            this.blockTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.blockTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockTextBox.Location = new System.Drawing.Point(-1, 37);
            this.blockTextBox.Multiline = true;
            this.blockTextBox.Name = "blockTextBox";
            this.blockTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.blockTextBox.Size = new System.Drawing.Size(TextBlock.BLOCK_WIDTH, 89);
            this.blockTextBox.TabIndex = 2;
            this.blockTextBox.Click += new System.EventHandler(this.panel1_Click);
            this.blockTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.blockTextBox_MouseDown);
            this.blockTextBox.TextChanged += new System.EventHandler(this.blockTextBox_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Location = new System.Drawing.Point(-2, 126);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(147, 10);
            this.panel2.TabIndex = 5;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // tbColorDialog
            // 
            this.tbColorDialog.AllowFullOpen = false;
            this.tbColorDialog.Color = System.Drawing.Color.MidnightBlue;
            this.tbColorDialog.SolidColorOnly = true;
            // 
            // blockContextMenu
            // 
            this.blockContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToToolStripMenuItem,
            this.moveToBlockShelfToolStripMenuItem,
            this.colorToolStripMenuItem,
            this.blockTextColorToolStripMenuItem,
            this.blockTextBackColorToolStripMenuItem});
            this.blockContextMenu.Name = "blockContextMenu";
            this.blockContextMenu.Size = new System.Drawing.Size(190, 114);
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.moveToToolStripMenuItem.Text = "Move To Page...";
            // 
            // moveToBlockShelfToolStripMenuItem
            // 
            this.moveToBlockShelfToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moveToBlockShelfToolStripMenuItem.Image")));
            this.moveToBlockShelfToolStripMenuItem.Name = "moveToBlockShelfToolStripMenuItem";
            this.moveToBlockShelfToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.moveToBlockShelfToolStripMenuItem.Text = "Move To Block Shelf";
            this.moveToBlockShelfToolStripMenuItem.Click += new System.EventHandler(this.moveToBlockShelfToolStripMenuItem_Click);
            // 
            // colorToolStripMenuItem
            // 
            this.colorToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("colorToolStripMenuItem.Image")));
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorToolStripMenuItem.Text = "Block Color...";
            this.colorToolStripMenuItem.Click += new System.EventHandler(this.ShowTextBlockColorDialog);
            // 
            // blockTextColorToolStripMenuItem
            // 
            this.blockTextColorToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("blockTextColorToolStripMenuItem.Image")));
            this.blockTextColorToolStripMenuItem.Name = "blockTextColorToolStripMenuItem";
            this.blockTextColorToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.blockTextColorToolStripMenuItem.Text = "Block Text Color...";
            this.blockTextColorToolStripMenuItem.Click += new System.EventHandler(this.blockTextColorToolStripMenuItem_Click);
            // 
            // blockTextBackColorToolStripMenuItem
            // 
            this.blockTextBackColorToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("blockTextBackColorToolStripMenuItem.Image")));
            this.blockTextBackColorToolStripMenuItem.Name = "blockTextBackColorToolStripMenuItem";
            this.blockTextBackColorToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.blockTextBackColorToolStripMenuItem.Text = "Block Text Fill Color...";
            this.blockTextBackColorToolStripMenuItem.Click += new System.EventHandler(this.blockTextBackColorToolStripMenuItem_Click);
            // 
            // tbColorDialog2
            // 
            this.tbColorDialog2.AnyColor = true;
            this.tbColorDialog2.FullOpen = true;
            // 
            // TextBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Navy;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.blockContextMenu;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.blockTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "TextBlock";
            this.Size = new System.Drawing.Size(TextBlock.BLOCK_WIDTH, TextBlock.BLOCK_HEIGHT);
            this.VisibleChanged += new System.EventHandler(this.TextBlock_VisibleChanged);
            this.Click += new System.EventHandler(this.panel1_Click);
            this.BackColorChanged += new System.EventHandler(this.TextBlock_BackColorChanged);
            this.SizeChanged += new System.EventHandler(this.TextBlock_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.blockContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        #region Instance members

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ColorDialog tbColorDialog;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ContextMenuStrip blockContextMenu;
        private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToBlockShelfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorToolStripMenuItem;
        private System.Windows.Forms.Button blockSizeToggleButton;
        public System.Windows.Forms.TextBox blockTextBox;
        private System.Windows.Forms.ColorDialog tbColorDialog2;
        private System.Windows.Forms.ToolStripMenuItem blockTextColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blockTextBackColorToolStripMenuItem;

        #endregion

    }
}
