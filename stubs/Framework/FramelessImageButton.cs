// Stand-in for the maker's framework library (com.mivenia.framework.common): an image button
// drawn without a frame.
namespace com.mivenia.framework.common.ui
{
    using System.Windows.Forms;

    /// <summary>
    /// A button drawn flat, with no border.
    /// </summary>
    public class FramelessImageButton : Button
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FramelessImageButton"/> class.
        /// </summary>
        public FramelessImageButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
        }
    }
}
