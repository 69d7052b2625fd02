namespace GalriVia
{
    /// <summary>
    /// Line end cap (also called CapStyle, LineCapType, LineEndCap). CAP_NO_VALUE marks a mixed
    /// selection in the property dialogs.
    /// </summary>
    public enum _f1a25_
    {
        CAP_NONE, CAP_ARROW1, CAP_ARROW2, CAP_ARROW3, CAP_BLIND_PLUG0, CAP_BLIND_PLUG1, CAP_BLIND_PLUG2, CAP_NO_VALUE
    }

    /// <summary>
    /// Line style. STY_NOLINE draws nothing; STY_NO_VALUE marks a mixed selection in the property
    /// dialogs.
    /// </summary>
    public enum LineStyle
    {
        STY_STDLINE, STY_DOT, STY_DASH, STY_DASHDOT, STY_NOLINE, STY_NO_VALUE
    }

    /// <summary>Text adjustment (horizontal and vertical).</summary>
    public enum _f1a26_
    {
        ADJ_LEFT, ADJ_RIGHT, ADJ_CENTER, ADJ_TOP, ADJ_BASELINE, ADJ_BOTTOM
    }
}
