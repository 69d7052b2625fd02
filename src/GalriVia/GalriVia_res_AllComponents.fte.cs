/*
 * Builds and rebuilds the drawn picture of a circuit component, held in Graphics as a stack of
 * named layers. ApplyPicture makes sure a first layer exists and picks a picture file from the
 * model or from the context's identifier entry. It swaps in pictures that depend on state and adds
 * overlay layers cloned from ResourceStrings.SymbolTemplates, then appends the picture to layer 0
 * and records the outcome in Graphics.State. RebuildCylinder builds a cylinder from per-layer
 * parts of ResourceStrings.CylinderTemplate according to its flags and piston position, moves
 * existing connectors and their connections onto the new layers, and re-centres origin and extent.
 * Where layers are repositioned, rotation and scale are first set to identity and the saved values
 * are written back afterwards, and both methods catch all exceptions instead of letting them
 * propagate.
 */
#pragma warning disable

using System;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class FTComponent : ComponentType, System.Collections.IEnumerable
	{
		public string Caption;
		public bool IsLocked;
		public bool IsEnabled;
		public FTComponent.ComponentKind Kind;
		public long ErrorCode;
		public string ErrorMessage;
		static FTDomainTools.ToolSet toolSet;
		public System.Collections.ArrayList LayerList;
		/// <summary>
		/// RebuildCylinder reads this list on an owner: deleted parts are removed from it, and an
		/// owner left with fewer than two entries is itself deleted.
		/// </summary>
		public Circuit.ComponentList<FTComponent> ConnectedComponents;
		public FTComponent Owner;
		public FTComponent Partner;
		public FTComponent LogoBox;
		public bool IsFixed;
		public bool IsFrozen;
		public bool IsDirty;
		public bool IsLinked;
		public ComponentType Host;
		private string labelKey;
		public PortSet Ports;
		public System.Collections.Generic.Dictionary<string, string> Slots;
		public WiringSet Wiring;
		public GeometrySet Geometry;
		public AppearanceSet Appearance;
		public PlacementSet Placement;
		public AnnotationSet Annotation;
		public MarkerSet Markers;
		public System.Collections.Generic.List<AttachmentItem> Attachments;
		public FTComponent Twin;

		/// <summary>
		/// Combines ID with a name in which '.' and '+' become '_'. SymbolName is preferred,
		/// Model.MoName is the fallback, and with neither only the ID is used. Example: ID 7 and
		/// SymbolName "a.b+c" give "O7_a_b_c".
		/// </summary>
		public string Key
		{
			get
			{
				if (!string.IsNullOrEmpty(SymbolName))
					return "O" + ID.ToString() + "_" + SymbolName.Replace(".", "_").Replace("+", "_");
				if (!string.IsNullOrEmpty(Model.MoName))
					return "O" + ID.ToString() + "_" + Model.MoName.Replace(".", "_").Replace("+", "_");
				return "O" + ID.ToString();
			}
		}
		public BehaviorSet Behavior = new BehaviorSet();
		public bool IsActive = true;
		/// <summary>
		/// The layer stack that ApplyPicture and RebuildCylinder edit; picture primitives are
		/// appended to layer 0.
		/// </summary>
		public Drawing2 Graphics = new Drawing2();
		/// <summary>
		/// Entries read from here drive the choice of picture and overlay; RebuildCylinder also
		/// writes MoName and the spring and damping flags into it.
		/// </summary>
		public ModelInfo Model = new ModelInfo();
		public ComponentCategory Category = ComponentCategory.Unset;

		/// <summary>
		/// Only Wiring is created here; Behavior, Graphics, Model and Category come from their
		/// field initializers.
		/// </summary>
		public FTComponent(ComponentType.ComponentKind creator)
		{
			CreationKind = creator;
			designation = "?" + ID.ToString();
			Wiring = new WiringSet();
		}
		/// <summary>
		/// True only for a symbol whose name starts with "LogoBox" and whose model name is exactly
		/// "ET.Basic.Resistor"; a null name on either side gives false rather than throwing.
		/// </summary>
		public bool IsResistorLogo
		{
			get
			{
				if (Model.MoName != null && SymbolName != null && SymbolName.StartsWith("LogoBox"))
					return Model.MoName == "ET.Basic.Resistor";
				return false;
			}
		}
		/// <summary>
		/// A positive ErrorCode or any non-null ErrorMessage, even an empty one, counts as an
		/// error; a zero or negative code alone does not.
		/// </summary>
		public bool HasError
		{
			get
			{
				if (ErrorCode > 0)
					return true;
				return ErrorMessage != null;
			}
		}

		/// <summary>
		/// For a component whose designation is still the one the constructor gave it, ID 5 yields
		/// "?5 (5)".
		/// </summary>
		public override string ToString()
		{
			return designation.ToString() + " (" + ID.ToString() + ")";
		}
		/// <summary>
		/// When is_sim_mode is true, the state-dependent picture swaps and the TRI and VOLM
		/// overlays are skipped; the multi-position markers, the picture and the CAM overlay are
		/// handled in both modes. Any exception ends the method with Graphics.State set to Faulted
		/// and keeps whatever layers were already added.
		/// </summary>
		public void ApplyPicture(AppContext context, bool is_sim_mode)
		{
			try
			{
				// Later steps index Graphics.Layers[0], so an empty stack first gets a layer named
				// "default".
				if (Graphics.Layers.Length < 1)
					Graphics.AddLayer("default");

				// Without a context no picture can be looked up, so the state is logged and marked
				// Faulted.
				if (context != null)
				{
					AppContext.IdentLookup fiDef = context.FindIdent(SymbolName);
					// If the context does not know the symbol, nothing further happens and
					// Graphics.State keeps its previous value.
					if (fiDef != null)
					{
						// A "picture" model entry overrides the picture named by the identifier
						// entry.
						string picfilename = Model.GetString("picture");
						if (string.IsNullOrEmpty(picfilename))
							picfilename = fiDef.PictureFile;

						// handle special pneumatic components with switchable pictures
						if (!is_sim_mode)
						{
							// For the stepper modules the picture follows "frame2.posNoInit". Here
							// "OPEN" selects pg1c.pic and any other value, null included, selects
							// pg1a.pic; the TAB branch below does the same with "BLOCKED".
							if (Model.MoName != null && Model.MoName == "Pneu.ValveGroup.StepperModuleTAA")
							{

								string pos = Model.GetString("frame2.posNoInit");
								if (pos == "OPEN")
									picfilename = "pg1c.pic";
								else
									picfilename = "pg1a.pic";
							}
							else if (Model.MoName != null && Model.MoName == "Pneu.ValveGroup.StepperModuleTAB")
							{

								string pos = Model.GetString("frame2.posNoInit");
								if (pos == "BLOCKED")
									picfilename = "pg2c.pic";
								else
									picfilename = "pg2a.pic";
							}
							else if (Model.MoName != null && Model.MoName == "Pneu.Actuator.SemiRotaryMotor2")
							{
								double actual_pos;
								double max_pos;
								// The picture changes only when both values can be read, choosing
								// by which half of the travel the start position lies in;
								// otherwise the picture chosen above stays. Example: start 3 with
								// maximum 10 is below 5 and picks par1o.pic.
								if (Model.TryGetDouble("motor.xStartIn", out actual_pos) && Model.TryGetDouble("motor.xMaxIn", out max_pos))
								{
									if (actual_pos < max_pos / 2)
										picfilename = "par1o.pic";
									else
										picfilename = "par1u.pic";
								}
								// A hidden TRI overlay is added and shifted 4 units left; if the
								// templates or their TRI layer are missing, the layer is still
								// added but stays empty.
								Drawing2.Layer triLayer = Graphics.AddLayer("TRI");
								FTComponent tri = ResourceStrings.SymbolTemplates;
								if (tri != null)
								{
									Drawing2.Layer tag = tri.Graphics.FindLayer("TRI");
									if (tag != null)
										triLayer.Append(tag.Clone(true, true).Primitives);
								}
								triLayer.reference_x = -4;
								triLayer.visible = false;
							}
							else if (Model.MoName != null && Model.MoName == "Pneu.Sensor.Flowmeter")
							{
								Drawing2.Layer volmLayer = Graphics.AddLayer("VOLM");
								FTComponent volm = ResourceStrings.SymbolTemplates;
								if (volm != null)
								{
									Drawing2.Layer tag = volm.Graphics.FindLayer("VOLM");
									if (tag != null)
										volmLayer.Append(tag.Clone(true, true).Primitives);
								}
								// The VOLM overlay is shown only when the MEASURE_VOL parameter
								// starts with "T" in any case, for example "true" or "TRUE"; an
								// empty or missing value leaves it hidden.
								string pos = GetParameter("MEASURE_VOL");
								bool show_vol = !string.IsNullOrEmpty(pos) && pos.ToUpper().StartsWith("T");
								volmLayer.visible = show_vol;
							}
						}
						if (Model.MoName != null && Model.MoName == "Pneu.Actuator.MultiPositionCylinder")
						{
							FTComponent multi_cyl = ResourceStrings.SymbolTemplates;
							// The markers are built only when the templates exist and MP1 or MP2
							// is missing, so repeated calls do not stack them.
							if (multi_cyl != null)
								if (Graphics.FindLayer("MP1") == null || Graphics.FindLayer("MP2") == null)
								{
									// Rotation and scale go to identity so that the positions and
									// bounds below are computed unrotated and unscaled; the saved
									// values are put back at the end of this block.
									double org_rotation = Graphics.rotation;
									double org_width_scale = Graphics.ScaleX;
									double org_height_scale = Graphics.ScaleY;
									Graphics.rotation = 0;
									Graphics.ScaleX = 1;
									Graphics.ScaleY = 1;

									Drawing2.Layer mp1Layer = Graphics.AddLayer("MP1");
									Drawing2.Layer mp1 = multi_cyl.Graphics.FindLayer("MP1");
									if (mp1 != null)
										mp1Layer.Append(mp1.Clone(true, true).Primitives);
									// Each marker starts at the left edge of the extent and moves
									// right by the ratio x1/xMax1 times 21. Example: x1 = 5 and
									// xMax1 = 10 give 0.5 and an offset of 10.5. A missing entry
									// or a non-positive maximum leaves the marker at the edge, and
									// an entry of another type makes the cast throw, so the method
									// ends Faulted.
									mp1Layer.reference_x = -Graphics.extent.Width / 2;
									{  // calc pos for MP1
										AppContext.IdentLookup.NumericValue x1 = (AppContext.IdentLookup.NumericValue)Model.GetEntry("cylinder.x1");
										AppContext.IdentLookup.NumericValue xMax1 = (AppContext.IdentLookup.NumericValue)Model.GetEntry("cylinder.xMax1");
										if (x1 != null && xMax1 != null && xMax1.Value > 0)
										{
											double p1pos = x1.Value / xMax1.Value;
											double p1_k = 31 - 10;
											mp1Layer.reference_x += p1_k * p1pos;
										}
									}

									Drawing2.Layer mp2Layer = Graphics.AddLayer("MP2");
									Drawing2.Layer mp2 = multi_cyl.Graphics.FindLayer("MP2");
									if (mp2 != null)
										mp2Layer.Append(mp2.Clone(true, true).Primitives);
									// MP2 follows the same scheme with the x2 and xMax2 entries
									// and the factor 42.
									mp2Layer.reference_x = -Graphics.extent.Width / 2;
									{  // calc pos for MP2
										AppContext.IdentLookup.NumericValue x2 = (AppContext.IdentLookup.NumericValue)Model.GetEntry("cylinder.x2");
										AppContext.IdentLookup.NumericValue xMax2 = (AppContext.IdentLookup.NumericValue)Model.GetEntry("cylinder.xMax2");
										if (x2 != null && xMax2 != null && xMax2.Value > 0)
										{
											double p2pos = x2.Value / xMax2.Value;
											double p2_k = 63 - 21;
											mp2Layer.reference_x += p2_k * p2pos;
										}
									}

									//check/set the calculated bounding box
									Bounds extraBounds = Graphics.GetBounds();
									// shift is half the difference between the old extent width
									// and the new drawn width, e.g. extent 60 and bounds 80 give
									// -10. A zero shift only re-centres the origin on the new
									// bounds. Otherwise the shift, scaled by the saved ScaleX and
									// passed with the saved rotation to RotateOffset, is also
									// taken off the origin.
									double shift = (Graphics.extent.Width - extraBounds.Width) / 2f;
									if (ColorComparer.IsZero(shift))
										Graphics.origin = new PointD(Graphics.origin.X + Graphics.extent.Width / 2.0 - extraBounds.Width / 2.0, Graphics.origin.Y + Graphics.extent.Height / 2.0 - extraBounds.Height / 2.0);
									else
									{
										double comp_shift_x = RotateOffset(1, org_rotation, shift * org_width_scale, 0);
										double comp_shift_y = RotateOffset(0, org_rotation, shift * org_width_scale, 0);
										Graphics.origin = new PointD(Graphics.origin.X - comp_shift_x + Graphics.extent.Width / 2.0 - extraBounds.Width / 2.0, Graphics.origin.Y - comp_shift_y + Graphics.extent.Height / 2.0 - extraBounds.Height / 2.0);
									}
									// Every layer, the new markers included, moves by the shift
									// before the extent takes the size of the new bounds.
									foreach (Drawing2.Layer showlayer in Graphics.Layers)
										showlayer.Move(shift, 0);
									Graphics.extent = new SizeD(extraBounds.Width, extraBounds.Height);

									// restore the orginal rotation and scale
									Graphics.rotation = org_rotation;
									Graphics.ScaleX = org_width_scale;
									Graphics.ScaleY = org_height_scale;
								}
						}

						// overload distance slider pic
						if (Model.MoName != null && Model.MoName == "Mech.FS3.DistanceRule")
							picfilename = null;
						// adjust position according to reference point of picture
						if (picfilename != null)
						{
							// Only the first of a comma-separated list of picture files is used,
							// trimmed of spaces. A null name, as the distance rule above forces,
							// leaves the picture out and marks the state Faulted.
							if (picfilename.Contains(","))
							{
								string[] files = picfilename.Split(',');
								picfilename = files[0].Trim();
							}
							// Pictures are keyed in upper case, so the lookup ignores the case of
							// the file name; an unknown file leaves Graphics.State unchanged.
							if (context.Pictures.ContainsKey(picfilename.ToUpper()))
							{
								FTComponent pic = context.Pictures[picfilename.ToUpper()];
								// By default the picture is centred on the component: a picture 40
								// wide on a component 30 wide gives dxPic 5. When layer 0 has a
								// connector, the offset instead lines up the picture's origin,
								// less half its extent, with the position of the first connector.
								double dxPic = (pic.Graphics.extent.Width - Graphics.extent.Width) / 2.0;
								double dyPic = (pic.Graphics.extent.Height - Graphics.extent.Height) / 2.0;
								if (Graphics.Layers[0].ConnectorCount > 0)
								{
									ConnectionLink connector = Graphics.Layers[0].Connectors[0];
									dxPic = pic.Graphics.origin.X - pic.Graphics.extent.Width / 2.0 - connector.Graphics.Position.X;
									dyPic = pic.Graphics.origin.Y - pic.Graphics.extent.Height / 2.0 - connector.Graphics.Position.Y;
								}

								// A clone of the picture's first layer is moved by the negative
								// offset, and its primitives go onto layer 0.
								Drawing2.Layer tagPic = pic.Graphics.Layers[0].Clone(true, true);
								tagPic.Move(-dxPic, -dyPic);
								Graphics.Layers[0].Append(tagPic.Primitives);
								Graphics.State = Drawing2.LinkState.Normal;
							}
						}
						else
							Graphics.State = Drawing2.LinkState.Faulted;


						// Add arrow if actuated attribute exist and no "CAM" layer is defined yet
						if (Graphics.Layers != null && Graphics.Layers.Length > 0 && Model.GetEntry("actuated") != null &&
                            Graphics.FindLayer("CAM") == null)
						{
							// CAM is added once, and only when the model has an "actuated" entry.
							// The default ARROW template sits at the left edge, while symbol
							// "hupe" uses the SND template at the right edge.
							double xPosCam = -Graphics.extent.Width / 2.0;
							double spaceCam = (-1.0 / 2.0);
							string nameCam = "ARROW";
							if (SymbolName != null && SymbolName == "hupe")
							{
								nameCam = "SND";
								xPosCam = Graphics.extent.Width / 2.0;
								spaceCam = -(1.0 / 2.0);
							}
							Drawing2.Layer camLayer = Graphics.AddLayer("CAM");
							FTComponent acm = ResourceStrings.SymbolTemplates;
							if (acm != null)
							{
								Drawing2.Layer n = acm.Graphics.FindLayer(nameCam);
								if (n != null)
									camLayer.Append(n.Clone(true, true).Primitives);
							}
							// Both overlays are shifted left by half their own width: with extent
							// 20 and an overlay 6 wide, ARROW lands at -13 and SND at 7.
							camLayer.reference_x = xPosCam + spaceCam * camLayer.GetBounds().Width;
							camLayer.IsArrow = nameCam == "ARROW";
							camLayer.visible = false; //just append layer - make it visible by user

						}
					}
				}
				else
				{
					Log.Error("_ff8_._fdce_ == null");
					Graphics.State = Drawing2.LinkState.Faulted;
				}
			}
			catch
			{
				Graphics.State = Drawing2.LinkState.Faulted;
			}
		}
		/// <summary>
		/// piston_pos over piston_max_pos places the piston as a fraction of its travel. The
		/// acting, spring and cushioning flags select template parts, and cyl_type, piston and
		/// piston_rod supply part names through the name of their first layer. With
		/// remove_lost_connector_obects set, lines and attached components of connectors that
		/// disappear are deleted from circ_comps. Rotation and scale are reset for the work and
		/// restored at the end, even after a swallowed exception.
		/// </summary>
		public void RebuildCylinder(Circuit.ComponentList<FTComponent> circ_comps, bool remove_lost_connector_obects, double piston_pos, double piston_max_pos,
			bool is_single_acting_re, bool is_single_acting_ex, bool is_double_acting, bool has_left_spring, bool has_right_spring, bool has_cushioning, bool has_adjustable_cushioning, FTComponent cyl_type, FTComponent piston, FTComponent piston_rod)
		{
			// remember
			FTComponent cyl = ResourceStrings.CylinderTemplate;
			double org_rotation = Graphics.rotation;
			double org_width_scale = Graphics.ScaleX;
			double org_height_scale = Graphics.ScaleY;
			double scale = 1;

			// reset
			Graphics.rotation = 0;
			Graphics.ScaleX = Graphics.ScaleY = 1;

			try
			{
				// remember points, because connectors keep center point of corresponding label while drawing a new back ground image and this images has changed in width
				System.Collections.Generic.Dictionary<ConnectionLink, PointD> old_points = new System.Collections.Generic.Dictionary<ConnectionLink, PointD>();
				// Positions are recorded before any change and written back after scaling, so
				// connectors stay where they were drawn.
				foreach (ConnectionLink connector in this)
					old_points.Add(connector, connector.Graphics.Position);

				// adjust scale after a cylinder body was exchanged
				Bounds org_bs = new Bounds();
				string org_bsn = "";
				// scale compares the first CON layer of the current picture with the template
				// layer of the same name: old height 30 and template height 20 give 1.5. With no
				// CON layer or no match, scale stays 1.
				foreach (Drawing2.Layer layer in Graphics.Layers)
					if (layer.name.StartsWith("CON"))
					{
						org_bsn = layer.name;
						org_bs = layer.GetBounds();
						break;
					}
				Bounds nw_bs;
				foreach (Drawing2.Layer t in cyl.Graphics.Layers)
					if (t.name == org_bsn)
					{
						nw_bs = t.GetBounds();
						scale = org_bs.Height / nw_bs.Height;
						break;
					}

				//sizes of parts in cylinder image
				double cylinderBodyWidth = 54;
				double cylinderPipeWidth = 24;
				double pistonPos = 6;
				double spaceLeftLabelCuSh = 3;
				double spaceLeftLabelPiston = 12;
				double springWidth = 36;
				// gap is the piston's travel span: 54 - 2*6 - 12 = 30. f is the fraction of
				// travel, e.g. 25 of 50 gives 0.5, so the moving parts shift by f*gap = 15; a
				// non-positive maximum leaves f at 0.
				double gap = cylinderBodyWidth - 2 * pistonPos - spaceLeftLabelPiston;
				double f = 0;
				try
				{
					if (piston_max_pos > 0)
						f = piston_pos / piston_max_pos;
				}
				catch
				{
					f = 0;
				}

				FTComponent body1Del = null;
				FTComponent body1Type = null;
				FTComponent springLeftLeftDamp = null;
				FTComponent dampAdjustable = null;
				FTComponent springLeft = null;
				FTComponent springRight = null;
				FTComponent body2Del = null;
				FTComponent body2Del2 = null;
				FTComponent bodyRight = null;
				System.Collections.Hashtable bodies = new System.Collections.Hashtable();

				//in a cylinder image parts changes width, therefore create one component for each layer
				foreach (Drawing2.Layer layer in cyl.Graphics.Layers)
				{
					// Every template layer becomes a one-layer internal component keyed by layer
					// name. A repeated name makes Hashtable.Add throw; the outer catch swallows it
					// and the picture is left as it was. When several layers match the same slot,
					// the later one in template order wins: CON2 replaces CON1 if both the
					// single-acting and the double-acting flags are set.
					FTComponent body = new FTComponent(ComponentType.ComponentKind.Internal);
					body.Graphics.Layers = new Drawing2.Layer[1];

					Drawing2.Layer tag = layer.Clone(true, true);
					body.Graphics.Layers[0] = tag;

					// Reference offsets are cleared so that each part's extent is its own bounds,
					// and later placement adds offsets from zero.
					tag.reference_y = tag.reference_x = 0;
					Bounds boundsTag = tag.GetBounds();

					body.Graphics.extent = new SizeD(boundsTag.Width, boundsTag.Height);
					bodies.Add(layer.name, body);

					if (layer.name.Equals("CON1"))
						if (is_single_acting_re)
							body1Del = body;
					if (layer.name.Equals("CON1EX"))
						if (is_single_acting_ex)
							body1Del = body;
					if (layer.name.Equals("CON2"))
						if (is_double_acting)
							body1Del = body;

					if (layer.name.Equals("SPL_S"))
						if (has_left_spring)
							springLeft = body;
					if (layer.name.Equals("SPR_S"))
						if (has_right_spring)
							springRight = body;

					if (layer.name.Equals("CU_S_1"))
						if (has_cushioning && !has_adjustable_cushioning)
							springLeftLeftDamp = body;
					if (layer.name.Equals("CU_S_2"))
						if (has_cushioning)
							if (has_adjustable_cushioning)
								springLeftLeftDamp = body;
					if (layer.name.Equals("CU_S_3"))
						if (has_cushioning)
							if (has_adjustable_cushioning)
								dampAdjustable = body;

					// MC_L, MC_C_L and MC_R are always captured; they are used only for
					// double-acting rods below.
					if (layer.name.Equals("MC_L"))
						body2Del = body;
					if (layer.name.Equals("MC_C_L"))
						body2Del2 = body;
					if (layer.name.Equals("MC_R"))
						bodyRight = body;
				}

				//build up cylinder image by inserting parts according to cylinders configuration settings
				System.Collections.Generic.List<Drawing2.Layer> layers = new System.Collections.Generic.List<Drawing2.Layer>();
				bool isDoubleAct = false;
				bool is2Off = false;
				bool degMeasure = false;
				// The type name is read as fields split on '_': for example "X_T_2" sets
				// isDoubleAct (field 1 is "T") and is2Off (field 2 is "2"). Because the name also
				// ends in "2", it sets degMeasure as well, and the body part is looked up as
				// "B_T_2". With fewer than three fields, all three flags stay false.
				if (cyl_type != null)
					if (cyl_type.Graphics.Layers != null)
						if (cyl_type.Graphics.Layers.Length > 0)
						{
							string ctype = cyl_type.Graphics.Layers[0].name;
							string[] types = ctype.Split('_');
							if (types.Length >= 3)
							{
								if (types[1] == "T")
									isDoubleAct = true;
								if (types[2] == "2")
									is2Off = true;
								if (isDoubleAct)
									if (is2Off)
										if (ctype.EndsWith("2"))
											degMeasure = true;

								string nameTypeBody = "B_" + types[1] + "_" + types[2];
								if (bodies.ContainsKey(nameTypeBody))
									body1Type = (FTComponent)bodies[nameTypeBody];
							}
						}

				if (body1Del != null)
				{
					Drawing2.Layer body1 = body1Del.Graphics.Layers[0].Clone(true, true);
					if (body1.Connectors != null)
					{
						// The body's connectors get slot names A, B, C and so on, in order. Their
						// X position against half the body width (27) shows whether the ports lie
						// left, right or on both sides. For a pneumatic first connector this
						// selects the CylinderDA, CylinderSA_SR (left only) or CylinderSA_SE model
						// name.
						char cName = 'A';
						bool fnd0 = false, fnd1 = false;
						foreach (ConnectionLink connn in body1.Connectors)
						{
							connn.Slot = (cName++).ToString();
							if (connn.Graphics.Position.X < cylinderBodyWidth / 2.0)
								fnd0 = true; else fnd1 = true;
						}
						if (body1.Connectors[0].Medium == ComponentType.ConnectionType.Pneumatic)
							if (fnd0 && fnd1 != false)
								Model.MoName = "Pneu.Actuator.CylinderDA";
							else if (fnd0)
								Model.MoName = "Pneu.Actuator.CylinderSA_SR";
							else Model.MoName = "Pneu.Actuator.CylinderSA_SE";
					}
					// For double-acting types the body drops by half the pipe width, 12.
					if (isDoubleAct)
						body1.reference_y += cylinderPipeWidth / 2;
					layers.Add(body1);
				}

				if (body1Type != null)
				{
					Drawing2.Layer b1Type = body1Type.Graphics.Layers[0].Clone(true, true);
					layers.Add(b1Type);
				}

				if (piston != null)
				{
					Drawing2.Layer pis = piston.Graphics.Layers[0].Clone(true, true);
					// Double-acting cylinders use the variant in which every "S" of the name
					// becomes "T", if the template has it.
					if (isDoubleAct)
					{
						string name = pis.name.Replace("S", "T");
						if (bodies.ContainsKey(name))
						{
							piston = (FTComponent)bodies[name];
							pis = piston.Graphics.Layers[0].Clone(true, true);
						}
					}
					// The piston sits 6 units in, plus f*gap of travel. A PS_3 piston with
					// adjustable cushioning swaps the damping part for the CU_S_3 part.
					pis.reference_x += pistonPos;
					pis.reference_x += f * gap;
					layers.Add(pis);

					if (springLeftLeftDamp != null && dampAdjustable != null)
						if (pis.name == "PS_3")
							springLeftLeftDamp = dampAdjustable;
				}

				if (springLeftLeftDamp != null)
				{
					Drawing2.Layer sldd = springLeftLeftDamp.Graphics.Layers[0].Clone(true, true);
					if (isDoubleAct)
					{
						string name = sldd.name.Replace("S", "T");
						if (bodies.ContainsKey(name))
						{
							springLeftLeftDamp = (FTComponent)bodies[name];
							sldd = springLeftLeftDamp.Graphics.Layers[0].Clone(true, true);
						}
					}
					// The damping part sits 3 units left of the piston's base offset and moves
					// with it.
					sldd.reference_x += pistonPos - spaceLeftLabelCuSh;
					sldd.reference_x += f * gap;
					layers.Add(sldd);
				}

				// Both damping flags follow whether any damping part was chosen.
				Log.Assert(Model.SetFlag("cylinder.damping_left", springLeftLeftDamp != null) != null);
				Log.Assert(Model.SetFlag("cylinder.damping_right", springLeftLeftDamp != null) != null);

				if (piston_rod != null)
				{
					Drawing2.Layer pisRod = piston_rod.Graphics.Layers[0].Clone(true, true);
					try
					{
						// Rods whose names end in _3, _4 or _6 add an LC_T or LC_S part. If that
						// key is missing, the Hashtable returns null and the exception that
						// follows is swallowed, so the rod is still drawn.
						if (pisRod.name.EndsWith("_3") || pisRod.name.EndsWith("_4") || pisRod.name.EndsWith("_6"))
						{
							FTComponent bodyF = null;
							bodyF = (FTComponent)bodies[isDoubleAct ? "LC_T" : "LC_S"];
							Drawing2.Layer b3 = bodyF.Graphics.Layers[0].Clone(true, true);
							if (springLeftLeftDamp != null) // else left drawing would have more space
								b3.reference_x += spaceLeftLabelCuSh;
							layers.Add(b3);
						}
					}
					catch
					{

					}
					if (isDoubleAct)
					{
						string name = pisRod.name.Replace("S", "T");
						if (bodies.ContainsKey(name))
						{
							piston_rod = (FTComponent)bodies[name];
							pisRod = piston_rod.Graphics.Layers[0].Clone(true, true);

							// The right part MC_R and, with degMeasure, MC_C_L or MC_L get the
							// same x offset as the rod: 6, plus 3 with damping, plus 12 with a
							// piston, plus f*gap. With all present and f = 0.5 this gives 6 + 3 +
							// 12 + 15 = 36.
							Drawing2.Layer b3 = bodyRight.Graphics.Layers[0].Clone(true, true);
							b3.reference_x += pistonPos;
							if (springLeftLeftDamp != null) b3.reference_x += spaceLeftLabelCuSh;
							if (piston != null) b3.reference_x += spaceLeftLabelPiston;
							b3.reference_x += f * gap;
							layers.Add(b3);

							if (degMeasure)
							{
								if (springLeftLeftDamp != null)
									b3 = body2Del2.Graphics.Layers[0].Clone(true, true); else
								b3 = body2Del.Graphics.Layers[0].Clone(true, true);
								b3.reference_x += pistonPos;
								if (springLeftLeftDamp != null) b3.reference_x += spaceLeftLabelCuSh;
								if (piston != null) b3.reference_x += spaceLeftLabelPiston;
								b3.reference_x += f * gap;
								layers.Add(b3);
							}
						}
					}
					if (is2Off)
					{
						// With is2Off every "_" of the rod name becomes "_D_", or "_D_C_" when
						// damping is present, to find the matching variant.
						string name = pisRod.name.Replace("_", "_D_");
						if (springLeftLeftDamp != null)
							name = name.Replace("_D_", "_D_C_");
						if (bodies.ContainsKey(name))
						{
							piston_rod = (FTComponent)bodies[name];
							pisRod = piston_rod.Graphics.Layers[0].Clone(true
								, true);
						}
					}
					pisRod.reference_x += pistonPos;
					if (springLeftLeftDamp != null)
						pisRod.reference_x += spaceLeftLabelCuSh;
					if (piston != null)
						pisRod.reference_x += spaceLeftLabelPiston;
					pisRod.reference_x += f * gap;
					layers.Add(pisRod);
				}

				if (springLeft != null)
				{
					Drawing2.Layer spl = springLeft.Graphics.Layers[0].Clone(true, true);
					if (isDoubleAct)
					{
						string name = spl.name.Replace("_S", "_T");
						if (bodies.ContainsKey(name))
						{
							springLeft = (FTComponent)bodies[name];
							spl = springLeft.Graphics.Layers[0].Clone(true, true);
							spl.reference_y += cylinderPipeWidth / 2;
						}
					}
					// The left spring scales by f + (1 - f)*6/36, going from 1/6 at f = 0 to 1 at
					// f = 1, and drops by half the pipe width; T variants drop a further 12.
					spl.ScaleX = f + (1 - f) * (pistonPos) / springWidth;
					spl.reference_y += cylinderPipeWidth / 2;
					layers.Add(spl);
				}

				Log.Assert(Model.SetFlag("cylinder.spring_left", springLeft != null) != null);

				if (springRight != null)
				{
					Drawing2.Layer spr = springRight.Graphics.Layers[0].Clone(true, true);
					if (isDoubleAct)
					{
						string name = spr.name.Replace("_S", "_T");
						if (bodies.ContainsKey(name))
						{
							springRight = (FTComponent)bodies[name];
							spr = springRight.Graphics.Layers[0].Clone(true, true);

							spr.reference_y += cylinderPipeWidth / 2;
						}
					}

					spr.reference_x += cylinderBodyWidth;
					// The right spring starts at x = 54 and mirrors the left one with (1 - f) +
					// f/6, so at f = 0 it is full width.
					spr.ScaleX = (1 - f) + f * (pistonPos) / springWidth;
					spr.reference_y += cylinderPipeWidth / 2;
					layers.Add(spr);
				}

				Log.Assert(Model.SetFlag("cylinder.spring_right", springRight != null) != null);

				// When no part was chosen, the current picture is kept as is.
				if (layers.Count > 0)
				{
					// get position of old connector image 
					PointD oldConnectorPos = new PointD();
					Dictionary<string, Drawing2.Layer> oldLayers = new Dictionary<string, Drawing2.Layer>();
					// Old layers that carry connectors are indexed by name. The first connector
					// origin of the last CON layer is kept to measure later how far the connector
					// side moved.
					foreach (Drawing2.Layer t in Graphics.Layers)
						if (t.Connectors != null)
							if (t.Connectors.Length > 0)
							{
								oldLayers.Add(t.name, t);
								if (t.name.StartsWith("CON"))
									oldConnectorPos = t.Connectors[0].Origin;
							}

					// Set array in component and update connections
					ConnectionLink oldConnector = null, oldConnector2 = null;
					int idx = 0;
					Graphics.Layers = new Drawing2.Layer[layers.Count];
					// A new layer named like an old one takes over the old connector objects, so
					// existing connections survive. Connectors of new layers are adopted by this
					// component, and the first and second connectors seen most recently become the
					// targets of the takeover below.
					foreach (Drawing2.Layer tag in layers)
					{
						Graphics.Layers[idx++] = tag;
						if (oldLayers.ContainsKey(tag.name))
						{
							Drawing2.Layer old = oldLayers[tag.name];
							tag.Connectors = old.Connectors;
							tag.ConnectorLabels = old.ConnectorLabels;
							tag.reference_y_before_move = old.reference_y_before_move;
							foreach (ConnectionLink connector in old.Connectors)
								connector.layer = tag;
							oldLayers.Remove(tag.name);
						}
						else if (tag.Connectors != null)
						{
							foreach (ConnectionLink connector in tag.Connectors)
								connector.component = this;
							oldConnector = tag.Connectors[0];
							if (tag.Connectors.Length > 1)
								oldConnector2 = tag.Connectors[1];
						}
					}
					// remove all connection from not exisiting connector objects
					if (remove_lost_connector_obects)
						if (oldLayers.Count > 0)
							foreach (Drawing2.Layer t in oldLayers.Values)
								foreach (ConnectionLink connector in t.Connectors)
									if (connector == t.Connectors[0] && oldConnector != null)
									{ // take connection
										// An unmatched old layer hands its first connector's
										// designation, connection, line and attachment to the
										// remembered first new connector, and its second
										// connector's to the second. The back references are
										// re-pointed so both ends agree.
										oldConnector.designation = connector.designation;
										if (connector.connection != null)
										{
											oldConnector.connection = connector.connection;
											oldConnector.connection.connection = oldConnector;
											oldConnector.Slot = connector.Slot;
											connector.connection = null;

											if (connector.line != null)
											{
												oldConnector.line = connector.line;
												oldConnector.line.connector = oldConnector;
												connector.line = null;
											}
										}
										if (connector.Attached != null)
										{
											oldConnector.Attached = connector.Attached;
											oldConnector.Attached.Host = oldConnector;
											connector.Attached = null;
										}
									}
									else if (t.Connectors.Length > 1 && connector == t.Connectors[1] && oldConnector2 != null)
									{ // take connection
										oldConnector2.designation = connector.designation;
										if (connector.connection != null)
										{
											oldConnector2.connection = connector.connection;
											oldConnector2.connection.connection = oldConnector2;
											oldConnector2.Slot = connector.Slot;
											connector.connection = null;

											if (connector.line != null)
											{
												oldConnector2.line = connector.line;
												oldConnector2.line.connector = oldConnector2;
												connector.line = null;
											}
										}
										if (connector.Attached != null)
										{
											oldConnector2.Attached = connector.Attached;
											oldConnector2.Attached.Host = oldConnector2;
											connector.Attached = null;
										}
									}
									else
									{
										// Any other leftover connector is disconnected, and its
										// attached component and line are removed from the owner's
										// list and deleted from circ_comps.
										if (connector.connection != null)
											connector.Disconnect();
										if (connector.Attached != null)
										{
											if (connector.Attached.Owner != null)
												if (connector.Attached.Owner.ConnectedComponents.Contains(connector.Attached))
													connector.Attached.Owner.ConnectedComponents.Remove(connector.Attached);
											Circuit.DeleteComponent(circ_comps, connector.Attached);
										}
										FTComponent temp1;
										if ((temp1 = connector.FindLine(circ_comps)) != null)
										{
											if (connector.component.Owner != null)
												if (connector.component.Owner.ConnectedComponents.Contains(temp1))
													connector.component.Owner.ConnectedComponents.Remove(temp1);
											Circuit.DeleteComponent(circ_comps, temp1);
										}
									}
					// An owner left with fewer than two connected components is deleted, and the
					// frame link is cleared.
					if (Owner != null)
						if (Owner.ConnectedComponents.Count < 2)
						{
							Circuit.DeleteComponent(circ_comps, Owner);
							Owner = null;
							Graphics.Frame = null;
						}
					PointD ptSave = Graphics.origin;
					SizeD szSave = Graphics.extent;
					// The scaling changes only layer content: origin and extent are put back, and
					// the connector positions return to those recorded at the start.
					Graphics.Scale(scale, true, true);

					Graphics.origin = ptSave;
					Graphics.extent = szSave;
					foreach (ConnectionLink li in this)
						if (old_points.ContainsKey(li))
							li.Graphics.Position = old_points[li];

					// calculate the min an max extension for each layer of picture
					double min_x = 0, max_x = 0, min_y = 0, max_y = 0;
					// Bounds start at zero, so the local origin always lies inside the span.
					// difConPos records how far the first connector of the CON layer moved from
					// its old origin.
					double difConPos = 0;
					foreach (Drawing2.Layer layer in Graphics.Layers)
					{
						Bounds boundsTag = layer.GetBounds();
						if (boundsTag.X < min_x)
							min_x = boundsTag.X;
						if ((boundsTag.X + boundsTag.Width) > max_x)
							max_x = (boundsTag.X + boundsTag.Width);
						if (boundsTag.Y < min_y)
							min_y = boundsTag.Y;
						if ((boundsTag.Y + boundsTag.Height) > max_y)
							max_y = (boundsTag.Y + boundsTag.Height);
					}
					// The centre of the span is subtracted from every layer to centre the drawing;
					// e.g. a span from -10 to 50 has centre 20.
					double xPosMid = (min_x + max_x) / 2.0;
					double yPosMid = (min_y + max_y) / 2.0;
					// move all tag to component and connectors
					foreach (Drawing2.Layer layer in Graphics.Layers)
					{
						layer.reference_x -= xPosMid;
						layer.reference_y -= yPosMid;
						if (layer.name.StartsWith("CON"))
							if (layer.Connectors != null)
								if (layer.Connectors.Length > 0)
									difConPos = layer.Connectors[0].Origin.X - oldConnectorPos.X;
					}
					Bounds boundsComp = Graphics.GetBounds();
					// Same re-centring rule as in ApplyPicture. A zero connector shift only
					// re-centres the origin on the new bounds; otherwise the shift, scaled and
					// rotated with the saved values through RotateOffset, is also taken off the
					// origin.
					if (ColorComparer.IsZero(difConPos))
						Graphics.origin = new PointD(Graphics.origin.X + Graphics.extent.Width / 2.0 - boundsComp.Width / 2.0, Graphics.origin.Y + Graphics.extent.Height / 2.0 - boundsComp.Height / 2.0);
					else
					{
						double comp_shift_x = RotateOffset(1, org_rotation, difConPos * org_width_scale, 0);
						double comp_shift_y = RotateOffset(0, org_rotation, difConPos * org_width_scale, 0);
						Graphics.origin = new PointD(Graphics.origin.X - comp_shift_x + Graphics.extent.Width / 2.0 - boundsComp.Width / 2.0, Graphics.origin.Y - comp_shift_y + Graphics.extent.Height / 2.0 - boundsComp.Height / 2.0);
					}
					Graphics.extent = new SizeD(boundsComp.Width, boundsComp.Height);
				}
			}
			catch
			{
			}
			// restore the orginal rotation and scale
			Graphics.rotation = org_rotation;
			Graphics.ScaleX = org_width_scale;
			Graphics.ScaleY = org_height_scale;
		}

		/// <summary>
		/// Clones a part's first layer, shifts it right by x, appends it to layers and returns the
		/// clone for further adjustment.
		/// </summary>
		private Drawing2.Layer AppendLayer(System.Collections.ArrayList layers, FTComponent lc, double x)
		{
			Drawing2.Layer added_tag = lc.Graphics.Layers[0].Clone(true, true);
			added_tag.reference_x += x;
			layers.Add(added_tag);
			return added_tag;
		}

		/// <summary>
		/// Appends a part at x, then advances x by the part's width and count by one, so that
		/// successive calls lay parts side by side: widths 20 and 15 from x = 0 place them at 0 and
		/// 20 and leave x at 35.
		/// </summary>
		private static void AppendBody(FTComponent body, System.Collections.ArrayList layers, ref double x, ref int count)
		{
			Drawing2.Layer added_tag = body.Graphics.Layers[0].Clone(true, true);
			added_tag.reference_x += x;
			Bounds boundsTag = added_tag.GetBounds();
			layers.Add(added_tag);
			count++;
			x = x + boundsTag.Width;
		}

		/// <summary>
		/// True when the first layer's name starts with AMAN in any case and ends in 2, 4, 6 or 8.
		/// A null part gives false through the check, and no layers or a null name give false
		/// through the swallowed exception.
		/// </summary>
		private static bool HasManualDetent(FTComponent act)
		{
			try
			{
				if (act != null)
				{
					string layer1Name = act.Graphics.Layers[0].name;
					if (layer1Name.ToUpper().StartsWith("AMAN"))
						if (layer1Name.EndsWith("2") || layer1Name.EndsWith("4") || layer1Name.EndsWith("6") || layer1Name.EndsWith("8"))
							return true;
				}
			}
			catch
			{
			}
			return false;
		}


		/// <summary>
		/// Reads a direction from the first layer name. An AMECH prefix in any case with lowercase
		/// ending "a" gives "L-&gt;R", and with ending "b" gives "R-&gt;L". Anything else, an
		/// uppercase ending or an exception included, gives "NA".
		/// </summary>
		private static string GetMechanicalDirection(FTComponent act)
		{
			try
			{
				if (act != null)
				{
					string layer1Name = act.Graphics.Layers[0].name;
					if (layer1Name.ToUpper().StartsWith("AMECH") && layer1Name.EndsWith("a"))
						return "L->R";
					else if (layer1Name.ToUpper().StartsWith("AMECH") && layer1Name.EndsWith("b"))
						return "R->L";
				}
			}
			catch
			{
			}
			return "NA";
		}
	}
}

#pragma warning restore
