using System;

namespace LineCtrls
{
    // The same line controls under the names other dialogs give them.

    /// <summary>
    /// The colour picker _c108_.
    /// </summary>
    public class ColorSel : _c108_
    {
        public ActivateCallBackDelegate defineLineColorCallback { get { return activateCallBack; } set { activateCallBack = value; } }
        public ColorCallBackDelegate colorChangedCallback { get { return colorCallBack; } set { colorCallBack = value; } }
    }

    /// <summary>
    /// The colour picker _c108_.
    /// </summary>
    public class LineCtrl : _c108_
    {
        public ColorCallBackDelegate ColorChangeCallBack { get { return colorCallBack; } set { colorCallBack = value; } }
    }

    /// <summary>
    /// The colour picker _c108_.
    /// </summary>
    public class ColorComboBox : _c108_
    {
    }

    /// <summary>
    /// The line cap picker _c109_.
    /// </summary>
    public class LineCapComboBox : _c109_
    {
    }

    /// <summary>
    /// The line style picker _c10a_.
    /// </summary>
    public class LineStyleComboBox : _c10a_
    {
    }

    /// <summary>
    /// The line width picker _c10b_.
    /// </summary>
    public class LineWidthComboBox : _c10b_
    {
        public double[] widths { get { return LineThicknessArray; } set { LineThicknessArray = value; } }
    }
}
