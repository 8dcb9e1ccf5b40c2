namespace Ralnetra.HtmlDiff
{
    /// <summary>
    /// How the differences are shown, in the order of the items of comboBoxDiffType, whose
    /// SelectedIndex is cast to it.
    /// </summary>
    public enum DiffType
    {
        /// <summary>The page as it is.</summary>
        None,
        /// <summary>Only the text that the other side lacks.</summary>
        DiffOnly,
        /// <summary>The page with the text that the other side lacks marked.</summary>
        Enhance,
    }
}
