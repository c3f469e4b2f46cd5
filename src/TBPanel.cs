using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TextBlockWriter
{
    /// <summary>
    /// One page: a header with the page's name and number, its tags and the column headings, over
    /// mainPanel, which holds the page's TextBlocks.
    /// </summary>
    public class TBPanel : UserControl
    {
        public static string DefaultColumnText = "Column";

        public Panel mainPanel;
        private Panel headerPanel;
        private Label pageLabel;
        private TextBox tagsTextBox;
        private string pageLabelName;
        private int pageNum;
        private List<Label> columnLabels = new List<Label>();
        private int scrolledX = 0;

        public TBPanel(string pageLabelName, int pageNum)
        {
            this.pageLabelName = pageLabelName;
            headerPanel = new Panel();
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = 46;
            pageLabel = new Label();
            pageLabel.AutoSize = true;
            pageLabel.Font = new Font(this.Font, FontStyle.Bold);
            pageLabel.Location = new Point(TextBlock.COL1OFFSETPOS, 6);
            headerPanel.Controls.Add(pageLabel);
            tagsTextBox = new TextBox();
            tagsTextBox.Location = new Point(TextBlock.COL1_SNAPLINE + TextBlock.OTHERCOL_OFFSETPOS, 3);
            tagsTextBox.Width = 300;
            headerPanel.Controls.Add(tagsTextBox);
            for (int col = 1; col <= 3 + TextBlock.ExtraColumns; col++)
            {
                // Each heading stands over its column's left edge: column 1 at its offset, every
                // later column 160 px on from the one before.
                Label columnLabel = new Label();
                columnLabel.AutoSize = true;
                columnLabel.Text = DefaultColumnText + " " + col;
                if (col == 1)
                {
                    columnLabel.Location = new Point(TextBlock.COL1OFFSETPOS, 28);
                }
                else
                {
                    columnLabel.Location = new Point(TextBlock.COL1_SNAPLINE + 160 * (col - 2) + TextBlock.OTHERCOL_OFFSETPOS, 28);
                }
                headerPanel.Controls.Add(columnLabel);
                columnLabels.Add(columnLabel);
            }
            mainPanel = new Panel();
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.AutoScroll = true;
            mainPanel.BackColor = Color.White;
            mainPanel.Paint += new PaintEventHandler(followScroll);
            this.Controls.Add(mainPanel);
            this.Controls.Add(headerPanel);
            this.PageNum = pageNum;
        }

        // The headings follow the page when it scrolls across. A scroll made by the code raises no
        // Scroll event, but every scroll, the user's or the code's, repaints the page.
        private void followScroll(object sender, PaintEventArgs e)
        {
            foreach (Label columnLabel in columnLabels)
            {
                columnLabel.Left += mainPanel.AutoScrollPosition.X - scrolledX;
            }
            scrolledX = mainPanel.AutoScrollPosition.X;
        }

        public int PageNum
        {
            get { return pageNum; }
            set
            {
                pageNum = value;
                pageLabel.Text = pageLabelName + " " + value;
            }
        }

        public string Tags
        {
            get { return tagsTextBox.Text; }
            set { tagsTextBox.Text = value; }
        }
    }
}
