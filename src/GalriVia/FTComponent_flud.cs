/*
 * Rebuilds a composite FT symbol from layers of the library template and from part components
 * picked by the caller, and creates or updates the designation texts of the component and its
 * connectors. completeSymbol sets rotation and size to neutral values and clones each template
 * layer into a one-layer graphic component. It picks the parts the boolean options call for and
 * places them left to right with symLayerDistributeFT61 and symLayerShift, which share a running
 * distance. It then replaces this symbol's layer array, hands connectors, connections and texts
 * over by layer name, rescales and recentres, and restores rotation and size. textpos picks a text
 * origin through a chain of fallbacks, and completeDesignation, textAllComponents and
 * updateComponentDesignation build Text components that point back to their owner through _f17e3_.
 */
namespace GalriVia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    ///   Represents an FT composite component of a composite circuit.
    /// </summary>
    /// 
    /// <remarks>
    ///   A composite component is one made up of primitive components as
    ///   defined by various classes in the namespace.
    /// </remarks>
    /// 
    public partial class FTComponent : FTPrimitiveComponent, IEnumerable
    {
        /// <summary>
        ///   Completes the symbol of the component from the parts of the FT template symbol.
        /// </summary>
        /// 
        /// <param name="circ_comps">
        ///   List with current components in the circuit.
        /// </param>
        /// 
        /// <param name="pins">
        ///   Number of pins for the composite component.
        /// </param>
        /// 
        /// <param name="remove_lost_connector_obects">
        ///   Indicates if connections and texts of connectors that are no longer
        ///   part of the symbol should be moved or removed.
        /// </param>
        /// 
        /// <param name="pilot_left">
        ///   Indicates if the left pilot part is used.
        /// </param>
        /// 
        /// <param name="pilot_right">
        ///   Indicates if the right pilot part is used.
        /// </param>
        /// 
        /// <param name="pilot_press_left">
        ///   Indicates if the left pressure pilot part is used.
        /// </param>
        /// 
        /// <param name="pilot_press_right">
        ///   Indicates if the right pressure pilot part is used.
        /// </param>
        /// 
        /// <param name="supply_left">
        ///   Indicates if the left supply part is used.
        /// </param>
        /// 
        /// <param name="supply_right">
        ///   Indicates if the right supply part is used.
        /// </param>
        /// 
        /// <param name="dome_actuator">
        ///   Indicates if the dome parts are used.
        /// </param>
        /// 
        /// <param name="dome_left_single">
        ///   Selects the first or the second left dome part.
        /// </param>
        /// 
        /// <param name="dome_right_single">
        ///   Selects the first or the second right dome part.
        /// </param>
        /// 
        /// <param name="spring_left">
        ///   Indicates if a left start part is placed.
        /// </param>
        /// 
        /// <param name="spring_right">
        ///   Indicates if a right start part is placed.
        /// </param>
        /// 
        /// <param name="shift_body1">
        ///   Indicates if the connector part is shifted before the body 1 symbol.
        /// </param>
        /// 
        /// <param name="shift_body2">
        ///   Indicates if the connector part is shifted before the body 2 symbol.
        /// </param>
        /// 
        /// <param name="shift_body3">
        ///   Indicates if the connector part is shifted before the body 3 symbol.
        /// </param>
        /// 
        /// <param name="shift_body4">
        ///   Indicates if the connector part is shifted before the body 4 symbol.
        /// </param>
        /// 
        /// <param name="symLeftManualAct_selected_comp">
        ///   Reference to the left manual actuator symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symRightManualAct_selected_comp">
        ///   Reference to the right manual actuator symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symLeftElPneuAct_selected_comp">
        ///   Reference to the left eletro-pneumatic actuator symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symRightElPneuAct_selected_comp">
        ///   Reference to the right eletro-pneumatic actuator symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symLeftMechAct_selected_comp">
        ///   Reference to the left mechanical actuator symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symRightMechAct_selected_comp">
        ///   Reference to the right mechanical actuator symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symBody1_selected_comp">
        ///   Reference to the body supp 1 symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symBody2_selected_comp">
        ///   Reference to the body supp 2 symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symBody3_selected_comp">
        ///   Reference to the body supp 3 symbol selected by the user.
        /// </param>
        /// 
        /// <param name="symBody4_selected_comp">
        ///   Reference to the body supp 4 symbol selected by the user.
        /// </param>
        /// 
        public void completeSymbol(
            Circuit.ComponentList<FTComponent> circ_comps,
            int pins,
            bool remove_lost_connector_obects,
            bool pilot_left,
            bool pilot_right,
            bool pilot_press_left,
            bool pilot_press_right,
            bool supply_left,
            bool supply_right,
            bool dome_actuator,
            bool dome_left_single,
            bool dome_right_single,
            bool spring_left,
            bool spring_right,
            bool shift_body1,
            bool shift_body2,
            bool shift_body3,
            bool shift_body4,
            FTComponent symLeftManualAct_selected_comp,
            FTComponent symRightManualAct_selected_comp,
            FTComponent symLeftElPneuAct_selected_comp,
            FTComponent symRightElPneuAct_selected_comp,
            FTComponent symLeftMechAct_selected_comp,
            FTComponent symRightMechAct_selected_comp,
            FTComponent symBody1_selected_comp,
            FTComponent symBody2_selected_comp,
            FTComponent symBody3_selected_comp,
            FTComponent symBody4_selected_comp)
        {
            // The template is the only source of the structural parts (start, pilot, supply,
            // entry, dome and connector layers); the user-selected parts come in as parameters.
            FTComponent ft_template = SymbolLibrary.FTTemplate;
            // Rotation, width and height are saved here and written back after the try block, so
            // they are restored even when the catch below discards an exception.
            double ori_rot = this._f1539_.rotation;
            double ori_width = this._f1539_.width;
            double ori_height = this._f1539_.height;
            // Stays 1.0, so the later Scale call changes nothing, when this symbol has no layer
            // named "CON" plus the pin count.
            double con_scale = 1.0;
            // With zero rotation and unit size, layer bounds and connector locations are read in
            // the symbol's own unrotated, unscaled coordinates.
            this._f1539_.rotation = 0.0;
            this._f1539_.width = this._f1539_.height = 1.0;
            try
            {
                // Connector locations are recorded before any layer is replaced and written back
                // after the rescale, so connectors keep their positions. Dictionary.Add throws on
                // a repeated connector, and the outer catch would then abandon the rebuild.
                Dictionary<Connector, PointD> con_ori_pos = new Dictionary<Connector, PointD>();
                foreach (Connector cn in this)
                {
                    con_ori_pos.Add(cn, cn._f1539_.location);
                }

                RectangleD con_bounds = default(RectangleD);

                // Finds the template's connector layer for the requested pin count; for example,
                // pins = 4 looks for a layer named "CON4".
                foreach (FTComponent.Symbol.Layer lyr in ft_template._f1539_.Layers)
                {
                    if (lyr.name.Equals("CON" + pins))
                    {
                        con_bounds = lyr.bound();
                        break;
                    }
                }

                foreach (FTComponent.Symbol.Layer lyr in this._f1539_.Layers)
                {
                    if (lyr.name.Equals("CON" + pins))
                    {
                        // The scale is the height of this symbol's connector layer divided by the
                        // template's; for example, heights 30 and 20 give 1.5, which is applied to
                        // the rebuilt symbol.
                        con_scale = lyr.bound().Height / con_bounds.Height;
                        break;
                    }
                }

                // These constants drive every offset below: suppDist * 3 / 4 gives 18 units of
                // horizontal shift, and suppLenght / 2 gives 12 units of vertical lift.
                const double suppDist = 24;
                const double suppLenght = 24;
                // These slots receive the cloned template parts by layer name; any slot whose
                // layer is missing or whose option is off stays null and is skipped later.
                FTComponent symLeftBody = null;
                FTComponent symLeftBodySupp = null;
                FTComponent symRightBody = null;
                FTComponent symRightBodySupp = null;
                FTComponent symLeftSupp = null;
                FTComponent symRightSupp = null;
                FTComponent symLeftPilot12r = null;
                FTComponent symRightPilot12r = null;
                FTComponent symLeftEntradaSup = null;
                FTComponent symLeftEntrada = null;
                FTComponent symLeftManualAct = null;
                FTComponent symRightEntradaSup = null;
                FTComponent symRightEntrada = null;
                FTComponent symRightManualAct = null;
                FTComponent symLeftElPneuAct = null;
                FTComponent symRightElPneuAct = null;
                FTComponent symLeftMechAct = null;
                FTComponent symRghtMechAct = null;
                FTComponent symCon = null;

                foreach (FTComponent.Symbol.Layer lyr in ft_template._f1539_.Layers)
                {
                    // Each template layer becomes a standalone graphic component holding one deep
                    // clone of the layer, with its reference point reset to (0,0) and its extent
                    // set to the clone's bounds, so it can be placed like any selected part.
                    FTComponent comp = new FTComponent(FTPrimitiveComponent.ComponentType.Graphic);
                    comp._f1539_.Layers = new FTComponent.Symbol.Layer[1];
                    FTComponent.Symbol.Layer new_lyr = lyr.Clone(true, true);
                    comp._f1539_.Layers[0] = new_lyr;
                    new_lyr.reference_x = new_lyr.reference_y = 0.0;
                    RectangleD new_lyr_size = new_lyr.bound();
                    comp._f1539_.extent = new SizeD(new_lyr_size.Width, new_lyr_size.Height);

                    // This test stands outside the else-if chain; the connector part it captures
                    // is later inserted before any body whose shift flag is set.
                    if (lyr.name.Equals("CON" + pins))
                    {
                        symCon = comp;
                    }

                    if (lyr.name.Equals("SPLB"))
                    {
                        symLeftBody = comp;
                    }
                    else if (lyr.name.Equals("SPRB"))
                    {
                        symRightBody = comp;
                    }
                    else if (lyr.name.Equals("SPLT"))
                    {
                        symLeftBodySupp = comp;
                    }
                    else if (lyr.name.Equals("SPRT"))
                    {
                        symRightBodySupp = comp;
                    }
                    else if (lyr.name.Equals("SPLS"))
                    {
                        symLeftSupp = comp;
                    }
                    else if (lyr.name.Equals("SPRS"))
                    {
                        symRightSupp = comp;
                    }
                    else if (lyr.name.Equals("PLTL") && pilot_left != false)
                    {
                        symLeftPilot12r = comp;
                    }
                    else if (lyr.name.Equals("PLTR") && pilot_right != false)
                    {
                        symRightPilot12r = comp;
                    }
                    else if (lyr.name.Equals("PPLTL") && pilot_press_left != false)
                    {
                        symLeftPilot12r = comp;
                    }
                    else if (lyr.name.Equals("PPLTR") && pilot_press_right != false)
                    {
                        symRightPilot12r = comp;
                    }
                    else if (lyr.name.Equals("EXTL1"))
                    {
                        symLeftEntradaSup = comp;
                    }
                    else if (lyr.name.Equals("EXTL2"))
                    {
                        symLeftEntrada = comp;
                    }
                    else if (lyr.name.Equals("EXTL3"))
                    {
                        symLeftManualAct = comp;
                    }
                    else if (lyr.name.Equals("EXTR1"))
                    {
                        symRightEntradaSup = comp;
                    }
                    else if (lyr.name.Equals("EXTR2"))
                    {
                        symRightEntrada = comp;
                    }
                    else if (lyr.name.Equals("EXTR3"))
                    {
                        symRightManualAct = comp;
                    }
                    else if (lyr.name.Equals("EXTSUPL") && supply_left != false)
                    {
                        symLeftElPneuAct = comp;
                    }
                    else if (lyr.name.Equals("EXTSUPR") && supply_right != false)
                    {
                        symRightElPneuAct = comp;
                    }
                    else if (lyr.name.Equals("DOML1") && dome_actuator != false && dome_left_single != false)
                    {
                        symLeftMechAct = comp;
                    }
                    else if (lyr.name.Equals("DOML2") && dome_actuator != false && dome_left_single == false)
                    {
                        symLeftMechAct = comp;
                    }
                    else if (lyr.name.Equals("DOMR1") && dome_actuator != false && dome_right_single != false)
                    {
                        symRghtMechAct = comp;
                    }
                    else if (lyr.name.Equals("DOMR2"))
                    {
                        if (dome_actuator != false && dome_right_single == false)
                        {
                            symRghtMechAct = comp;
                        }
                    }
                }
                // Local aliases of the caller's selections; a null selection means that part is
                // not placed.
                FTComponent symLeftManualAct_selected =
                    symLeftManualAct_selected_comp;
                FTComponent symRightManualAct_selected =
                    symRightManualAct_selected_comp;
                FTComponent symLeftElPneuAct_selected =
                    symLeftElPneuAct_selected_comp;
                FTComponent symRightElPneuAct_selected =
                    symRightElPneuAct_selected_comp;
                FTComponent symLeftMechAct_selected =
                    symLeftMechAct_selected_comp;
                FTComponent symRightMechAct_selected =
                    symRightMechAct_selected_comp;
                FTComponent symBody1_selected =
                    symBody1_selected_comp;
                FTComponent symBody2_selected =
                    symBody2_selected_comp;
                FTComponent symBody3_selected =
                    symBody3_selected_comp;
                FTComponent symBody4_selected =
                    symBody4_selected_comp;
                FTComponent symLeftStart = null;
                FTComponent symRightStart = null;

                // Chooses the left start part. It defaults to SPLB, becomes SPLT when a left
                // electro-pneumatic selection or a left pilot exists, and becomes SPLS when a
                // manual, mechanical or dome part exists; the last test that holds wins. For
                // example, a pilot together with a manual selection gives SPLS.
                if (spring_left)
                {
                    symLeftStart = symLeftBody;
                    bool isLeftActuatorPresent = symLeftElPneuAct_selected != null || symLeftPilot12r != null;
                    if (isLeftActuatorPresent)
                    {
                        symLeftStart = symLeftBodySupp;
                    }

                    bool isLeftActuatorSupPresent = symLeftManualAct_selected != null || symLeftMechAct_selected != null || symLeftMechAct != null;
                    if (isLeftActuatorSupPresent)
                    {
                        symLeftStart = symLeftSupp;
                    }
                }

                // The right start part is chosen in the same order: SPRB by default, then SPRT,
                // then SPRS when the supp test below holds, with the later test winning.
                if (spring_right)
                {
                    symRightStart = symRightBody;
                    bool isRightActuatorPresent = symRightElPneuAct_selected != null || symRightPilot12r != null;
                    if (isRightActuatorPresent)
                    {
                        symRightStart = symRightBodySupp;
                    }

                    bool isRightActuatorSupPresent = symRightManualAct_selected != null || symRightMechAct_selected != null || symLeftMechAct != null;
                    if (isRightActuatorSupPresent)
                    {
                        symRightStart = symRightSupp;
                    }
                }

                // Pilot count for each side: a plain pilot counts 1, a pressure pilot counts 3
                // (plain wins when both flags are set), and supply adds 1. For example, a pressure
                // pilot with supply stores 4 under "pilotL".
                int pilotCountL = 0;
                int pilotCountR = 0;
                if (pilot_left)
                {
                    pilotCountL = 1;
                }
                else if (pilot_press_left)
                {
                    pilotCountL = 3;
                }

                if (supply_left)
                {
                    pilotCountL++;
                }

                // DebugCheck.Assert only checks that setValue returned a non-null result; the
                // value is stored either way.
                DebugCheck.Assert(this._f182f_.setValue("pilotL", pilotCountL) != null);

                if (pilot_right)
                {
                    pilotCountR = 1;
                }
                else if (pilot_press_right)
                {
                    pilotCountR = 3;
                }

                if (supply_right)
                {
                    pilotCountR++;
                }

                DebugCheck.Assert(this._f182f_.setValue("pilotR", pilotCountR) != null);

                // springL is "TRUE" only when a left start part was chosen and
                // symLeft_selectedValvula returns false for both the left and the right manual
                // selections.
                string springL =
                    ((symLeftStart != null &&
                      !symLeft_selectedValvula(symLeftManualAct_selected) &&
                      !symLeft_selectedValvula(symRightManualAct_selected)) ?
                     "TRUE" : "FALSE");

                DebugCheck.Assert(this._f182f_.setValue("springL", springL) != null);

                string springR =
                    ((symRightStart != null &&
                      !symLeft_selectedValvula(symLeftManualAct_selected) &&
                      !symLeft_selectedValvula(symRightManualAct_selected)) ?
                      "TRUE" : "FALSE");

                DebugCheck.Assert(this._f182f_.setValue("springR", springR) != null);

                // The direction values come from the mechanical selections and are stored without
                // the assertion used for the other values.
                string dirL = selected_directional_test(symLeftMechAct_selected);
                string dirR = selected_directional_test(symRightMechAct_selected);

                this._f182f_.setValue("dirL", dirL);
                this._f182f_.setValue("dirR", dirR);

                // Collects the new layers in drawing order; its contents become this symbol's
                // layer array further below.
                ArrayList comp_list = new ArrayList();

                // Running horizontal distance, passed by reference to symLayerDistributeFT61 and
                // by value to symLayerShift; the right-side parts are placed relative to it after
                // the bodies.
                double compDist = 0;

                // These connectors belong to the cloned selected layers. They later receive
                // connections, designations and texts from original connectors whose layers did
                // not survive the rebuild.
                Connector symLeftMech_con = null;
                Connector symLeftEl_con = null;
                Connector symLeftPneu_con = null;
                Connector symLeftHydr_con = null;

                Connector symRightMech_con = null;
                Connector symRightEl_con = null;
                Connector symRightPneu_con = null;
                Connector symRightHydr_con = null;

                // The left entry part depends on how far left the stacked actuators were pushed:
                // reference_x below 0 selects EXTL1, and below -24 selects EXTL2, which takes
                // precedence.
                bool move_left_valv_up = false;
                bool move_left_valv_down = false;
                if (symLeftMechAct_selected != null)
                {
                    FTComponent.Symbol.Layer symLeftMechAct_layer = symLeftMechAct_selected._f1539_.Layers[0].Clone(true, true);
                    comp_list.Add(symLeftMechAct_layer);
                    symLeftMech_con = symLeftMechAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Mechanical);
                    // When the mechanical actuator shares the side with a manual or
                    // electro-pneumatic one, it is narrowed to 0.7 width and lifted by 12 units.
                    // It is also moved 18 left when a start part exists without a pilot.
                    if (symLeftManualAct_selected != null || symLeftElPneuAct_selected != null)
                    {
                        symLeftMechAct_layer.width = 0.7;
                        symLeftMechAct_layer.reference_y = symLeftMechAct_layer.reference_y - suppLenght / 2;
                        if (symLeftStart != null && symLeftPilot12r == null)
                        {
                            symLeftMechAct_layer.reference_x = symLeftMechAct_layer.reference_x - suppDist * 3 / 4;
                        }
                    }

                    // Each further condition moves the layer another 18 units left. For example, a
                    // layer at 0 with a start part, no pilot and both manual and electro-pneumatic
                    // selections ends at -36, which is below -24, so EXTL2 is used.
                    if (symLeftManualAct_selected != null && symLeftElPneuAct_selected != null)
                    {
                        symLeftMechAct_layer.reference_x = symLeftMechAct_layer.reference_x - suppDist * 3 / 4;
                    }

                    if (symLeftPilot12r != null)
                    {
                        symLeftMechAct_layer.reference_x = symLeftMechAct_layer.reference_x - suppDist * 3 / 4;
                    }

                    if (symLeftMechAct_layer.reference_x < 0)
                    {
                        move_left_valv_up = true;
                    }

                    if (symLeftMechAct_layer.reference_x < -suppDist)
                    {
                        move_left_valv_down = true;
                    }
                }

                // The manual actuator is narrowed and lifted only when an electro-pneumatic
                // selection is also present; it sets the same entry flags as the mechanical
                // actuator.
                if (symLeftManualAct_selected != null)
                {
                    FTComponent.Symbol.Layer symLeftManualAct_layer = symLeftManualAct_selected._f1539_.Layers[0].Clone(true, true);
                    comp_list.Add(symLeftManualAct_layer);
                    if (symLeftElPneuAct_selected != null)
                    {
                        symLeftManualAct_layer.width = 0.7;
                        symLeftManualAct_layer.reference_y = symLeftManualAct_layer.reference_y - suppLenght / 2;
                        if (symLeftStart != null && symLeftPilot12r == null)
                        {
                            symLeftManualAct_layer.reference_x = symLeftManualAct_layer.reference_x - suppDist * 3 / 4;
                        }
                    }

                    if (symLeftPilot12r != null)
                    {
                        symLeftManualAct_layer.reference_x = symLeftManualAct_layer.reference_x - suppDist * 3 / 4;
                    }

                    if (symLeftManualAct_layer.reference_x < 0)
                    {
                        move_left_valv_up = true;
                    }

                    if (symLeftManualAct_layer.reference_x < -suppDist)
                    {
                        move_left_valv_down = true;
                    }
                }

                if (move_left_valv_down)
                {
                    // The entry parts come from the template layers EXTL2 or EXTL1, cloned again
                    // so the template component is never placed directly.
                    comp_list.Add(symLeftEntrada._f1539_.Layers[0].Clone(true, true));
                }
                else if (move_left_valv_up)
                {
                    comp_list.Add(symLeftEntradaSup._f1539_.Layers[0].Clone(true, true));
                }

                if (symLeftElPneuAct_selected != null)
                {
                    // The electrical, pneumatic and hydraulic connectors are taken from the clone
                    // that is placed; it is moved 18 units left when a pilot sits on that side.
                    FTComponent.Symbol.Layer symLeftElPneuAct_layer = symLeftElPneuAct_selected._f1539_.Layers[0].Clone(true, true);
                    comp_list.Add(symLeftElPneuAct_layer);
                    symLeftEl_con = symLeftElPneuAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Electrical);
                    symLeftPneu_con = symLeftElPneuAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Pneumatic);
                    symLeftHydr_con = symLeftElPneuAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Hydraulic);
                    if (symLeftPilot12r != null)
                    {
                        symLeftElPneuAct_layer.reference_x = symLeftElPneuAct_layer.reference_x - suppDist * 3 / 4;
                    }
                }

                // The left parts are appended in this order: pilot, supply, start; that order is
                // their drawing order in the final layer array.
                if (symLeftPilot12r != null)
                {
                    comp_list.Add(symLeftPilot12r._f1539_.Layers[0].Clone(true, true));
                }

                if (symLeftElPneuAct != null)
                {
                    comp_list.Add(symLeftElPneuAct._f1539_.Layers[0].Clone(true, true));
                }

                if (symLeftStart != null)
                {
                    comp_list.Add(symLeftStart._f1539_.Layers[0].Clone(true, true));
                }

                // With a dome part and a start part, the EXTL3 template part is added first. The
                // dome is then distributed, and its count (lmech) is local and discarded.
                if (symLeftMechAct != null)
                {
                    if (symLeftStart != null)
                    {
                        comp_list.Add(symLeftManualAct._f1539_.Layers[0].Clone(true, true));
                    }

                    int lmech = 0;
                    symLayerDistributeFT61(symLeftMechAct, comp_list, ref compDist, ref lmech);
                }

                // lpump is shared by the four body calls through its reference, so each body
                // continues the count left by the previous one.
                int lpump = 0;
                if (symBody1_selected != null)
                {
                    // When a body's shift flag is set, the connector part is placed at the current
                    // distance before that body, so it comes before the body in the row.
                    if (shift_body1)
                    {
                        symLayerShift(comp_list, symCon, compDist);
                    }

                    symLayerDistributeFT61(symBody1_selected, comp_list, ref compDist, ref lpump);
                }

                if (symBody2_selected != null)
                {
                    if (shift_body2)
                    {
                        symLayerShift(comp_list, symCon, compDist);
                    }

                    symLayerDistributeFT61(symBody2_selected, comp_list, ref compDist, ref lpump);
                }

                if (symBody3_selected != null)
                {
                    if (shift_body3)
                    {
                        symLayerShift(comp_list, symCon, compDist);
                    }

                    symLayerDistributeFT61(symBody3_selected, comp_list, ref compDist, ref lpump);
                }

                if (symBody4_selected != null)
                {
                    if (shift_body4)
                    {
                        symLayerShift(comp_list, symCon, compDist);
                    }

                    symLayerDistributeFT61(symBody4_selected, comp_list, ref compDist, ref lpump);
                }

                // The right side mirrors the left, with two differences: offsets are added instead
                // of subtracted, and each part is placed through symLayerShift at the current
                // compDist.
                bool move_right_valv_up = false;
                bool move_right_valv_down = false;

                if (symRghtMechAct != null)
                {
                    // With a right start part, the EXTR3 template part is placed before the right
                    // dome part.
                    if (symRightStart != null)
                    {
                        symLayerShift(comp_list, symRightManualAct, compDist);
                    }

                    int rmech = 0;
                    symLayerDistributeFT61(symRghtMechAct, comp_list, ref compDist, ref rmech);
                }

                if (symRightMechAct_selected != null)
                {
                    FTComponent.Symbol.Layer symRightMechAct_layer = symLayerShift(comp_list, symRightMechAct_selected, compDist);
                    symRightMech_con = symRightMechAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Mechanical);

                    // The same stacking rules as on the left apply, with the 18-unit moves going
                    // right.
                    if (symRightManualAct_selected != null || symRightElPneuAct_selected != null)
                    {
                        symRightMechAct_layer.width = 0.7;
                        symRightMechAct_layer.reference_y = symRightMechAct_layer.reference_y - suppLenght / 2;
                        if (symRightStart != null && symRightPilot12r == null)
                        {
                            symRightMechAct_layer.reference_x = symRightMechAct_layer.reference_x + suppDist * 3 / 4;
                        }
                    }

                    if (symRightManualAct_selected != null && symRightElPneuAct_selected != null)
                    {
                        symRightMechAct_layer.reference_x = symRightMechAct_layer.reference_x + suppDist * 3 / 4;
                    }

                    if (symRightPilot12r != null)
                    {
                        symRightMechAct_layer.reference_x = symRightMechAct_layer.reference_x + suppDist * 3 / 4;
                    }

                    // The right entry tests are measured from compDist. For example, compDist 100
                    // and reference_x 130 give 30, which is above 24, so EXTR2 is chosen; 110
                    // would give 10 and choose EXTR1.
                    if ((symRightMechAct_layer.reference_x - compDist) > 0)
                    {
                        move_right_valv_up = true;
                    }

                    if ((symRightMechAct_layer.reference_x - compDist) > suppDist)
                    {
                        move_right_valv_down = true;
                    }
                }

                if (symRightManualAct_selected != null)
                {
                    FTComponent.Symbol.Layer symRightManualAct_layer =
                        symLayerShift(comp_list, symRightManualAct_selected, compDist);

                    if (symRightElPneuAct_selected != null)
                    {
                        symRightManualAct_layer.width = 0.7;
                        symRightManualAct_layer.reference_y = symRightManualAct_layer.reference_y - suppLenght / 2;
                        if (symRightStart != null && symRightPilot12r == null)
                        {
                            symRightManualAct_layer.reference_x = symRightManualAct_layer.reference_x + suppDist * 3 / 4;
                        }
                    }

                    if (symRightPilot12r != null)
                    {
                        symRightManualAct_layer.reference_x = symRightManualAct_layer.reference_x + suppDist * 3 / 4;
                    }

                    if ((symRightManualAct_layer.reference_x - compDist) > 0)
                    {
                        move_right_valv_up = true;
                    }

                    if ((symRightManualAct_layer.reference_x - compDist) > suppDist)
                    {
                        move_right_valv_down = true;
                    }
                }

                // EXTR2 takes precedence over EXTR1, as on the left.
                if (move_right_valv_down)
                {
                    symLayerShift(comp_list, symRightEntrada, compDist);
                }
                else if (move_right_valv_up)
                {
                    symLayerShift(comp_list, symRightEntradaSup, compDist);
                }

                if (symRightElPneuAct_selected != null)
                {
                    // The right electrical, pneumatic and hydraulic connectors come from the
                    // placed layer that symLayerShift returns.
                    FTComponent.Symbol.Layer symRightElPneuAct_layer = symLayerShift(comp_list, symRightElPneuAct_selected, compDist);
                    symRightEl_con = symRightElPneuAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Electrical);
                    symRightPneu_con = symRightElPneuAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Pneumatic);
                    symRightHydr_con = symRightElPneuAct_layer.getConnector(FTPrimitiveComponent.ConnectorType.Hydraulic);

                    if (symRightPilot12r != null)
                    {
                        symRightElPneuAct_layer.reference_x = symRightElPneuAct_layer.reference_x + suppDist * 3 / 4;
                    }
                }

                // The right parts are placed in this order: pilot, supply, start.
                if (symRightPilot12r != null)
                {
                    symLayerShift(comp_list, symRightPilot12r, compDist);
                }

                if (symRightElPneuAct != null)
                {
                    symLayerShift(comp_list, symRightElPneuAct, compDist);
                }

                if (symRightStart != null)
                {
                    symLayerShift(comp_list, symRightStart, compDist);
                }

                // The symbol is rebuilt only when at least one layer was gathered; otherwise only
                // the property values set above change.
                if (comp_list.Count > 0)
                {
                    // concord keeps the origin of the first connector of the original CON layer;
                    // comparing it with the rebuilt CON layer shows whether the connector strip
                    // moved sideways.
                    PointD concord = default(PointD);

                    // save connection and text than update all layers.

                    Dictionary<string, FTComponent.Symbol.Layer> ori_comp_layers =
                        new Dictionary<string, FTComponent.Symbol.Layer>();
                    // Original layers that carry connectors are indexed by name so that same-named
                    // new layers can take over their connectors; Add throws if two such layers
                    // share a name.
                    foreach (FTComponent.Symbol.Layer lyr in this._f1539_.Layers)
                    {
                        if (lyr.connectors != null && lyr.connectors.Length > 0)
                        {
                            ori_comp_layers.Add(lyr.name, lyr);
                            if (lyr.name.StartsWith("CON"))
                            {
                                concord = lyr.connectors[0].Origin;
                            }
                        }
                    }

                    // The CAM layer is fetched before the array is replaced, so it can be put back
                    // as the last layer afterwards.
                    FTComponent.Symbol.Layer cam =
                        this._f1539_.getLayer("CAM");
                    int i = 0;
                    this._f1539_.Layers = new FTComponent.Symbol.Layer[comp_list.Count];
                    // A new layer whose name matches an original layer takes the original's
                    // connectors, fillAlpha and reference_y_before_move, keeping existing
                    // connections attached. A matched name is removed from the index, so whatever
                    // remains belongs to layers that are gone. Connectors on unmatched new layers
                    // are pointed at this component.
                    foreach (FTComponent.Symbol.Layer lyr in comp_list)
                    {
                        this._f1539_.Layers[i++] = lyr;
                        if (ori_comp_layers.ContainsKey(lyr.name))
                        {
                            FTComponent.Symbol.Layer ori_lyr = ori_comp_layers[lyr.name];
                            lyr.fillAlpha = ori_lyr.fillAlpha;
                            lyr.reference_y_before_move = ori_lyr.reference_y_before_move;
                            lyr.connectors = ori_lyr.connectors;
                            ori_comp_layers.Remove(lyr.name);
                        }
                        else if (lyr.connectors != null)
                        {
                            foreach (Connector pm in lyr.connectors)
                            {
                                pm.component = this;
                            }
                        }
                    }

                    // The connectors left on vanished layers are handled by type. Pneumatic and
                    // hydraulic ones pass their connection, line and text to the new
                    // electro-pneumatic connectors. Mechanical and electrical ones pass only their
                    // designation and text. Any other type is disconnected and its text and lost
                    // connection are removed from the circuit.
                    if (remove_lost_connector_obects && ori_comp_layers.Count > 0)
                    {
                        // find any other ori lyr layer. update connections and lost connectors.
                        foreach (FTComponent.Symbol.Layer lyr in ori_comp_layers.Values)
                        {
                            foreach (Connector pm in lyr.connectors)
                            {
                                if (pm.connectorType == FTPrimitiveComponent.ConnectorType.Pneumatic ||
                                    pm.connectorType == FTPrimitiveComponent.ConnectorType.Hydraulic)
                                {
                                    // The side is chosen by the layer name: a name ending in "R"
                                    // in any case, such as "EXTSUPR", maps to the right
                                    // connectors, and any other name maps to the left.
                                    Connector ori_pcon =
                                        lyr.name.ToUpper().EndsWith("R") ?
                                        symRightPneu_con : symLeftPneu_con;
                                    Connector ori_hcon =
                                        lyr.name.ToUpper().EndsWith("R") ?
                                        symRightHydr_con : symLeftHydr_con;
                                    Connector ori_con =
                                        pm.connectorType == FTPrimitiveComponent.ConnectorType.Pneumatic ?
                                        ori_pcon : ori_hcon;
                                    if (ori_con != null)
                                    {
                                        ori_con.designation = pm.designation;
                                        // The connection is relinked in both directions, and the
                                        // old connector is cleared so it no longer holds it. The
                                        // wire end is then moved by the difference between the new
                                        // and old locations; for example, new (10,5) and old (4,5)
                                        // give a move of (6,0).
                                        if (pm.connection != null)
                                        {
                                            ori_con.connection = pm.connection;
                                            ori_con.connection.connection = ori_con;
                                            ori_con.pinName = pm.pinName;
                                            pm.connection = null;
                                            if (pm.line != null)
                                            {
                                                ori_con.line = pm.line;
                                                ori_con.line.connector = ori_con;
                                                pm.line = null;
                                                ori_con.translateEnd(ori_con, ori_con._f1539_.location.X - pm._f1539_.location.X, ori_con._f1539_.location.Y - pm._f1539_.location.Y);
                                            }
                                            else
                                            {
                                                ori_con.connection.translateEnd(ori_con, ori_con._f1539_.location.X - pm._f1539_.location.X, ori_con._f1539_.location.Y - pm._f1539_.location.Y);
                                            }
                                        }

                                        // The text component is re-owned by pointing its _f17e3_
                                        // back at the new connector.
                                        if (pm.text != null)
                                        {
                                            ori_con.text = pm.text;
                                            ori_con.text._f17e3_ = ori_con;
                                            pm.text = null;
                                        }
                                    }
                                }
                                else if (pm.connectorType == FTPrimitiveComponent.ConnectorType.Mechanical ||
                                         pm.connectorType == FTPrimitiveComponent.ConnectorType.Electrical)
                                {
                                    // Mechanical connectors take the right side only when the
                                    // layer name contains "MECHR"; electrical ones use the same
                                    // "ends with R" rule as pneumatic ones.
                                    Connector ori_mcon =
                                        lyr.name.ToUpper().Contains("MECHR") ?
                                        symRightMech_con : symLeftMech_con;
                                    Connector ori_econ =
                                        lyr.name.ToUpper().EndsWith("R") ?
                                        symRightEl_con : symLeftEl_con;
                                    Connector ori_con =
                                        pm.connectorType == FTPrimitiveComponent.ConnectorType.Mechanical ?
                                        ori_mcon : ori_econ;
                                    if (ori_con != null)
                                    {
                                        ori_con.designation = pm.designation;
                                        if (pm.text != null)
                                        {
                                            ori_con.text = pm.text;
                                            ori_con.text._f17e3_ = ori_con;
                                            pm.text = null;
                                        }
                                    }
                                }
                                else
                                {
                                    // For other types, connections are removed first; the text is
                                    // then dropped from its group's member list and from the
                                    // circuit, and so is any component returned by
                                    // removeLostConnection.
                                    if (pm.connection != null)
                                    {
                                        pm.removeAllConnections();
                                    }

                                    if (pm.text != null)
                                    {
                                        if (pm.text._f17be_ != null &&
                                            pm.text._f17be_._f17bd_.Contains(pm.text))
                                        {
                                            pm.text._f17be_._f17bd_.Remove(pm.text);
                                        }

                                        Circuit.removeComponent(circ_comps, pm.text);
                                    }

                                    FTComponent crc = pm.removeLostConnection(circ_comps);
                                    if (crc != null)
                                    {
                                        if (pm.component._f17be_ != null &&
                                            pm.component._f17be_._f17bd_.Contains(crc))
                                        {
                                            pm.component._f17be_._f17bd_.Remove(crc);
                                        }

                                        Circuit.removeComponent(circ_comps, crc);
                                    }
                                }
                            }
                        }
                    }

                    // A group with fewer than two members left is removed from the circuit and
                    // unlinked from this component and its _f1539_.
                    if (this._f17be_ != null && this._f17be_._f17bd_.Count < 2)
                    {
                        Circuit.removeComponent(circ_comps, this._f17be_);
                        this._f17be_ = null;
                        this._f1539_.groupItem = null;
                    }

                    PointD ori_origin = this._f1539_.origin;
                    SizeD ori_extent = this._f1539_.extent;
                    // The rebuilt layers are scaled by con_scale, so that, for example, at 1.5 the
                    // new parts match a connector strip 1.5 times the template's height.
                    this._f1539_.Scale(con_scale, true, true);

                    // the component' drawing point of reference does not change when the pin connector dimensions change.
                    this._f1539_.origin = ori_origin;
                    this._f1539_.extent = ori_extent;

                    // Connectors that existed before the rebuild are put back at their recorded
                    // locations after the scale.
                    foreach (Connector cn in this)
                    {
                        if (con_ori_pos.ContainsKey(cn))
                        {
                            cn._f1539_.location = con_ori_pos[cn];
                        }
                    }

                    // The extremes start at 0, so the box always includes the point (0,0). For
                    // example, layers spanning x 10..50 give minX 0 and maxX 50, so the centre is
                    // 25, not 30.
                    double minX = 0;
                    double maxX = 0;
                    double minY = 0;
                    double maxY = 0;
                    double conX = 0;
                    foreach (FTComponent.Symbol.Layer lyr in this._f1539_.Layers)
                    {
                        RectangleD bounds = lyr.bound();
                        if (bounds.X < minX)
                        {
                            minX = bounds.X;
                        }

                        if (bounds.X + bounds.Width > maxX)
                        {
                            maxX = bounds.X + bounds.Width;
                        }

                        if (bounds.Y < minY)
                        {
                            minY = bounds.Y;
                        }

                        if (bounds.Y + bounds.Height > maxY)
                        {
                            maxY = bounds.Y + bounds.Height;
                        }
                    }

                    // Every layer is moved so that the centre of that box becomes the symbol's
                    // (0,0).
                    double gox = (minX + maxX) / 2;
                    double goy = (minY + maxY) / 2;
                    foreach (FTComponent.Symbol.Layer lyr in this._f1539_.Layers)
                    {
                        lyr.reference_x -= gox;
                        lyr.reference_y -= goy;

                        if (lyr.name.StartsWith("CON"))
                        {
                            if (lyr.connectors != null && lyr.connectors.Length > 0)
                            {
                                // conX is the sideways move of the connector strip compared with
                                // its position before the rebuild, measured after recentring.
                                conX = lyr.connectors[0].Origin.X - concord.X;
                            }
                        }
                    }

                    RectangleD bboxs = this._f1539_.bound();
                    // With no strip movement, the origin moves so the new bounds are centred where
                    // the old extent was. For example, extent width 100 and new width 120 move
                    // origin x by 50 - 60 = -10.
                    if (MathUtil.IsZero(conX))
                    {
                        this._f1539_.origin = new PointD(
                            this._f1539_.origin.X + this._f1539_.extent.Width / 2 - bboxs.Width / 2,
                            this._f1539_.origin.Y + this._f1539_.extent.Height / 2 - bboxs.Height / 2);
                    }
                    else
                    {
                        // Otherwise the strip offset, scaled by the original width, is rotated by
                        // the original rotation (first argument 1 gives the x part and 0 the y
                        // part, as at the other call sites) and subtracted, so the connectors stay
                        // in place on the drawing.
                        double cx = FTPrimitiveComponent.rotatePoint(1, ori_rot, conX * ori_width, 0);
                        double cy = FTPrimitiveComponent.rotatePoint(0, ori_rot, conX * ori_width, 0);
                        this._f1539_.origin = new PointD(
                            this._f1539_.origin.X - cx + this._f1539_.extent.Width / 2 - bboxs.Width / 2,
                            this._f1539_.origin.Y - cy + this._f1539_.extent.Height / 2 - bboxs.Height / 2);
                    }

                    // The extent becomes the new bounds only after the origin has been computed
                    // from the old extent.
                    this._f1539_.extent = new SizeD(bboxs.Width, bboxs.Height);

                    // restore cam after new components and reset the group image.
                    if (cam != null)
                    {
                        // The CAM layer is moved to the end. If it is then last, the saved CAM
                        // object is put in that slot, and its groupItem is copied to every layer
                        // except those whose names start with "CON".
                        this._f1539_.bringLayerToEnd("CAM");

                        if (this._f1539_.Layers[this._f1539_.Layers.Length - 1].name == "CAM")
                        {
                            this._f1539_.Layers[this._f1539_.Layers.Length - 1] = cam;
                            foreach (FTComponent.Symbol.Layer lyr in this._f1539_.Layers)
                            {
                                if (lyr.name.StartsWith("CON"))
                                {
                                    continue;
                                }

                                lyr.groupItem = cam.groupItem;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // These always run, so the caller sees the original rotation and size whether the
            // rebuild completed or stopped at an exception.
            this._f1539_.rotation = ori_rot;
            this._f1539_.width = ori_width;
            this._f1539_.height = ori_height;
        }

        /// <summary>
        /// Returns a text origin for a connector's designation and sets its anchor and alignment
        /// through three fallbacks: the symbol specification table, then getpos, then a position
        /// worked out from the connector's side. A failure in either of the first two steps is
        /// discarded and the next one is tried.
        /// </summary>
        private static PointD textpos(
            FTComponent comp,
            Connector con,
            out FTComponent.Symbol.TextAnchor anchor,
            out FTComponent.Symbol.TextAlignment alignment,
            ref double text_size,
            double zoom_scale)
        {
            try
            {
                // The specification table is keyed by the upper-cased symbol name, and its
                // per-connector entries by the upper-cased pin name; a connector with no pin name
                // skips this step.
                if (con != null && !String.IsNullOrEmpty(con.pinName) &&
                   !String.IsNullOrEmpty(comp._f150d_.sym_name))
                {
                    string symbolFile = comp._f150d_.sym_name.ToUpper();
                    if (SymbolLibrary.SymbolSpecification != null &&
                       SymbolLibrary.SymbolSpecification.ContainsKey(symbolFile))
                    {
                        ComponentSpecification cs = SymbolLibrary.SymbolSpecification[symbolFile];
                        if (cs.con_descr_pos != null &&
                           cs.con_descr_pos.ContainsKey(con.pinName.ToUpper()))
                        {
                            DesignationPos dp =
                                cs.con_descr_pos[con.pinName.ToUpper()];
                            anchor = dp.anchor;
                            alignment = dp.alignment;
                            PointD cpos = con.Center;
                            double posX = cpos.X;
                            PointD cpos2 = con.Center;
                            double posY = cpos2.Y;

                            // The anchor and alignment offsets are applied before the table's own
                            // offset. For example, centre (100,50), anchor Right, alignment Center
                            // and table offset (2,3) give (92,48).
                            if (anchor == FTComponent.Symbol.TextAnchor.Right)
                            {
                                posX -= 10;
                            }
                            else if (anchor == FTComponent.Symbol.TextAnchor.Center)
                            {
                                posX -= 5;
                            }

                            if (alignment == FTComponent.Symbol.TextAlignment.Bottom)
                            {
                                posY -= 10;
                            }
                            else if (alignment == FTComponent.Symbol.TextAlignment.Center)
                            {
                                posY -= 5;
                            }

                            return new PointD(
                                posX + dp.pos.X,
                                posY + dp.pos.Y);
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                // getpos is given a throwaway designation of "?"; only its position, anchor,
                // alignment and text size are used here.
                string designation = "?";
                return comp.getpos(con, out anchor, out alignment, ref text_size, ref designation, true, zoom_scale);
            }
            catch
            {
            }

            // The last fallback starts from a centred anchor and alignment at the connector origin
            // and then adjusts both for the side the connector sits on.
            anchor = FTComponent.Symbol.TextAnchor.Center;
            alignment = FTComponent.Symbol.TextAlignment.Center;
            Connector.Pos conPos = con.Position();
            PointD conOrigin1 = con.Origin;
            double posXconOrigin1 = conOrigin1.X;
            PointD conOrigin2 = con.Origin;
            double posYconOrigin2 = conOrigin2.Y;

            // The connector location is rotated back by the component's rotation, so the tests
            // below see which half of the unrotated symbol the connector is in.
            double conX = FTPrimitiveComponent.rotatePoint(1, -comp._f1539_.rotation, con._f1539_.location.X, con._f1539_.location.Y);
            double conY = FTPrimitiveComponent.rotatePoint(0, -comp._f1539_.rotation, con._f1539_.location.X, con._f1539_.location.Y);

            // Left and right connectors put the text 5 units outside, with bottom alignment in
            // both cases. The y offset is +10 when the connector lies above the centre (conY < 0)
            // and -10 otherwise.
            if (conPos == Connector.Pos.Left)
            {
                anchor = FTComponent.Symbol.TextAnchor.Right;
                posXconOrigin1 -= 5;
                if (conY < 0)
                {
                    alignment = FTComponent.Symbol.TextAlignment.Bottom;
                    posYconOrigin2 += 10;
                }
                else
                {
                    alignment = FTComponent.Symbol.TextAlignment.Bottom;
                    posYconOrigin2 -= 10;
                }
            }
            else if (conPos == Connector.Pos.Right)
            {
                anchor = FTComponent.Symbol.TextAnchor.Left;
                posXconOrigin1 += 5;
                if (conY < 0)
                {
                    alignment = FTComponent.Symbol.TextAlignment.Bottom;
                    posYconOrigin2 += 10;
                }
                else
                {
                    alignment = FTComponent.Symbol.TextAlignment.Bottom;
                    posYconOrigin2 -= 10;
                }
            }

            // This is a separate if, so a top or bottom position applies its own settings. For
            // example, a top connector with conX = -3 gets bottom alignment, y - 5, anchor Right
            // and x - 10.
            if (conPos == Connector.Pos.Top)
            {
                alignment = FTComponent.Symbol.TextAlignment.Bottom;
                posYconOrigin2 -= 5;
                if (conX < 0)
                {
                    anchor = FTComponent.Symbol.TextAnchor.Right;
                    posXconOrigin1 -= 10;
                }
                else
                {
                    anchor = FTComponent.Symbol.TextAnchor.Left;
                    posXconOrigin1 += 10;
                }
            }
            else if (conPos == Connector.Pos.Bottom)
            {
                alignment = FTComponent.Symbol.TextAlignment.Top;
                posYconOrigin2 += 5;
                if (conX < 0)
                {
                    anchor = FTComponent.Symbol.TextAnchor.Right;
                    posXconOrigin1 -= 10;
                }
                else
                {
                    anchor = FTComponent.Symbol.TextAnchor.Left;
                    posXconOrigin1 += 10;
                }
            }

            return new PointD(
                posXconOrigin1,
                posYconOrigin2);
        }

        /// <summary>
        ///   Completes the connection designations.
        /// </summary>
        /// 
        /// <param name="circ">
        ///   The current circuit.
        /// </param>
        /// 
        /// <param name="con">
        ///   The connector whose designation is to be completed.
        /// </param>
        /// 
        /// <param name="designation">
        ///     The designation.
        /// </param>
        /// 
        /// <param name="display_checked">
        ///   Indicates if the designation is to be visible.
        /// </param>
        /// 
        /// <param name="text_size">
        ///   The text size.
        /// </param>
        /// 
        /// <returns>
        ///   The generated text component or <b>null</b>.
        /// </returns>
        /// 
        public static FTComponent completeDesignation(
            Circuit circ,
            Connector con,
            string designation,
            bool display_checked,
            double text_size)
        {
            // cmp stays null unless a new text component is created; updating an existing text
            // returns null as well.
            FTComponent cmp = null;
            con.designation = designation;

            // The text is shown only when display is requested and the designation is non-empty.
            bool t_visible = display_checked && con.designation != null &&
                             con.designation.Length > 0;
            bool needs_new_text = false;
            // For an MO-linked connector, the designation text belongs to the component (_f150e_)
            // rather than the connector. The component's designation is overwritten, and its
            // _f17f6_ is hidden.
            bool is_MO_component = con.moLink != null && con.moLink.isMO;
            FTComponent text = is_MO_component ? con.component._f150e_ : con.text;

            string[] txt = new string[1];
            if (is_MO_component)
            {
                con.component.designation = designation;
                con.component._f17f6_.visible = false;
                txt[0] = con.component.designation + Program.app_stamp;
            }
            else
            {
                // The text is the component designation, a dot and the connector designation,
                // followed by Program.app_stamp; for example, "K1" and "X2" give "K1.X2" plus the
                // stamp.
                txt[0] = con.component.designation + "." + con.designation + Program.app_stamp;
            }

            if (text != null)
            {
                // An existing text is reused only if the circuit still holds a component with its
                // ID; a stale reference leads to a new text when the designation should be
                // visible.
                FTComponent existing_text = circ.getComponent(text.ID);
                if (existing_text != null)
                {
                    existing_text._f1539_.style.text = txt;
                    // visible is changed only in schematic-value circuits, while displayed always
                    // follows the visibility test.
                    if (circ.circuitValueType == Circuit.CircuitValueType.SchematicValue)
                    {
                        existing_text._f1539_.visible = t_visible;
                    }

                    existing_text._f1539_.displayed = t_visible;
                }
                else
                {
                    needs_new_text = t_visible;
                }
            }
            else
            {
                needs_new_text = t_visible;
            }

            if (needs_new_text)
            {
                cmp = new FTComponent(FTPrimitiveComponent.ComponentType.Text);
                FTComponent.Symbol.TextAnchor ta = FTComponent.Symbol.TextAnchor.Right;
                FTComponent.Symbol.TextAlignment ga = FTComponent.Symbol.TextAlignment.Center;

                cmp._f1539_.extent.Width = 10;
                cmp._f1539_.extent.Height = 10;

                // The text goes on the component's own layer or on the circuit's annotation layer,
                // depending on the circuit setting.
                cmp._f1539_.layer = circ.sameAsAnotationFormat ? con.component._f1539_.layer : circ.anotationLayerName;
                if (is_MO_component)
                {
                    // A null connector makes textpos position the text for the component as a
                    // whole.
                    cmp._f1539_.origin = textpos(con.component, (Connector)null, out ta, out ga, ref text_size, circ.zoomScale);
                    cmp._f1539_.style = new FTComponent.Symbol.TextStyle(
                        txt,
                        "Arial",
                        text_size,
                        FontStyle.Regular,
                        0.0,
                        Color.Black,
                        ta,
                        ga,
                        FTComponent.Symbol.TextStyle.TextLocation.Below);
                    con.component._f150e_ = cmp;
                    cmp._f17e3_ = con.component;
                }
                else
                {
                    cmp._f1539_.origin = textpos(con.component, con, out ta, out ga, ref text_size, circ.zoomScale);
                    cmp._f1539_.style = new FTComponent.Symbol.TextStyle(
                        txt,
                        "Arial",
                        text_size,
                        FontStyle.Regular,
                        0.0,
                        Color.Black,
                        ta,
                        ga,
                        FTComponent.Symbol.TextStyle.TextLocation.Below);
                    con.text = cmp;
                    cmp._f17e3_ = con;
                }

                // The text is added to the circuit and resolveAllTexts runs before the text is
                // fitted to the component.
                circ.Components.Add(cmp);
                circ.resolveAllTexts();

                // The component's draw rotation and scales are reset, and the fit uses the centre
                // of origin plus half the extent; for example, origin (10,20) and extent (40,30)
                // give (30,35).
                con.component._f1539_.drawRotation = 0.0;
                con.component._f1539_.drawScaleX = 1.0;
                con.component._f1539_.drawScaleY = 1.0;
                double centerx = con.component._f1539_.origin.X + con.component._f1539_.extent.Width / 2.0;
                double centery = con.component._f1539_.origin.Y + con.component._f1539_.extent.Height / 2.0;
                cmp.FitComponentPosition(
                    con.component,
                    con.component._f1539_.width,
                    con.component._f1539_.height,
                    con.component._f1539_.rotation,
                    centerx,
                    centery,
                    false,
                    false);

                // After the fit, the text strings are replaced by the connector designation alone,
                // and the origin is resolved again.
                cmp._f1539_.style.textStrings = new string[] { con.designation };
                cmp._f1539_.resolveOrigin();
            }

            return cmp;
        }

        /// <summary>
        ///   Creates the missing designation texts of the connectors.
        /// </summary>
        /// 
        /// <param name="default_text_size">
        ///   The text size.
        /// </param>
        /// 
        /// <param name="show_text">
        ///   Indicates if the new texts are displayed.
        /// </param>
        /// 
        /// <param name="zoom_scale">
        ///   The zoom scale of the circuit.
        /// </param>
        /// 
        /// <returns>
        ///   The created text components.
        /// </returns>
        public FTComponent[] textAllComponents(double default_text_size, bool show_text, double zoom_scale)
        {
            // Builds texts only for visible connectors that have no text, are not MO-linked, have
            // a pin name and belong to a component with a symbol name or an MO name. The texts are
            // returned to the caller and not added to any circuit here.
            Circuit.ComponentList<FTComponent> l = new Circuit.ComponentList<FTComponent>();
            foreach (Connector con in this)
            {
                if (!con._f1539_.visible || con.text != null)
                {
                    continue;
                }

                if (con.moLink != null && con.moLink.isMO)
                {
                    continue;
                }

                if (String.IsNullOrEmpty(con.pinName))
                {
                    continue;
                }

                if (String.IsNullOrEmpty(this._f150d_.sym_name) && String.IsNullOrEmpty(this._f182f_.MoName))
                {
                    continue;
                }

                string designation = "";
                double text_size = default_text_size;
                FTComponent.Symbol.TextAnchor ta = FTComponent.Symbol.TextAnchor.Right;
                FTComponent.Symbol.TextAlignment ga = FTComponent.Symbol.TextAlignment.Center;

                PointD textOri = con.Center;
                bool pnmText = true;

                // With both an MO name and a primitive name, the text is centred 5 units up and
                // left of the connector centre. Otherwise getpos supplies the position, anchor,
                // alignment, text size and a default designation.
                if (!String.IsNullOrEmpty(this._f182f_.MoName) && !String.IsNullOrEmpty(this.primitiveName))
                {
                    textOri.Offset(-5, -5);
                    ta = FTComponent.Symbol.TextAnchor.Center;
                    ga = FTComponent.Symbol.TextAlignment.Center;
                }
                else
                {
                    pnmText = false;
                    textOri = this.getpos(con, out ta, out ga, ref text_size, ref designation, true, zoom_scale);
                }

                // The default designation from getpos is used only when the connector has none; in
                // the MO path it stays empty.
                if (String.IsNullOrEmpty(con.designation))
                {
                    con.designation = designation;
                }

                // An empty designation or "?" produces no text for that connector.
                if (!String.IsNullOrEmpty(con.designation) && con.designation != "?")
                {
                    FTComponent cmp = new FTComponent(FTPrimitiveComponent.ComponentType.Text);
                    cmp._f1539_.extent.Width = 10;
                    cmp._f1539_.extent.Height = 10;
                    cmp._f1539_.layer = this._f1539_.layer;
                    cmp._f1539_.origin = textOri;
                    cmp._f1539_.state = this._f1539_.state;
                    cmp._f1539_.displayed = show_text;
                    string[] txt = new string[]
                    {
                        this.designation + "." + con.designation + Program.app_stamp
                    };
                    cmp._f1539_.style = new FTComponent.Symbol.TextStyle(
                        txt,
                        "Arial",
                        text_size,
                        FontStyle.Regular,
                        0.0,
                        Color.Black,
                        ta,
                        ga,
                        FTComponent.Symbol.TextStyle.TextLocation.Below);
                    con.text = cmp;
                    cmp._f17e3_ = con;
                    l.Add(cmp);
                    // Only texts positioned by getpos are fitted to the component's transform; the
                    // centred MO texts keep their offset origin.
                    if (!pnmText)
                    {
                        this._f1539_.updateBounds();
                        cmp._f1539_.updateBounds();

                        this._f1539_.drawRotation = 0.0;
                        this._f1539_.drawScaleX = 1.0;
                        this._f1539_.drawScaleY = 1.0;
                        double centerx = this._f1539_.origin.X + this._f1539_.extent.Width / 2.0;
                        double centery = this._f1539_.origin.Y + this._f1539_.extent.Height / 2.0;
                        cmp.FitComponentPosition(
                            this,
                            this._f1539_.width,
                            this._f1539_.height,
                            this._f1539_.rotation,
                            centerx,
                            centery,
                            false,
                            false);
                    }

                    // The displayed strings become the bare connector designation once placement
                    // is done, and visibility follows the component's.
                    cmp._f1539_.style.textStrings = new string[]
                    {
                        con.designation
                    };
                    cmp._f1539_.resolveOrigin();
                    cmp._f1539_.visible = this._f1539_.visible;
                }
            }

            return l.ToArray();
        }

        /// <summary>
        ///   Creates the designation text of the component.
        /// </summary>
        /// 
        /// <param name="circ">
        ///   The circ.
        /// </param>
        /// 
        /// <param name="show_value">
        ///   The value flag of the text style.
        /// </param>
        /// 
        /// <param name="default_text_size">
        ///   The text size.
        /// </param>
        /// 
        /// <returns>
        ///   The generated text component or <b>null</b>.
        /// </returns>
        public FTComponent updateComponentDesignation(Circuit circ, bool show_value, double default_text_size)
        {
            // Builds one component-level designation text, adds it to the circuit and links it
            // both ways with this component; any exception returns null.
            try
            {
                FTComponent.Symbol.TextAnchor ta = FTComponent.Symbol.TextAnchor.Center;
                FTComponent.Symbol.TextAlignment ga = FTComponent.Symbol.TextAlignment.Center;
                FTComponent cmp = new FTComponent(FTPrimitiveComponent.ComponentType.Text);
                double text_size = default_text_size;
                string designation = "?";

                // A null connector asks getpos for a component-level position, with "?" as a
                // throwaway designation.
                cmp._f1539_.origin = this.getpos((Connector)null, out ta, out ga, ref text_size, ref designation, true, circ.zoomScale);
                cmp._f1539_.extent.Width = 10;
                cmp._f1539_.extent.Height = 10;
                cmp._f1539_.layer = circ.sameAsAnotationFormat ? this._f1539_.layer : circ.anotationLayerName;
                string[] txt = new string[]
                {
                    this.designation + "." + Program.designation_stamp
                };
                cmp._f1539_.style = new FTComponent.Symbol.TextStyle(
                    txt,
                    "Arial",
                    text_size,
                    FontStyle.Regular,
                    0.0,
                    Color.Black,
                    ta,
                    ga,
                    FTComponent.Symbol.TextStyle.TextLocation.Below);
                // The show_value flag is stored on the style, and descriptorIDs holds this
                // component's ID.
                cmp._f1539_.style.consumptionV = show_value;
                cmp._f1539_.style.descriptorIDs = new long[]
                {
                    this.ID
                };
                // The text is added to the circuit and linked before resolveAllTexts and the fit,
                // matching the order in completeDesignation.
                circ.Components.Add(cmp);
                this._f150e_ = cmp;
                cmp._f17e3_ = this;
                circ.resolveAllTexts();
                // The draw transform is reset, and the fit uses the centre of origin plus half the
                // extent, as for connector texts.
                this._f1539_.drawRotation = 0.0;
                this._f1539_.drawScaleX = 1.0;
                this._f1539_.drawScaleY = 1.0;
                double centerx = this._f1539_.origin.X + this._f1539_.extent.Width / 2.0;
                double centery = this._f1539_.origin.Y + this._f1539_.extent.Height / 2.0;
                cmp.FitComponentPosition(this,
                    this._f1539_.width,
                    this._f1539_.height,
                    this._f1539_.rotation,
                    centerx,
                    centery,
                    false,
                    false);
                return cmp;
            }
            catch
            {
            }

            // Reached only when an exception was discarded above.
            return null;
        }
    }
}
