namespace zenteVex
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// The folder browser dialog extension.
    /// </summary>
    internal static class FolderBrowserDialogExtension
    {
        /// <summary>
        /// The show dialog.
        /// </summary>
        /// <param name="dialog">
        ///  The dialog.
        /// </param>
        /// <param name="scrollIntoView">
        /// The scroll Into View.
        /// </param>
        /// <returns>
        /// The <see cref="DialogResult"/>.
        /// </returns>
        public static DialogResult ShowDialog(
            this FolderBrowserDialog dialog,
            bool scrollIntoView)
        {
            // Calling without an owner behaves like passing a null owner.
            return ShowDialog(dialog, null, scrollIntoView);
        }

        /// <summary>
        /// The show dialog.
        /// </summary>
        /// <param name="dialog">
        ///  The dialog.
        /// </param>
        /// <param name="owner">
        /// The owner.
        /// </param>
        /// <param name="scrollIntoView">
        /// The scroll Into View.
        /// </param>
        /// <returns>
        /// The <see cref="DialogResult"/>.
        /// </returns>
        public static DialogResult ShowDialog(
            this FolderBrowserDialog dialog, 
            IWin32Window owner, 
            bool scrollIntoView)
        {
            // The keys are queued before the modal call blocks, so the dialog receives them once
            // it is open. If they were sent after ShowDialog, they would only arrive after the
            // dialog had closed.
            if (scrollIntoView)
            {
                // Scroll selected item into view.
                SendKeys.Send("{TAB}{TAB}{RIGHT}");
            }

            return dialog.ShowDialog(owner);
        }
    }
}
