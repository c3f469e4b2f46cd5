using System.Drawing;

namespace TextBlockWriter
{
    /// <summary>
    /// A block's title, text and colours, as kept on the block shelf and in the side panel's
    /// lists. BlockObject is the block on a page that the entry stands for, if any.
    /// </summary>
    public class BlockInfoHolder
    {
        public string BlockTitle;
        public string BlockText;
        public Color BlockColor;
        public Color BlockTextForeColor;
        public Color BlockTextBackColor;
        public bool ScrollWithMe;
        public TextBlock BlockObject;

        // A ListBox shows the title.
        public override string ToString()
        {
            return BlockTitle;
        }
    }
}
