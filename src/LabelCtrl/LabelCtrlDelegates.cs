using System;
using GalriVia;

namespace LabelCtrl {
    /// <summary>
    /// Told true before the label browser opens and false after it closes.
    /// </summary>
    public delegate void ActivateCallBackDelegate(bool do_lock);
    /// <summary>
    /// Refreshes the host's preview of the component whose label is being edited.
    /// </summary>
    public delegate void UpdatePreviewBoxCallbackDelegate(GalriVia.FTComponent comp);
    /// <summary>
    /// Opens the properties of a component in the given circuit (the link target).
    /// </summary>
    public delegate void OpenCompPropsDelegate(GalriVia._c5f_ circ, GalriVia.FTComponent comp);
    /// <summary>
    /// Switches the view to the given circuit.
    /// </summary>
    public delegate void SetCircuitViewCallBackDelegate(GalriVia._c5f_ circ);
    /// <summary>
    /// The host's apply handler, run before the link target is opened.
    /// </summary>
    public delegate void ButtonApply_ClickDelegate(object sender, EventArgs e);

    /// <summary>
    /// The label editor of a terminal; the same control as _c10f_.
    /// </summary>
    public class TerminalLabelControl : _c10f_ {
        public OpenCompPropsDelegate openCompProps { get { return _f20b3_; } set { _f20b3_ = value; } }
        public SetCircuitViewCallBackDelegate setCircuitViewCallBack { get { return _f20b4_; } set { _f20b4_ = value; } }
        public ButtonApply_ClickDelegate buttonApplyClick { get { return _f7b_; } set { _f7b_ = value; } }
        public long objectId { get { return _f20ae_; } set { _f20ae_ = value; } }
        public long componentId { get { return _f46_; } set { _f46_ = value; } }
        public void SetTerminal(GalriVia._ca3_ con) { _f20b9_(con); }
    }
}
