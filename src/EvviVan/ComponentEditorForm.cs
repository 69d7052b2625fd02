/*
 * Builds live previews of the component being edited and keeps the valve editing controls in step
 * with that component's layers. Each preview path works on a clone of the component, applies the
 * current control values to the clone and draws it into cPlotter. The two valve structure methods
 * read layer names of the component to fill symbol pickers, checkboxes and the handle position
 * slider; the rebuild methods pass those control values back into the component's rebuild
 * routines. While a structure method fills controls, lock_valve_preview makes the rebuild methods
 * return at once. Unit helpers convert between text in a chosen unit and values through
 * UnitConverter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
    public partial class ComponentEditorForm : Form
    {


        // Zeichnet eine Komponente
        void OnPlot(FTComponent c)
        {
            // g comes from cPlotter and is handed to preview_comp.Image at the end; the using
            // block disposes it on every exit, including the early returns of the flow path
            // branch.
            using (Graphics g = cPlotter.CreateGraphics())
            {
                // The outer catch swallows any failure, so a preview that cannot be built leaves
                // the previous image in cPlotter and the caller sees no error.
                try
                {
                    // Every edit below goes to preview_comp, the value Clone returns, and not to
                    // c; c is only read again when connector labels are previewed.
                    FTComponent preview_comp = c.Clone(true, true, true);
                    if (preview_comp.Graphics.label != null)
                    {


                        // Font quick adoption
                        Font font = font_selector.Font;
                        // Font style, name and size are taken over from font_selector as a whole;
                        // the label height gets font.Size, converted to float.
                        preview_comp.Graphics.label.font_attributes = font.Style;
                        preview_comp.Graphics.label.font_name = font.Name;
                        preview_comp.Graphics.label.height = (float)font.Size;
                        preview_comp.Graphics.label.color = color_selector.Color;

                        // The current alignment is the start value, so if no radio button of the
                        // group is checked the label keeps its alignment; the tests run in order,
                        // so a later checked button would win over an earlier one.
                        FTComponent.Drawing2.TextHAlign position_x = preview_comp.Graphics.label.pos_x;
                        if (rbPosLeft.Checked) position_x = FTComponent.Drawing2.TextHAlign.Left;
                        if (rbPosCenter.Checked) position_x = FTComponent.Drawing2.TextHAlign.Center;
                        if (rbPosRight.Checked) position_x = FTComponent.Drawing2.TextHAlign.Right;

                        // Same scheme for the vertical alignment: Top, Center and Bottom overwrite
                        // the current value only when their button is checked.
                        FTComponent.Drawing2.TextVAlign position_y = preview_comp.Graphics.label.pos_y;
                        if (rbPosTop.Checked) position_y = FTComponent.Drawing2.TextVAlign.Top;
                        if (rbPosCenterY.Checked) position_y = FTComponent.Drawing2.TextVAlign.Center;
                        if (rbPosBottom.Checked) position_y = FTComponent.Drawing2.TextVAlign.Bottom;

                        preview_comp.Graphics.label.pos_x = position_x;
                        preview_comp.Graphics.label.pos_y = position_y;

                        preview_comp.Graphics.label.bold = cbBold.Checked;
                        // Three text modes map to two flags: rbText checked gives parameter false
                        // and dynamic false; rbDynText gives both true; any other mode gives
                        // parameter true and dynamic false.
                        preview_comp.Graphics.label.parameter = !rbText.Checked;
                        preview_comp.Graphics.label.dynamic = rbDynText.Checked;


                        if (rbDynText.Checked)
                        {
                            // The text box lines are joined with newline, each tab is turned into
                            // one space and the result split again, so the source gets one entry
                            // per line; for example lines "A\tB" and "C" become {"A B", "C"}.
                            preview_comp.Graphics.label.source = string.Join("\n", tbDynText.Lines).Replace("\t", " ").Split(new char[] { '\n' });

                            // After resolving, lookup_ids of the label is read below to decide
                            // whether the dynamic text edit button may be used.
                            GalriVia.Circuit.ResolveLabelCallBacks(preview_comp, circ, doc.Project, doc.Host);

                            // The null and length checks come first so that indexing lookup_ids[0]
                            // can not fail; only a positive first id enables the button, so an id
                            // of 0 or below disables it.
                            if ((preview_comp.Graphics.label.lookup_ids != null) && (preview_comp.Graphics.label.lookup_ids.Length > 0) && (preview_comp.Graphics.label.lookup_ids[0] > 0))
                                btDynTextEdit.Enabled = true;
                            else
                                btDynTextEdit.Enabled = false;
                        }
                        else
                        {
                            GalriVia.Circuit.ComponentList<GalriVia.FTComponent> arr = new GalriVia.Circuit.ComponentList<FTComponent>(1, circ.BasicUnit);
                            arr.Add(preview_comp);
                            // Static text uses the same line normalisation as the dynamic case but
                            // goes into lines, and vparam is set to null.
                            preview_comp.Graphics.label.lines = string.Join("\n", tbDynText.Lines).Replace("\t", " ").Split(new char[] { '\n' });
                            preview_comp.Graphics.label.vparam = null;
                        }
                    }

                    // v is shared by the three numeric fields below; each field is parsed and
                    // assigned separately.
                    double v;

                    // Each field has its own try, so text that does not parse leaves only that
                    // property at its cloned value while the other fields are still applied; empty
                    // text is skipped the same way.
                    try
                    {
                        if (txPosX.Text.Length > 0)
                        {
                            // Every comma is turned into a dot before parsing with invNum, so
                            // "12,5" and "12.5" reach the parser as the same text.
                            v = double.Parse(txPosX.Text.Replace(',', '.'), invNum);
                            preview_comp.Graphics.x = v;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (txPosY.Text.Length > 0)
                        {
                            // Y position follows the same rules as X: empty keeps the cloned
                            // value, a parse failure is swallowed.
                            v = double.Parse(txPosY.Text.Replace(',', '.'), invNum);
                            preview_comp.Graphics.y = v;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (txRotation.Text.Length > 0)
                        {
                            // Rotation is parsed like the position fields and written unchanged
                            // into Graphics.rotation.
                            v = double.Parse(txRotation.Text.Replace(',', '.'), invNum);
                            preview_comp.Graphics.rotation = v;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {

                        // When the background colour control is visible and the first layer has
                        // type 1, the colours go into the first primitive of layer 0 and the
                        // component colour is made transparent; otherwise only the component
                        // colour is set. A missing layer or empty paramset throws and is caught,
                        // leaving colours as cloned.
                        if (txt_template_background_color.Visible && preview_comp.Graphics.Layers[0].type == 1)
                        {
                            preview_comp.Graphics.color = Color.Transparent;

                            FTComponent.Drawing2.Layer.LayerPrimitive[] pl = preview_comp.Graphics.Layers[0].paramset;
                            pl[0].color = cl_template_color.color;
                            // A disabled background control means no fill: bg_color becomes
                            // Transparent instead of the control's colour.
                            if (txt_template_background_color.Enabled)
                                pl[0].bg_color = txt_template_background_color.color;
                            else
                                pl[0].bg_color = Color.Transparent;
                        }
                        else
                        {
                            // The component colour is only replaced when the control is enabled
                            // and ColorComparer reports a different colour than the clone already
                            // has.
                            if (cl_template_color.Enabled && !ColorComparer.AreEqual(cl_template_color.color, preview_comp.Graphics.color))
                                preview_comp.Graphics.color = cl_template_color.color;
                        }

                    }
                    catch
                    {
                    }

                    try
                    {

                        // Line thickness is only taken over for a first layer of type 1 while the
                        // thickness control is visible; it goes into the first primitive of that
                        // layer.
                        if (txt_template_thickness.Visible && preview_comp.Graphics.Layers[0].type == 1)
                        {
                            FTComponent.Drawing2.Layer.LayerPrimitive[] pl = preview_comp.Graphics.Layers[0].paramset;
                            pl[0].thickness = txt_template_thickness.thickness;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {

                        // Line style follows the same rule as thickness: visible style control and
                        // type 1 first layer, written into the first primitive.
                        if (txt_template_style.Visible && preview_comp.Graphics.Layers[0].type == 1)
                        {
                            FTComponent.Drawing2.Layer.LayerPrimitive[] pl = preview_comp.Graphics.Layers[0].paramset;
                            pl[0].style = txt_template_style.style;
                        }
                    }
                    catch
                    {
                    }

                    // The label anchor starts at the origin and moves down by the full height for
                    // Bottom and half the height for Center; Top keeps it. Example: origin.Y 10,
                    // height 40, Center gives P.Y 30.
                    PointD P = preview_comp.Graphics.origin;
                    if (preview_comp.Graphics.label != null)
                    {
                        if (preview_comp.Graphics.label.pos_y == FTComponent.Drawing2.TextVAlign.Bottom)
                            P.Y += preview_comp.Graphics.extent.Height;
                        else if (preview_comp.Graphics.label.pos_y == FTComponent.Drawing2.TextVAlign.Center)
                            P.Y += preview_comp.Graphics.extent.Height / 2;

                        // The label rectangle then replaces the vertical origin and both extents
                        // of the clone, so the area drawn below is sized by the label.
                        GalriVia.Bounds R = preview_comp.Graphics.label.LabelRect(P);
                        preview_comp.Graphics.origin.Y = R.Y;
                        preview_comp.Graphics.extent.Height = R.Height;
                        preview_comp.Graphics.extent.Width = R.Width;
                    }


                    // Connector label previews only run while the object preview tab is part of
                    // the tab control; every LabelControl in previewPart that has PrevObjectToView
                    // set calls OnPreviewLabel with its LookupId, one after another.
                    if (tabControl1.TabPages.Contains(tabPageObjectPreview))
                    {
                        foreach (Control cl in previewPart.Controls)
                            if (cl is LabelCtrl.LabelControl)
                            {
                                LabelCtrl.LabelControl lcCtl = (LabelCtrl.LabelControl)cl;
                                if (lcCtl.PrevObjectToView)
                                    OnPreviewLabel(c, preview_comp, lcCtl.LookupId);
                            }
                    }

                    // Flow paths are shown as the bitmap from txPreviewForText instead of a
                    // rendered component; both paths return here, so the normal rendering below is
                    // never reached for them, and with no bitmap cPlotter keeps its old image.
                    if (preview_comp.type == ComponentType.ComponentKind.FLOWPATH)
                    {
                        try
                        {

                            Bitmap bmpFlowPreview = txPreviewForText.GetCurrentPreviewElement();

                            if (bmpFlowPreview != null)
                            {
                                Bitmap bmp = new Bitmap(cPlotter.ClientSize.Width, cPlotter.ClientSize.Height);

                                using (Graphics g4 = Graphics.FromImage(bmp))
                                {
                                    g4.Clear(Color.White);
                                    // The bitmap is centred on a white canvas of the plotter's
                                    // client size; example: canvas 200x100 and preview 80x40 gives
                                    // an offset of (60, 30). A larger preview gets negative
                                    // offsets and is cut off on both sides.
                                    g4.DrawImage(bmpFlowPreview, (bmp.Width - bmpFlowPreview.Width) / 2, (bmp.Height - bmpFlowPreview.Height) / 2);
                                    cPlotter.Image = bmp;
                                }
                            }
                            return;
                        }
                        catch
                        {
                            return;
                        }
                    }

                    // The clone is rendered at the plotter's client size and the resulting bitmap
                    // replaces the plotter image.
                    Bitmap bitmap = preview_comp.Image(g, cPlotter.ClientSize.Width, cPlotter.ClientSize.Height, 0);
                    cPlotter.Image = bitmap;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Marks a connection point on the preview: the link found by lookupId must belong to c,
        /// and the layer of c holding it gets its primitives replaced, on the clone at the same
        /// index, by one open rectangle at the link location. Failures are swallowed so the preview
        /// still draws.
        /// </summary>
        private void OnPreviewLabel(FTComponent c, FTComponent preview_comp, long lookupId)
        {
            try
            {
                // connector label preview
                GalriVia.ConnectionLink source = circ.LookupConnectionLink(lookupId);

                if (source != null && source.component == c)
                {
                    // some general preview adoptations based on the zoom
                    double dZoomX = preview_comp.Graphics.extent.Width / cPlotter.ClientSize.Width;
                    double dZoomY = preview_comp.Graphics.extent.Height / cPlotter.ClientSize.Height;
                    double dZoom = Math.Max(dZoomY, dZoomX) * 4;

                    // adopt origin
                    double x = source.Graphics.location.X;
                    double y = source.Graphics.location.Y;

                    // The loop stops at the shorter layer array so the index is valid in both c
                    // and preview_comp; the layer is matched in c with ==, and only the first
                    // match is replaced because of the break.
                    for (int nLayerIndex = 0; nLayerIndex < Math.Min(c.Graphics.Layers.Length, preview_comp.Graphics.Layers.Length); nLayerIndex++)
                    {
                        if (c.Graphics.Layers[nLayerIndex] == source.layer)
                        {
                            FTComponent.Drawing2.Layer.LayerPrimitive rect;
                            rect = new GalriVia.FTComponent.Drawing2.Layer.LayerPrimitive();
                            // Open rectangle at the link location, dZoom wide and half as high,
                            // with black and red colours and the standard line style.
                            rect.CreateOpenRectangle(new GalriVia.PointD(x, y), dZoom, dZoom / 2, Color.Black, Color.Red, LineStyle.STY_STDLINE);
                            preview_comp.Graphics.Layers[nLayerIndex].SetParameters(new FTComponent.Drawing2.Layer.LayerPrimitive[] { rect });
                            break;
                        }
                    }
                }

            }
            catch
            {
            }
        }


        // Ermittelt die aktuelle Layer-Nummer der angezeigten Komponente
        void DetermineLayerNum()
        {
            // Fills lbLayer with layers 1 to 255 and selects the layer of the component at
            // obj_num; if no component is found there, the form closes and nothing is filled.
            FTComponent c = circ.ComponentAt(obj_num);
            if (c == null)
            {
                Close();
                return;
            }


            // Layout is suspended while the list is cleared and refilled with 255 items, and
            // resumed after the selection is set.
            lbLayer.SuspendLayout();
            lbLayer.Items.Clear();
            for (int n = 1; n < 256; n++)
            {
                // Missing layer entries are created in circ.Layers as a side effect, so after this
                // call every index from 1 to 255 holds a layer object.
                if (circ.Layers[n] == null)
                    circ.Layers[n] = new Circuit.Layer();

                string desc = (circ.Layers[n].description != null) ? circ.Layers[n].description : "";
                // Item n-1 stands for layer n; a layer without description shows just its number
                // followed by a space, such as "7 ".
                lbLayer.Items.Add(n.ToString() + " " + desc);
            }

            int layer = c.Graphics.layer;
            // A layer below 0 or above 255 falls back to layer 1; otherwise layer n selects item
            // n-1, so layer 5 selects index 4.
            if (layer < 0 || layer > 255)
                layer = 1;

            lbLayer.SelectedIndex = layer - 1;
            lbLayer.ResumeLayout();
        }


        // Callback für Änderungen auf den Symbol-Controls
        void OnChangePneumaticValveHandleSymbol(SymCtrl.SymbolControl body)
        {
            // Only the handle picker affects the counterweight picker: a selected handle whose
            // first layer name ends in "0", such as "CT_S_0", clears and disables it; any other
            // handle enables it and, if nothing is chosen, picks the first counterweight symbol.
            // Every call, from any of the three pickers, ends with a preview refresh.
            if (body == tl_handle_symbol)
            {
                FTComponent comp = tl_handle_symbol.selected_symbol;
                if (comp != null)
                {

                    if (comp.Graphics.Layers != null && comp.Graphics.Layers.Length > 0)
                    {
                        string layer = comp.Graphics.Layers[0].name;
                        if (layer.EndsWith("0"))
                        {
                            tl_handle_counterweight_symbol.selected_symbol = null;
                            tl_handle_counterweight_symbol.Enabled = false;
                        }
                        else
                        {
                            tl_handle_counterweight_symbol.Enabled = true;
                            if (tl_handle_counterweight_symbol.selected_symbol == null)
                                tl_handle_counterweight_symbol.selected_symbol = (FTComponent)tl_handle_counterweight_symbol.symbols[0];
                        }
                    }
                }
            }
            OnPneumaticValvePreview();
        }


        // Belegt die Symbol-Controls entsprechend der pneumatischen Ventilstruktur der Komponente
        void OnNewPneumaticValveStructure(FTComponent c, FTComponent template_comp)
        {
            // The lock keeps rebuilds out while the pickers and checkboxes are being reset and set
            // from the component; it is cleared at the end even after an exception, because the
            // catch below swallows everything.
            lock_valve_preview = true;

            Dictionary<string, FTComponent> sym_dict = new Dictionary<string, FTComponent>();

            try
            {
                // Each picker gets a new empty list and the same callback, so choosing a symbol in
                // any of them runs OnChangePneumaticValveHandleSymbol.
                tl_handle_symbol.symbols = new ArrayList();
                tl_handle_symbol.OnSelectionChanged = new SymCtrl.CallBackDelegate(OnChangePneumaticValveHandleSymbol);
                tl_pilot_symbol.symbols = new ArrayList();
                tl_pilot_symbol.OnSelectionChanged = new SymCtrl.CallBackDelegate(OnChangePneumaticValveHandleSymbol);
                tl_handle_counterweight_symbol.symbols = new ArrayList();
                tl_handle_counterweight_symbol.OnSelectionChanged = new SymCtrl.CallBackDelegate(OnChangePneumaticValveHandleSymbol);

                tl_handle_counterweight_symbol.selected_symbol = tl_pilot_symbol.selected_symbol = tl_handle_symbol.selected_symbol = null;

                // Control defaults before reading the component: special controls and up controls
                // off, handle on the right side, slider at 0.
                cb_pneumatic_valve_special_control_left.Checked = cb_pneumatic_valve_special_control_right.Checked = false;
                cb_pneumatic_valve_control_up.Checked = cb_pneumatic_valve_control_unrestricted.Checked = false;
                cb_pneumatic_valve_handle_right.Checked = true;
                rb_pneumatic_valve_handle_position.Value = 0;



                // Each template layer becomes a one-layer preview component with its reference
                // reset to 0, so the symbol draws from its own origin, and its extent taken from
                // the layer bounds. sym_dict keys are layer names; a duplicate name makes Add
                // throw and the rest of the setup is skipped by the catch.
                for (int n = 0; n < template_comp.Graphics.Layers.Length; n++)
                {

                    FTComponent c1 = new FTComponent(ComponentType.ComponentKind.PREVIEW);
                    c1.Graphics.Layers = new FTComponent.Drawing2.Layer[1];
                    FTComponent.Drawing2.Layer lay = template_comp.Graphics.Layers[n].Clone(true, true);
                    c1.Graphics.Layers[0] = lay;
                    lay.reference_x = 0;
                    lay.reference_y = 0;

                    GalriVia.Bounds rect = lay.GetBounds();
                    c1.Graphics.extent = new GalriVia.SizeD(rect.Width, rect.Height);

                    sym_dict.Add(template_comp.Graphics.Layers[n].name, c1);
                    // Sorting by name prefix: "CT_" layers go to the handle picker, "PS_" to the
                    // pilot picker, and "PRS_" layers without any capital D in the name to the
                    // counterweight picker.
                    if (template_comp.Graphics.Layers[n].name.StartsWith("CT_"))
                        tl_handle_symbol.symbols.Add(c1);

                    if (template_comp.Graphics.Layers[n].name.StartsWith("PS_"))
                        tl_pilot_symbol.symbols.Add(c1);

                    if (template_comp.Graphics.Layers[n].name.StartsWith("PRS_") && !template_comp.Graphics.Layers[n].name.Contains("D"))
                        tl_handle_counterweight_symbol.symbols.Add(c1);
                }
                try
                {
                    // Lists are reversed so each picker shows its symbols in the opposite of
                    // template order.
                    tl_handle_symbol.symbols.Reverse();
                    tl_pilot_symbol.symbols.Reverse();
                    tl_handle_counterweight_symbol.symbols.Reverse();
                }
                catch
                {

                }

                double posConn = 0;
                double posPilot = 0;


                bool pilotControl = false;
                bool recallControl = false;
                bool counterControl = false;
                bool doublecoil = false;
                // Only layers of the component whose names also exist in the template are read;
                // the name prefixes below set checkboxes, collect reference positions and flags,
                // and choose picker selections.
                foreach (FTComponent.Drawing2.Layer clay in c.Graphics.Layers)
                {
                    if (sym_dict.ContainsKey(clay.name) != false)
                    {
                        if (clay.name.StartsWith("CON"))
                        {
                            posConn = clay.reference_x;

                            // "CON1" sets the right handle, "CON1EX" the ex handle, and any other
                            // CON name such as "CON2" the left handle; "1EX" does not end in "1",
                            // so the first test does not catch it.
                            if (clay.name.EndsWith("1"))
                                cb_pneumatic_valve_handle_right.Checked = true;
                            else if (clay.name.EndsWith("1EX"))
                                cb_pneumatic_valve_handle_ex.Checked = true;
                            else
                                cb_pneumatic_valve_handle_left.Checked = true;
                        }

                        // A layer starting "MC_" and ending "_L" marks a double coil, which later
                        // decides between the two pilot and counter handle symbols.
                        if (clay.name.StartsWith("MC_") && clay.name.EndsWith("_L"))
                            doublecoil = true;

                        if (clay.name.StartsWith("SPL_"))
                            cb_pneumatic_valve_special_control_left.Checked = true;

                        if (clay.name.StartsWith("SPR_"))
                            cb_pneumatic_valve_special_control_right.Checked = true;

                        if (clay.name.StartsWith("CU_"))
                        {
                            cb_pneumatic_valve_control_up.Checked = true;
                            // An up control whose name ends in "_1" stays restricted; any other
                            // "CU_" name also checks the unrestricted box.
                            if (!clay.name.EndsWith("_1"))
                                cb_pneumatic_valve_control_unrestricted.Checked = true;
                        }

                        if (clay.name.StartsWith("PS_") || clay.name.StartsWith("PT_"))
                        {
                            posPilot = clay.reference_x;

                            if (clay.name.StartsWith("PT_"))
                                pilotControl = true;

                            // The pilot picker only holds "PS_" symbols, so a "PT_" name is mapped
                            // across to find its symbol; example "PT_3" is looked up as "PS_3".
                            string v = clay.name.Replace("PT_", "PS_");

                            foreach (FTComponent comp in tl_pilot_symbol.symbols)
                            {
                                if (comp.Graphics.Layers[0].name == v)
                                {
                                    tl_pilot_symbol.selected_symbol = comp;
                                    break;
                                }
                            }
                        }

                        if (clay.name.StartsWith("PRS_") || clay.name.StartsWith("PRT_"))
                        {
                            recallControl = true;

                            if (clay.name.StartsWith("PRT_"))
                                pilotControl = true;

                            if (clay.name.Contains("_D"))
                                counterControl = true;

                            // The counterweight symbol name is derived by mapping "PRT_" to "PRS_"
                            // and removing every "_D" and "_C"; example "PRT_2_D" becomes "PRS_2".
                            // No match leaves the selection as it is.
                            string v = clay.name.Replace("PRT_", "PRS_");
                            v = v.Replace("_D", "");
                            v = v.Replace("_C", "");

                            if (sym_dict.ContainsKey(v))
                                tl_handle_counterweight_symbol.selected_symbol = sym_dict[v];

                        }
                    }
                }
                // Handle symbol from the flags: no recall gives "CT_S_0"; recall without pilot
                // gives "CT_S_1", or "CT_S_2" with counter; pilot without counter gives "CT_T_1";
                // pilot with counter gives "CT_T_2_1", or "CT_T_2_2" with a double coil. A missing
                // key throws, is caught, and the fallback below picks the first symbol.
                try
                {
                    if (!recallControl)
                        tl_handle_symbol.selected_symbol = sym_dict["CT_S_0"];
                    else if (!pilotControl && !counterControl)
                        tl_handle_symbol.selected_symbol = sym_dict["CT_S_1"];
                    else if (!pilotControl && counterControl != false)
                        tl_handle_symbol.selected_symbol = sym_dict["CT_S_2"];
                    else if (pilotControl && !counterControl)
                        tl_handle_symbol.selected_symbol = sym_dict["CT_T_1"];
                    else if (pilotControl)
                        if (counterControl)
                            if (!doublecoil)
                                tl_handle_symbol.selected_symbol = sym_dict["CT_T_2_1"];
                            else
                                tl_handle_symbol.selected_symbol = sym_dict["CT_T_2_2"];
                }
                catch
                {
                }


                // Slider position from the distance between pilot and connector, in steps of 8:
                // above 32 gives 4, above 24 gives 3, above 16 gives 2, above 8 gives 1, otherwise
                // the reset value 0 stays. Example: pilot at 30, connector at 10 gives 20 and
                // position 2.
                double dist = posPilot - posConn;

                if (dist > 32)
                    rb_pneumatic_valve_handle_position.Value = 4;
                else if (dist > 24)
                    rb_pneumatic_valve_handle_position.Value = 3;
                else if (dist > 16)
                    rb_pneumatic_valve_handle_position.Value = 2;
                else if (dist > 8)
                    rb_pneumatic_valve_handle_position.Value = 1;

                // Unrestricted is only meaningful with the up control: it is cleared and disabled
                // whenever the up control is off.
                if (!cb_pneumatic_valve_control_up.Checked)
                    cb_pneumatic_valve_control_unrestricted.Checked = false;

                cb_pneumatic_valve_control_unrestricted.Enabled = cb_pneumatic_valve_control_up.Checked;

                // Fallback to the first symbol of each list; an empty list throws here and the
                // remaining setup, including Setup, is skipped by the catch.
                if (tl_handle_symbol.selected_symbol == null)
                    tl_handle_symbol.selected_symbol = (FTComponent)tl_handle_symbol.symbols[0];

                if (tl_pilot_symbol.selected_symbol == null)
                    tl_pilot_symbol.selected_symbol = (FTComponent)tl_pilot_symbol.symbols[0];


                // Setup runs after all selections are final so each picker shows the chosen
                // symbol.
                tl_handle_symbol.Setup();
                tl_pilot_symbol.Setup();
                tl_handle_counterweight_symbol.Setup();
            }
            catch
            {
            }
            lock_valve_preview = false;
        }

        /// <summary>
        /// Skipped while the structure method holds the lock; otherwise the slider, checkbox and
        /// picker states go to c.RebuildCylinder together with all components of circ, and the
        /// custom plot width is scaled by the slider's share of its maximum.
        /// </summary>
        void RebuildCylinder(FTComponent c, bool remove_lost_connector_obects)
        {
            if (lock_valve_preview)
                return;

            c.RebuildCylinder(circ.Components,
                remove_lost_connector_obects,
                rb_pneumatic_valve_handle_position.Value,
                rb_pneumatic_valve_handle_position.Maximum,
                cb_pneumatic_valve_handle_right.Checked,
                cb_pneumatic_valve_handle_ex.Checked,
                cb_pneumatic_valve_handle_left.Checked,
                cb_pneumatic_valve_special_control_left.Checked,
                cb_pneumatic_valve_special_control_right.Checked,
                cb_pneumatic_valve_control_up.Checked,
                cb_pneumatic_valve_control_unrestricted.Checked,
                tl_handle_symbol.selected_symbol,
                tl_pilot_symbol.selected_symbol,
                tl_handle_counterweight_symbol.selected_symbol);

            try
            {
                // The Maximum check avoids a division by zero; example: wCustomPlotSizeX 200,
                // Value 2 and Maximum 4 give customPlotSizeX 100.
                if (rb_pneumatic_valve_handle_position.Maximum > 0)
                    customPlotSizeX = wCustomPlotSizeX * rb_pneumatic_valve_handle_position.Value / rb_pneumatic_valve_handle_position.Maximum;
            }
            catch
            {
            }
        }

        // Belegt die Symbol-Controls entsprechend der elektropneumatischen Ventilstruktur der Komponente
        void OnNewElectricalPneumaticValveStructure(FTComponent c, FTComponent template_comp, int pins)
        {
            // Same pattern as the pneumatic structure method: lock on, pickers and checkboxes
            // reset, one preview symbol per template layer, then selections read from the
            // component's layer names, lock off after the catch.
            lock_valve_preview = true;

            try
            {
                tl_multifunctional_valve_body_upper_left.symbols = new ArrayList();
                tl_multifunctional_valve_body_upper_right.symbols = new ArrayList();
                // Every picker except the upper left body gets a leading null entry, so "none" is
                // a choice there; the upper left body always needs a symbol.
                tl_multifunctional_valve_body_upper_right.symbols.Add(null);
                tl_multifunctional_valve_body_lower_left.symbols = new ArrayList();
                tl_multifunctional_valve_body_lower_left.symbols.Add(null);
                tl_multifunctional_valve_body_lower_right.symbols = new ArrayList();
                tl_multifunctional_valve_body_lower_right.symbols.Add(null);

                tl_multifunctional_valve_body_upper_left.selected_symbol = tl_multifunctional_valve_body_upper_right.selected_symbol = tl_multifunctional_valve_body_lower_left.selected_symbol = tl_multifunctional_valve_body_lower_right.selected_symbol = null;

                // Body pickers share OnMultifunctionValveSymbolChange, which also manages the body
                // checkboxes; the special and feedback pickers below only refresh the preview.
                tl_multifunctional_valve_body_upper_left.OnSelectionChanged = tl_multifunctional_valve_body_upper_right.OnSelectionChanged = tl_multifunctional_valve_body_lower_left.OnSelectionChanged = tl_multifunctional_valve_body_lower_right.OnSelectionChanged = new SymCtrl.CallBackDelegate(OnMultifunctionValveSymbolChange);

                tl_multifunctional_valve_special_left.symbols = new ArrayList();
                tl_multifunctional_valve_special_left.symbols.Add(null);
                tl_multifunctional_valve_special_right.symbols = new ArrayList();
                tl_multifunctional_valve_special_right.symbols.Add(null);
                tl_multifunctional_valve_feedback_left.symbols = new ArrayList();
                tl_multifunctional_valve_feedback_left.symbols.Add(null);
                tl_multifunctional_valve_feedback_right.symbols = new ArrayList();
                tl_multifunctional_valve_feedback_right.symbols.Add(null);
                tl_multifunctional_valve_feedback_special_left.symbols = new ArrayList();
                tl_multifunctional_valve_feedback_special_left.symbols.Add(null);
                tl_multifunctional_valve_feedback_special_right.symbols = new ArrayList();
                tl_multifunctional_valve_feedback_special_right.symbols.Add(null);

                tl_multifunctional_valve_special_left.selected_symbol = tl_multifunctional_valve_special_right.selected_symbol = tl_multifunctional_valve_feedback_left.selected_symbol = tl_multifunctional_valve_feedback_right.selected_symbol = tl_multifunctional_valve_feedback_special_left.selected_symbol = tl_multifunctional_valve_feedback_special_right.selected_symbol = null;

                tl_multifunctional_valve_special_left.OnSelectionChanged = tl_multifunctional_valve_special_right.OnSelectionChanged = tl_multifunctional_valve_feedback_left.OnSelectionChanged = tl_multifunctional_valve_feedback_right.OnSelectionChanged = tl_multifunctional_valve_feedback_special_left.OnSelectionChanged = tl_multifunctional_valve_feedback_special_right.OnSelectionChanged = new SymCtrl.CallBackDelegate(OnMultifunctionValveParameterChange);


                cb_multifunctional_valve_special_left.Checked = cb_multifunctional_valve_feedback_pressure_plate_left.Checked = cb_multifunctional_valve_feedback_left.Checked = cb_multifunctional_valve_feedback_end_plate_left.Checked = false;
                cb_multifunctional_valve_special_right.Checked = cb_multifunctional_valve_feedback_pressure_plate_right.Checked = cb_multifunctional_valve_feedback_right.Checked = cb_multifunctional_valve_feedback_end_plate_right.Checked = false;
                cb_multifunctional_valve_special_special.Checked = false;

                System.Collections.Generic.Dictionary<string, FTComponent> sym_dict = new System.Collections.Generic.Dictionary<string, FTComponent>();

                for (int n = 0; n < template_comp.Graphics.Layers.Length; n++)
                {

                    FTComponent c1 = new FTComponent(ComponentType.ComponentKind.PREVIEW);
                    c1.Graphics.Layers = new FTComponent.Drawing2.Layer[1];
                    FTComponent.Drawing2.Layer lay = template_comp.Graphics.Layers[n].Clone(true, true);
                    c1.Graphics.Layers[0] = lay;
                    lay.reference_x = 0;
                    lay.reference_y = 0;

                    GalriVia.Bounds rect = lay.GetBounds();
                    c1.Graphics.extent = new GalriVia.SizeD(rect.Width, rect.Height);
                    sym_dict.Add(template_comp.Graphics.Layers[n].name, c1);

                    // Body layers are chosen by pin count, so pins 3 selects names starting "B3_",
                    // and each body symbol goes into all four body pickers; the other prefixes
                    // sort symbols into the special and feedback pickers, with "APNEUEML" and
                    // "APNEUEMR" joining the feedback lists.
                    if (template_comp.Graphics.Layers[n].name.StartsWith("B" + pins.ToString() + "_"))
                    {
                        tl_multifunctional_valve_body_upper_left.symbols.Add(c1);
                        tl_multifunctional_valve_body_upper_right.symbols.Add(c1);
                        tl_multifunctional_valve_body_lower_left.symbols.Add(c1);
                        tl_multifunctional_valve_body_lower_right.symbols.Add(c1);
                    }
                    else if (template_comp.Graphics.Layers[n].name.StartsWith("AMANL"))
                        tl_multifunctional_valve_special_left.symbols.Add(c1);
                    else if (template_comp.Graphics.Layers[n].name.StartsWith("AMANR"))
                        tl_multifunctional_valve_special_right.symbols.Add(c1);
                    else if (template_comp.Graphics.Layers[n].name.StartsWith("APNEUL") || template_comp.Graphics.Layers[n].name.StartsWith("AEML") || template_comp.Graphics.Layers[n].name.StartsWith("APNEUEML"))
                        tl_multifunctional_valve_feedback_left.symbols.Add(c1);
                    else if (template_comp.Graphics.Layers[n].name.StartsWith("APNEUR") || template_comp.Graphics.Layers[n].name.StartsWith("AEMR") || template_comp.Graphics.Layers[n].name.StartsWith("APNEUEMR"))
                        tl_multifunctional_valve_feedback_right.symbols.Add(c1);
                    else if (template_comp.Graphics.Layers[n].name.StartsWith("AMECHL"))
                        tl_multifunctional_valve_feedback_special_left.symbols.Add(c1);
                    else if (template_comp.Graphics.Layers[n].name.StartsWith("AMECHR"))
                        tl_multifunctional_valve_feedback_special_right.symbols.Add(c1);
                }
                try
                {
                    // Reversing from index 1 keeps the null entry first and reverses only the real
                    // symbols; example [null, a, b, c] becomes [null, c, b, a]. Body lists are
                    // left in template order.
                    tl_multifunctional_valve_special_left.symbols.Reverse(1, tl_multifunctional_valve_special_left.symbols.Count - 1);
                    tl_multifunctional_valve_special_right.symbols.Reverse(1, tl_multifunctional_valve_special_right.symbols.Count - 1);
                    tl_multifunctional_valve_feedback_left.symbols.Reverse(1, tl_multifunctional_valve_feedback_left.symbols.Count - 1);
                    tl_multifunctional_valve_feedback_right.symbols.Reverse(1, tl_multifunctional_valve_feedback_right.symbols.Count - 1);
                    tl_multifunctional_valve_feedback_special_left.symbols.Reverse(1, tl_multifunctional_valve_feedback_special_left.symbols.Count - 1);
                    tl_multifunctional_valve_feedback_special_right.symbols.Reverse(1, tl_multifunctional_valve_feedback_special_right.symbols.Count - 1);
                }
                catch
                {
                }

                double posConn = 0;

                // The connector position is the reference x of the layer named exactly "CON" plus
                // the pin count; the first match ends the search, and without one it stays 0.
                foreach (FTComponent.Drawing2.Layer clay in c.Graphics.Layers)
                {
                    if (sym_dict.ContainsKey(clay.name))
                    {
                        if (clay.name.Equals("CON" + pins.ToString()))
                        {
                            posConn = clay.reference_x;
                            break;
                        }
                    }
                }


                // Body layers are assigned by their order in the component: the first four go to
                // upper left, upper right, lower left and lower right, and any later ones are
                // passed over. A body checkbox is checked when its x lies within 2 of the
                // connector; connector 40 and body 41.5 check it, body 42 does not.
                int cnt = 1;
                foreach (FTComponent.Drawing2.Layer clay in c.Graphics.Layers)
                {
                    if (sym_dict.ContainsKey(clay.name))
                    {
                        if (clay.name.StartsWith("B" + pins.ToString() + "_"))
                        {
                            if (cnt == 1)
                            {
                                tl_multifunctional_valve_body_upper_left.selected_symbol = sym_dict[clay.name];
                                cb_multifunctional_valve_body_upper_left.Checked = Math.Abs(clay.reference_x - posConn) < 2;
                            }
                            else if (cnt == 2)
                            {
                                tl_multifunctional_valve_body_upper_right.selected_symbol = sym_dict[clay.name];
                                cb_multifunctional_valve_body_upper_right.Checked = Math.Abs(clay.reference_x - posConn) < 2;
                            }
                            else if (cnt == 3)
                            {
                                tl_multifunctional_valve_body_lower_left.selected_symbol = sym_dict[clay.name];
                                cb_multifunctional_valve_body_lower_left.Checked = Math.Abs(clay.reference_x - posConn) < 2;
                            }
                            else if (cnt == 4)
                            {
                                tl_multifunctional_valve_body_lower_right.selected_symbol = sym_dict[clay.name];
                                cb_multifunctional_valve_body_lower_right.Checked = Math.Abs(clay.reference_x - posConn) < 2;
                            }
                            cnt++;
                        }
                        else if (clay.name.StartsWith("AMANL"))
                            tl_multifunctional_valve_special_left.selected_symbol = sym_dict[clay.name];
                        else if (clay.name.StartsWith("APNEUL") || clay.name.StartsWith("AEML") || clay.name.StartsWith("APNEUEML"))
                            tl_multifunctional_valve_feedback_left.selected_symbol = sym_dict[clay.name];
                        else if (clay.name.StartsWith("AMECHL"))
                            tl_multifunctional_valve_feedback_special_left.selected_symbol = sym_dict[clay.name];
                        else if (clay.name.StartsWith("SPL"))
                            cb_multifunctional_valve_special_left.Checked = true;
                        else if (clay.name.StartsWith("PLTL"))
                            cb_multifunctional_valve_feedback_left.Checked = true;
                        else if (clay.name.StartsWith("PPLTL"))
                            cb_multifunctional_valve_feedback_pressure_plate_left.Checked = true;
                        else if (clay.name.StartsWith("EXTSUPL"))
                            cb_multifunctional_valve_feedback_end_plate_left.Checked = true;
                        else if (clay.name.StartsWith("DOML"))
                        {
                            cb_multifunctional_valve_special_special.Checked = true;

                            if (clay.name.Equals("DOML1"))
                                rb_multifunctional_valve_special_special_left.Checked = true;

                        }
                        else if (clay.name.StartsWith("AMANR"))
                            tl_multifunctional_valve_special_right.selected_symbol = sym_dict[clay.name];
                        else if (clay.name.StartsWith("APNEUR") || clay.name.StartsWith("AEMR") || clay.name.StartsWith("APNEUEMR"))
                            tl_multifunctional_valve_feedback_right.selected_symbol = sym_dict[clay.name];
                        else if (clay.name.StartsWith("AMECHR"))
                            tl_multifunctional_valve_feedback_special_right.selected_symbol = sym_dict[clay.name];
                        else if (clay.name.StartsWith("SPR"))
                            cb_multifunctional_valve_special_right.Checked = true;
                        else if (clay.name.StartsWith("PLTR"))
                            cb_multifunctional_valve_feedback_right.Checked = true;
                        else if (clay.name.StartsWith("PPLTR"))
                            cb_multifunctional_valve_feedback_pressure_plate_right.Checked = true;
                        else if (clay.name.StartsWith("EXTSUPR"))
                            cb_multifunctional_valve_feedback_end_plate_right.Checked = true;
                        else if (clay.name.StartsWith("DOMR"))
                        {
                            cb_multifunctional_valve_special_special.Checked = true;
                            if (clay.name.Equals("DOMR1"))
                                rb_multifunctional_valve_special_special_right.Checked = true;
                        }
                    }
                }


                // Without a body layer in the component, the upper left body falls back to the
                // first body symbol, since that list has no leading null.
                if (tl_multifunctional_valve_body_upper_left.selected_symbol == null)
                    tl_multifunctional_valve_body_upper_left.selected_symbol = (FTComponent)tl_multifunctional_valve_body_upper_left.symbols[0];


                // An end plate can only be chosen on a side that already has feedback or a
                // pressure plate.
                cb_multifunctional_valve_feedback_end_plate_left.Enabled = cb_multifunctional_valve_feedback_left.Checked || cb_multifunctional_valve_feedback_pressure_plate_left.Checked;
                cb_multifunctional_valve_feedback_end_plate_right.Enabled = cb_multifunctional_valve_feedback_right.Checked || cb_multifunctional_valve_feedback_pressure_plate_right.Checked;


                // Without the special option both radio buttons are cleared and disabled, so their
                // states do not reach a rebuild.
                if (!cb_multifunctional_valve_special_special.Checked)
                {
                    rb_multifunctional_valve_special_special_left.Checked = rb_multifunctional_valve_special_special_right.Checked = false;
                    rb_multifunctional_valve_special_special_left.Enabled = rb_multifunctional_valve_special_special_right.Enabled = false;
                }

                // The special option itself is only enabled when feedback is checked on at least
                // one side.
                cb_multifunctional_valve_special_special.Enabled = cb_multifunctional_valve_feedback_left.Checked || cb_multifunctional_valve_feedback_right.Checked;

                // Optional body checkboxes can only be used while their picker has a symbol
                // selected.
                cb_multifunctional_valve_body_upper_right.Enabled = !(tl_multifunctional_valve_body_upper_right.selected_symbol == null);
                cb_multifunctional_valve_body_lower_left.Enabled = !(tl_multifunctional_valve_body_lower_left.selected_symbol == null);
                cb_multifunctional_valve_body_lower_right.Enabled = !(tl_multifunctional_valve_body_lower_right.selected_symbol == null);


                if (tl_multifunctional_valve_body_upper_left.selected_symbol == null)
                    tl_multifunctional_valve_body_upper_left.selected_symbol = (FTComponent)tl_multifunctional_valve_body_upper_left.symbols[0];

                // Setup runs once all selections are final so each picker shows its chosen symbol.
                tl_multifunctional_valve_body_upper_left.Setup();
                tl_multifunctional_valve_body_upper_right.Setup();
                tl_multifunctional_valve_body_lower_left.Setup();
                tl_multifunctional_valve_body_lower_right.Setup();
                tl_multifunctional_valve_feedback_special_left.Setup();
                tl_multifunctional_valve_special_left.Setup();
                tl_multifunctional_valve_feedback_left.Setup();
                tl_multifunctional_valve_feedback_special_right.Setup();
                tl_multifunctional_valve_special_right.Setup();
                tl_multifunctional_valve_feedback_right.Setup();
            }
            catch
            {

            }

            lock_valve_preview = false;
        }


        void RebuildElectricalValve(FTComponent c, FTComponent template_comp, int pins, bool remove_lost_connector_obects)
        {
            // Skipped while the structure method holds the lock; otherwise all checkbox states and
            // selected symbols are passed to c.RebuildElectricalValve with the pin count and all
            // components of circ.
            if (lock_valve_preview)
                return;

            bool upper_left = cb_multifunctional_valve_body_upper_left.Checked;
            bool upper_right = cb_multifunctional_valve_body_upper_right.Checked;
            bool lower_left = cb_multifunctional_valve_body_lower_left.Checked;
            bool lower_right = cb_multifunctional_valve_body_lower_right.Checked;


            c.RebuildElectricalValve(circ.Components, pins, remove_lost_connector_obects,
                cb_multifunctional_valve_feedback_left.Checked,
                cb_multifunctional_valve_feedback_right.Checked,
                cb_multifunctional_valve_feedback_pressure_plate_left.Checked,
                cb_multifunctional_valve_feedback_pressure_plate_right.Checked,
                cb_multifunctional_valve_feedback_end_plate_left.Checked,
                cb_multifunctional_valve_feedback_end_plate_right.Checked,
                cb_multifunctional_valve_special_special.Checked,
                rb_multifunctional_valve_special_special_left.Checked,
                rb_multifunctional_valve_special_special_right.Checked,
                cb_multifunctional_valve_special_left.Checked,
                cb_multifunctional_valve_special_right.Checked,
                upper_left,
                upper_right,
                lower_left,
                lower_right,
                tl_multifunctional_valve_special_left.selected_symbol,
                tl_multifunctional_valve_special_right.selected_symbol,
                tl_multifunctional_valve_feedback_left.selected_symbol,
                tl_multifunctional_valve_feedback_right.selected_symbol,
                tl_multifunctional_valve_feedback_special_left.selected_symbol,
                tl_multifunctional_valve_feedback_special_right.selected_symbol,
                tl_multifunctional_valve_body_upper_left.selected_symbol,
                tl_multifunctional_valve_body_upper_right.selected_symbol,
                tl_multifunctional_valve_body_lower_left.selected_symbol,
                tl_multifunctional_valve_body_lower_right.selected_symbol);
        }


        /// <summary>
        /// Copies the first layer of lc, moves it right by x, appends it to layers and returns the
        /// copy for further changes by the caller.
        /// </summary>
        FTComponent.Drawing2.Layer AddBodyPart(System.Collections.ArrayList layers, FTComponent lc, double x)
        {
            FTComponent.Drawing2.Layer lay = lc.Graphics.Layers[0].Clone(true, true);
            lay.reference_x += x;
            layers.Add(lay);
            return lay;
        }

        /// <summary>
        /// Like AddBodyPart, but advances x by the width of the copied layer and counts temp_layer
        /// up, so repeated calls place parts side by side; example: x 0 and widths 10 and 15 put
        /// the second part at 10 and leave x at 25.
        /// </summary>
        static void CreateBodyPart(FTComponent body, System.Collections.ArrayList layers, ref double x, ref int temp_layer)
        {
            FTComponent.Drawing2.Layer new_lay = body.Graphics.Layers[0].Clone(true, true);
            new_lay.reference_x += x;
            GalriVia.Bounds rect = new_lay.GetBounds();
            layers.Add(new_lay);
            temp_layer++;
            x += rect.Width;
        }


        // Aktualisiert die Vorschau entsprechend der aktuellen Parameter
        void OnUpdateParameters()
        {
            // Refreshes the valve preview from the current controls; if the component at obj_num
            // no longer exists, the form closes instead.
            FTComponent c = circ.ComponentAt(obj_num);
            if (c == null)
            {
                Close();
                return;
            }

            // The rebuild runs on a clone with no owner, no rotation and position (1, 1), so the
            // component in the circuit is not rebuilt here and connector objects are kept, as the
            // false argument asks.
            FTComponent preview_comp = c.Clone(true, true, true);
            preview_comp.Owner = null;
            preview_comp.Graphics.rotation = 0;
            preview_comp.Graphics.x = preview_comp.Graphics.y = 1;
            RebuildElectricalValve(preview_comp, ResourceStrings.ElectricalValveTemplate, valve_pins, false);
            OnPlot(preview_comp);
        }

        /// <summary>
        /// Adapter with the event handler signature, so control events can refresh the preview.
        /// </summary>
        void OnUpdateParameters(object sender, System.EventArgs e) => OnUpdateParameters();
        /// <summary>
        /// Choosing no symbol for one of the three optional bodies unchecks and disables its
        /// checkbox; if afterwards none of the three is checked, upper left is checked, so at least
        /// one body checkbox stays on. The preview is refreshed in every case.
        /// </summary>
        void OnMultifunctionValveSymbolChange(SymCtrl.SymbolControl body)
        {
            if (body == tl_multifunctional_valve_body_upper_right)
            {
                if (body.selected_symbol == null)
                    cb_multifunctional_valve_body_upper_right.Checked = false;

                cb_multifunctional_valve_body_upper_right.Enabled = !(body.selected_symbol == null);
            }
            else if (body == tl_multifunctional_valve_body_lower_left)
            {
                if (body.selected_symbol == null)
                    cb_multifunctional_valve_body_lower_left.Checked = false;

                cb_multifunctional_valve_body_lower_left.Enabled = !(body.selected_symbol == null);
            }
            else if (body == tl_multifunctional_valve_body_lower_right)
            {
                if (body.selected_symbol == null)
                    cb_multifunctional_valve_body_lower_right.Checked = false;

                cb_multifunctional_valve_body_lower_right.Enabled = !(body.selected_symbol == null);
            }


            if (!cb_multifunctional_valve_body_upper_right.Checked && !cb_multifunctional_valve_body_lower_left.Checked && !cb_multifunctional_valve_body_lower_right.Checked)
                cb_multifunctional_valve_body_upper_left.Checked = true;

            OnUpdateParameters();
        }
        /// <summary>
        /// Special and feedback pickers need no checkbox bookkeeping and only refresh the preview.
        /// </summary>
        void OnMultifunctionValveParameterChange(SymCtrl.SymbolControl body) => OnUpdateParameters();

        // Wandelt einen double-Wert in einen mit der ausgewählten Masseinheit formatierten String um
        String FormatUnitValue(double v, System.Windows.Forms.ComboBox dropd)
        {
            // The value is converted with the unit named by the combo box text; results within
            // 1E-12 of their three decimal rounding are rounded to 10 decimals so tiny float noise
            // disappears, and G29 writes the shortest form. Example: 12.500000000000002 is printed
            // as "12.5".
            double value = UnitConverter.ConvertUnitToPixel(v, UnitConverter.ConvertStringToUnit(dropd.Text));

            if (Math.Abs(value - Math.Round(value, 3)) < 1E-12)
                value = Math.Round(value, 10);
            return string.Format(invNum, "{0:G29}", value);
        }

        // Wandelt einen mit einer Masseinheit formatierten String in double-Wert um
        double FormatUnitValue(string str, System.Windows.Forms.ComboBox dropd)
        {
            try
            {
                // Empty or null text gives 0, commas are read as dots, and any parse or conversion
                // failure also returns 0, so a caller can not tell 0 from text that did not parse.
                double v = (string.IsNullOrEmpty(str)) ? 0 : double.Parse(str.Replace(',', '.'), invNum);
                return UnitConverter.ConvertPixelToUnit(v, UnitConverter.ConvertStringToUnit(dropd.Text));
            }
            catch
            {
                return 0;
            }
        }


        // Belegt die Pulldown-Liste mit Masseinheiten
        void InitializeUnitCombobox(System.Windows.Forms.ComboBox dropd)
        {
            dropd.Items.Clear();
            dropd.Items.AddRange(UnitConverter.GetStringUnits());
            // The combo box text is set to the name of the document's dg_metric unit, with METRIC
            // handled in its own branch.
            if (doc.DrawingSettings.dg_metric == LengthUnit.METRIC)
                dropd.Text = UnitConverter.ConvertUnitToString(LengthUnit.METRIC);
            else
                dropd.Text = UnitConverter.ConvertUnitToString(doc.DrawingSettings.dg_metric);
        }

        // Belegt die Pulldown-Liste mit Winkeleinheiten
        void InitializeAngleUnitCombobox(System.Windows.Forms.ComboBox dropd)
        {
            // Only the item list is filled; no unit is preselected here.
            dropd.Items.Clear();
            dropd.Items.AddRange(UnitConverter.GetStringDegreeUnits());
        }

        // Belegt die Pulldown-Liste mit Linientypen
        void InitializeStyleCombobox(System.Windows.Forms.ComboBox dropd)
        {
            dropd.Items.Clear();
            dropd.Items.AddRange(UnitConverter.GetLineStyles());
        }


        /// <summary>
        /// Sets the window title
        /// </summary>
        public void SetWindowTitle(string id)
        {
            // The title is the given id, two spaces, then the resource text found under
            // "~TitleObjectProperties".
            this.Text = id + "  " + ResourceStrings.GetResText("~TitleObjectProperties");
        }
    }
}
