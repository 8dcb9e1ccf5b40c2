using System;

namespace Ralnetra.HtmlDiff
{
    /// <summary>
    /// The mark of a difference. The low 12 bits are the index of comboBoxEnhanceType's item and
    /// of MARK_TAG_START_ENHANCE. The bits in ModMask tell which side is marked.
    /// </summary>
    [Flags]
    public enum EnhanceStyles
    {
        Bold = 0,
        Italic = 1,
        Aqua = 2,
        Yellow = 3,
        Magenta = 4,

        /// <summary>The old side: the text is marked with del instead of ins.</summary>
        Delete = 0x1000,
        ModMask = 0xF000,
    }
}
