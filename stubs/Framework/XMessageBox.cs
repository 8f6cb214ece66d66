// Stand-in for the maker's framework library (com.mivenia.framework.common): its message box,
// shown here as a plain Windows Forms message box.
namespace com.mivenia.framework.common.ui.XMessageBox
{
    using System.Windows.Forms;

    /// <summary>
    /// Shows a text with a caption.
    /// </summary>
    public static class XMessageBox
    {
        /// <summary>
        /// Shows the text in a message box with that caption.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        /// <summary>
        /// Shows the text in a message box with that caption; the flag and the last text are the
        /// maker's display options, which a plain message box has no use for.
        /// </summary>
        public static DialogResult Show(string text, string caption, bool flag, string option)
        {
            return Show(text, caption);
        }
    }
}
