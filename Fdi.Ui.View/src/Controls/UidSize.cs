namespace Fdi.Ui.View.Controls
{
    /// <summary>
    /// Size class of a layout child (UidWidth/UidHeight), from smallest to largest.
    /// </summary>
    public enum UidSize
    {
        XXX_SMALLL,
        XX_SMALL,
        X_SMALL,
        SMALL,
        MEDIUM,
        LARGE,
        X_LARGE,
        XX_LARGE
    }
}
