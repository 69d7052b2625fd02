/*
 * Adds reference-group geometry, state propagation, attribute storage, designation building and
 * measurement to the component class. Enumerating a component flattens the drawing objects of all
 * its layers, and refItems, refMove and scaleComponent reach attached components through those
 * objects. For REFERENCE components, _f17bd_ holds the children, and setTypeAndUpdateRefs links
 * each child back through _f17be_. refTransform and transformRefItems recurse down that tree,
 * while topRotate and topScale act on _f17bf_ and end by rebuilding its extent. Plant, circuit and
 * location ids are resolved by following source links, after a cycle check, before GetDesignation
 * composes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
	public partial class FTComponent : IEnumerable
	{
		/// <summary>
		/// Returns true only when sym_name is set, vars has an item for that name, and the item has
		/// the slot "SWITCH_SLOT:USER_SWITCH"; every other case yields false.
		/// </summary>
		public bool isSwitch(CTRL_DRAW_VARS vars)
		{
			if (sym_name != null)
			{
				CTRL_DRAW_VARS.gdItem gd = vars.GetGDItem(sym_name);
				if (gd != null)
					return gd.HasSlot("SWITCH_SLOT:USER_SWITCH");
			}
			return false;
		}
		/// <summary>
		/// Lazily yields the comp of each drawing object in layer order, using this class's
		/// enumerator; objects without a comp are skipped, so null is never yielded.
		/// </summary>
		public IEnumerable<FTComponent> refItems
		{
			get
			{
				foreach (DrawingObject item in this)
					if (item.comp != null)
						yield return item.comp;
			}
		}
		/// <summary>
		/// Walks up the _f17be_ links set by setTypeAndUpdateRefs and returns true at the first
		/// ancestor whose _f17c2_ is set; it returns false on reaching a component with no _f17be_.
		/// </summary>
		public bool isParentReferenced
		{
			get 
			{
				if (_f17be_ == null) 
					return false;
				if (_f17be_._f17c2_)
					return true;
				return _f17be_.isParentReferenced;
			}
		}
		void transformRefItems(FTComponent c, double dr)
		{
			// Centres are origin plus half the extent; for example origin (10,20) with extent
			// 40x10 gives a centre of (30,25).
			double cx = _f1539_.origin.X + _f1539_.extent.Width / 2.0;
			double cy = _f1539_.origin.Y + _f1539_.extent.Height / 2.0;
			double ccx = c._f1539_.origin.X + c._f1539_.extent.Width / 2.0;
			double dx = cx - ccx;
			double ccy = c._f1539_.origin.Y + c._f1539_.extent.Height / 2.0;
			double dy = cy - ccy;
			// The sign pattern maps this item's centre offset into c's frame by using the negative
			// of this item's rotation. After c's rotation changes by dr, c is placed so that its
			// centre sits at that offset from this centre. The change then cascades to c's own
			// referenced children.
			double dxx = rotCoord(1, -_f1539_.rotation, dx, dy);
			double dyy = rotCoord(0, -_f1539_.rotation, dx, dy);
			// Only c's rotation changes here; its extent is kept and its origin is rebuilt from
			// the new centre position.
			c._f1539_.rotation += dr;
			c._f1539_.origin.X = cx - dxx - c._f1539_.extent.Width / 2.0;
			c._f1539_.origin.Y = cy - dyy - c._f1539_.extent.Height / 2.0;
			// The recursive call recomputes c's centre from the origin just set, so each
			// grandchild is placed around c's new centre rather than this one.
			if (c._f17bd_ != null)
				foreach (FTComponent comp in c._f17bd_)
					c.transformRefItems(comp, dr);
		}
		/// <summary>
		/// Repositions this component around the pivot (ox,oy). The offset from the pivot to this
		/// component's original centre is taken into comp's original frame, divided by comp's
		/// original scale, multiplied by its current scale and taken back through comp's current
		/// rotation. Children then repeat this with comp's current centre as the pivot.
		/// </summary>
		public void refTransform(FTComponent comp, double _sx, double _sy, double _dr, double ox, double oy, bool scale_object, bool rotate_object)
		{
			double dx = ox - (_f1539_.original_origin.X + _f1539_.extent.Width / 2.0);
			double dy = oy - (_f1539_.original_origin.Y + _f1539_.extent.Height / 2.0);
			double dxx = rotCoord(1, -comp._f1539_.original_rotation, dx, dy);
			double dyy = rotCoord(0, -comp._f1539_.original_rotation, dx, dy);

			// With dxx 10, original_scaleX 1 and scaleX 2, sxx is 10 and x2 is 20, so the distance
			// from the pivot doubles; a zero original scale gives a non-finite offset.
			double sxx = dxx / comp._f1539_.original_scaleX;
			double syy = dyy / comp._f1539_.original_scaleY;
			double x2 = sxx * comp._f1539_.scaleX;
			double y2 = syy * comp._f1539_.scaleY;
			dxx = rotCoord(1, comp._f1539_.rotation, x2, y2);
			dyy = rotCoord(0, comp._f1539_.rotation, x2, y2);

			// When scale_object is false, this component keeps its own scale and only its position
			// follows the reference.
			if (scale_object)
			{
				_f1539_.scaleX = _f1539_.original_scaleX * _sx;
				_f1539_.scaleY = _f1539_.original_scaleY * _sy;
			}

			// When rotate_object is false, the summed rotation is passed through round instead of
			// being stored as is.
			if (rotate_object)
				_f1539_.rotation = _f1539_.original_rotation + _dr;
			else _f1539_.rotation = round(_f1539_.original_rotation + _dr);	

			// The origin is chosen so that the new centre lies at (ox - dxx, oy - dyy).
			_f1539_.origin.X = ox - dxx - _f1539_.extent.Width / 2.0;
			_f1539_.origin.Y = oy - dyy - _f1539_.extent.Height / 2.0;

			// rotate it's childs too
			if (_f17bd_ != null)
				foreach (FTComponent c in _f17bd_)
				{
					double cx = comp._f1539_.origin.X + comp._f1539_.extent.Width / 2.0;
					double cy = comp._f1539_.origin.Y + comp._f1539_.extent.Height / 2.0;
					// A child takes the scale and rotation itself only when it has no _f17e3_ and
					// this component's _f17c4_ is false; otherwise only its position follows.
					bool local_tr = c._f17e3_ == null && !_f17c4_;

                    c.refTransform(comp, _sx, _sy, _dr, cx, cy, local_tr, local_tr);
				}
		}
		/// <summary>
		/// Only a REFERENCE component with children is changed. It is unrotated about its centre,
		/// its bounds are recomputed over every selection flag, and the layer 0 object origins are
		/// rescaled to the new extent. It is then rotated back, scale is reset to 1, and the result
		/// is stored as original_extent. When the component is not REFERENCE or has no children,
		/// nothing changes.
		/// </summary>
		public void calculate_extent()
		{
			if (type == piComp.REFERENCE && _f17bd_ != null && _f17bd_.Count > 0)
			{
				double centerX = _f1539_.origin.X + _f1539_.extent.Width / 2.0;
				double centerY = _f1539_.origin.Y + _f1539_.extent.Height / 2.0;
				double dr = _f1539_.rotation;
				// The rotation is removed first so the bounds are measured in the component's
				// unrotated frame, and the same dr is restored afterwards.
				if (!real.Equals(dr, 0f))
					rotate(-dr, centerX, centerY, true);

				// calculate extent of the component
				CTRL_DRAW_CONTEXT.DrawLayer.DRAW_SELECTION_TYPE curr_selection = new CTRL_DRAW_CONTEXT.DrawLayer.DRAW_SELECTION_TYPE(true, true, true, true, true, true, true);
				cBounds bb = _f1539_.CalculateBounds(curr_selection);
				
				// recalculate drawing object's relative points inside this reference comp
				_f1539_.origin = new PointD(bb.X, bb.Y);
				_f1539_.extent = new ShapeSize(bb.Width, bb.Height);
				// Exceptions during the rescale are swallowed so the rotate-back and the scale
				// reset below still run.
				try
				{
					if (_f1539_.Layers != null && _f1539_.Layers.Length > 0)
					{
						ShapeSize oldsize = _f1539_.original_extent;
						// Rescaling happens only when the old extent is a number and the extent or
						// a scale sign changed; otherwise the object origins stay as they are.
						if (!real.IsNaN(oldsize.Width) && !real.IsNaN(oldsize.Height) && _f1539_.Layers[0].Objects != null)
							if (!real.Equals(_f1539_.original_extent, _f1539_.extent) ||
								Math.Sign(_f1539_.scaleX) != Math.Sign(_f1539_.original_scaleX) ||
								Math.Sign(_f1539_.scaleY) != Math.Sign(_f1539_.original_scaleY))
							{
								foreach (DrawingObject obj in _f1539_.Layers[0].Objects)
								{
									// The factor is the new size over the old size, negated when
									// the scale sign flipped. For example, old width 100, new
									// width 50 and unchanged signs turn an object X of 40 into 20;
									// with scaleX -1 against an original 1, it becomes -20.
									obj.extent.origin.X *= bb.Width / oldsize.Width * Math.Sign(_f1539_.scaleX) * Math.Sign(_f1539_.original_scaleX);
									obj.extent.origin.Y *= bb.Height / oldsize.Height * Math.Sign(_f1539_.scaleY) * Math.Sign(_f1539_.original_scaleY);
								}
							}
					}
				}
				catch
				{ }

				// rotate back the component
				if (!real.Equals(dr, 0f))
					rotate(dr, centerX, centerY, true);

				// rotation+scale is identity, because scale is already set inside drawing objects
				_f1539_.scaleX = 1;
				_f1539_.scaleY = 1;
				
				// optimized component extent is the extent
				_f1539_.original_extent = _f1539_.extent;
			}
		}
		/// <summary>
		/// Sets the state on this component, calls setRefState on it, then recurses into REFERENCE
		/// children, or forwards to _f17bf_ for a Table.
		/// </summary>
		public void setState(CTRL_DRAW_CONTEXT.State state)
		{
			_f1539_.state = state;
			setRefState(state);
			if (type == piComp.REFERENCE && _f17bd_ != null)
			{
				foreach (FTComponent comp in _f17bd_)
					comp.setState(state);
			}
			else if (type == piComp.Table && _f17bf_ != null)
				_f17bf_.setState(state);
		}
		/// <summary>
		/// Matches setState but never calls setRefState at any level of the recursion.
		/// </summary>
		public void setNoState(CTRL_DRAW_CONTEXT.State state)
		{
			_f1539_.state = state;
			if (type == piComp.REFERENCE && _f17bd_ != null)
			{
				foreach (FTComponent comp in _f17bd_)
					comp.setNoState(state);
			}
			else if (type == piComp.Table && _f17bf_ != null)
				_f17bf_.setNoState(state);
		}
		/// <summary>
		/// The pivot is the centre of original_origin with the current extent. Attached items of
		/// this component are moved first when _f17c2_ is set. Then each child is transformed
		/// against this component and carries its own attachments. _f17bd_ is iterated without a
		/// null check, so it must be set.
		/// </summary>
		public void transformRefItems(double _sx, double _sy, double _dr, FTCircuit.DynList<FTComponent> comps)
		{
			double cx = _f1539_.original_origin.X + _f1539_.extent.Width / 2.0;
			double cy = _f1539_.original_origin.Y + _f1539_.extent.Height / 2.0;
			if (_f17c2_)
				scaleComponent(_sx, _sy, _dr, cx, cy, comps);
			foreach (FTComponent comp in _f17bd_)
			{
				bool local_tr = comp._f17e3_ == null;
				comp.refTransform(this, _sx, _sy, _dr, cx, cy, local_tr, local_tr);
				comp.scaleComponent(_sx, _sy, _dr, cx, cy, comps);
			}
		}
		/// <summary>
		/// Moves the items attached to this component, namely _f150e_, the comps of drawing objects
		/// flagged _f17c8_ and the top comps of descriptions. Each passes false for both flags, so
		/// they keep their own scale, their rotation is rounded, and only their position follows.
		/// </summary>
		public void scaleComponent(double sx, double sy, double dr, double ox, double oy, FTCircuit.DynList<FTComponent> comps)
		{
			// main comp scale, rotate, move
			if (_f150e_ != null)
				_f150e_.refTransform(this, sx, sy, dr, ox, oy, false, false);

			foreach (DrawingObject obj in this)
				if (obj.comp != null)
				{
					FTComponent sc = obj.comp;
					if (sc._f17c8_)
						sc.refTransform(this, sx, sy, dr, ox, oy, false, false);
				}
			
			foreach (ComponentDescriptionInfo c in Comp_descriptions)
				if (c.top != null)
				{
					FTComponent cc = c.top;
					cc.refTransform(this, sx, sy, dr, ox, oy, false, false);
				}
		}
		/// <summary>
		/// Restores _f17bf_ and every one of its ref items to their original rotation, origin and
		/// extent before rotating. Because of this, repeated calls apply angle from the originals
		/// instead of accumulating. A NaN angle only restores.
		/// </summary>
		public void topRotate(double angle, double ox, double oy)
		{
			// rotate it's parent only
			if (_f17bf_ == null)
				return;

			_f17bf_._f1539_.rotation = _f17bf_._f1539_.original_rotation;

			foreach (FTComponent c in _f17bf_.refItems)
			{
				c._f1539_.rotation = c._f1539_.original_rotation;
				c._f1539_.origin = c._f1539_.original_origin;
				c._f1539_.extent = c._f1539_.original_extent;
			}

			if (!real.IsNaN(angle))
				_f17bf_.rotate(angle, ox, oy, false);
		}
		/// <summary>
		/// Rescales each ref item of _f17bf_ whose scale differs from the requested one, then
		/// rebuilds _f17bf_'s extent.
		/// </summary>
		public void topScale(double scale_x, double scale_y)
		{
			if (_f17bf_ == null)
				return;

			double org = _f1539_.rotation;

			foreach (FTComponent c in _f17bf_.refItems)
				if (!real.Equals(scale_x, c._f1539_.scaleX) || !real.Equals(scale_y, c._f1539_.scaleY))
				{
					// The sign of the original scale is kept; an original of -1 with scale_x 2
					// gives -2.
					c._f1539_.scaleX = Math.Sign(c._f1539_.original_scaleX) * scale_x;
					c._f1539_.scaleY = Math.Sign(c._f1539_.original_scaleY) * scale_y;

					// The offset between rotation centres is unrotated by this component's
					// rotation, scaled, rotated back and added to its current centre; an unrotated
					// offset of 10 with scale_x 2 becomes 20.
					double dx = c._f1539_.original_rotation_center.X - _f1539_.original_rotation_center.X;
					double dy = c._f1539_.original_rotation_center.Y - _f1539_.original_rotation_center.Y;

					double delxx = rotCoord(1, -org, dx, dy) * scale_x;
					double delyy = rotCoord(0, -org, dx, dy) * scale_y;

					c._f1539_.origin.X = _f1539_.center.X + rotCoord(1, org, delxx, delyy) - c._f1539_.extent.Width / 2.0;
					c._f1539_.origin.Y = _f1539_.center.Y + rotCoord(0, org, delxx, delyy) - c._f1539_.extent.Height / 2.0;
					c.updateBounds();
				}

			// recompute point coordinates of the child symbols
			_f17bf_.calculate_extent();
		}
		/// <summary>
		/// Translates only the comps of drawing objects and the description top comps, not this
		/// component itself; unlike scaleComponent, the _f17c8_ flag is not checked.
		/// </summary>
		public void refMove(double deltaX, double deltaY)
		{
			foreach (DrawingObject obj in this)
				if (obj.comp != null)
				{
					FTComponent cc = obj.comp;
					cc._f1539_.translateBy(deltaX, deltaY);
				}
			foreach (ComponentDescriptionInfo desc in Comp_descriptions)
				if (desc.top != null)
				{
					FTComponent val = desc.top;
					val._f1539_.translateBy(deltaX, deltaY);
				}
		}

		/// <summary>
		/// Yields nothing when _f1838_ is null, so callers can enumerate without a null check.
		/// </summary>
		public IEnumerable<ComponentDescriptionInfo> Comp_descriptions
		{
			get
			{
				if (_f1838_ != null)
					foreach (ComponentDescriptionInfo desc in _f1838_)
						yield return desc;
			}
		}

		/// <summary>
		/// For a non-reference component with a positive _f1840_, this is true when any drawing
		/// object is a SWITCH or MACRO. A REFERENCE component asks its children recursively. All
		/// other cases are false.
		/// </summary>
		public bool containsOperations
		{
			get
			{
				if (type != piComp.REFERENCE && _f1840_ > 0)
                {
					foreach (DrawingObject obj in this)
						if (obj.kind == piKind.SWITCH || obj.kind == piKind.MACRO)
							return true;
                }
                else if (type == piComp.REFERENCE && _f17bd_ != null)
					foreach (FTComponent comp in _f17bd_)
						if (comp.containsOperations)
							return true;
				return false;
			}
		}
		/// <summary>
		/// Flattens the objects of every layer in layer order; a null layer array or a null object
		/// list contributes nothing.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			if (_f1539_.Layers != null)
				foreach (CTRL_DRAW_CONTEXT.DrawLayer layer in _f1539_.Layers)
					if (layer.Objects != null)
						foreach (DrawingObject obj in layer.Objects)
							yield return obj;
		}

		/// <summary>
		/// True when any visible object of this component lies closer than 1.0 to any visible
		/// object of comp. Every pair is compared, so comparing a component with itself is true
		/// whenever it has a visible object.
		/// </summary>
		public bool isConflict(FTComponent comp)
		{
			foreach (DrawingObject _currObject in this)
			{
				if (_currObject.extent.visible)
				{
					foreach (DrawingObject _currObject2 in comp)
					{
						if (_currObject2.extent.visible && real.Distance(_currObject.Origin, _currObject2.Origin) < 1.0)
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A non-reference component with a positive _f1840_ counts; a REFERENCE component counts
		/// when any descendant does, checked recursively.
		/// </summary>
		public bool hasSubComps
		{
			get
			{
				if (type != piComp.REFERENCE && _f1840_ > 0)
					return true;

				if (type == piComp.REFERENCE && _f17bd_ != null)
					foreach (FTComponent comp in _f17bd_)
						if (comp.hasSubComps)
							return true;
				return false;
			}
		}
		/// <summary>
		/// Rebuilds child_extents for a REFERENCE component and links each child's extent and
		/// _f17be_ back to this one, which isParentReferenced relies on. For other types, only
		/// child_extents is cleared.
		/// </summary>
		public void setTypeAndUpdateRefs()
		{
			if (type == piComp.REFERENCE)
			{
				_f1539_.child_extents = new ArrayList();
				if (_f17bd_ != null)
					foreach (FTComponent comp in _f17bd_)
					{
						_f1539_.child_extents.Add(comp._f1539_);
						comp._f1539_.parent_extent = _f1539_;
						comp._f17be_ = this;
					}
			}
			else _f1539_.child_extents = null;
		}

		/// <summary>
		/// Follows the ext_func_dataset chain, first in the current circuit and then in the
		/// project, which also gives the circuit to continue in. Take component 5 linking to 7 and
		/// 7 linking to 5: visited starts as {5}, 7 is added, and 7's link 5 is found, so the
		/// result is true. A chain that ends, a failed lookup or any exception gives false.
		/// </summary>
		private bool isExtFuncCyclic(Dictionary<long, bool> visited, FTCircuit circuit, ProjectClass prj)
		{
			try
			{
				if (_f17f6_.ext_func_dataset > 0)
				{
					if (visited.ContainsKey(_f17f6_.ext_func_dataset))
						return true;
					FTCircuit currCircuit = circuit;
					FTComponent comp = circuit.FindComponent(_f17f6_.ext_func_dataset);
					if (comp == null && prj != null)
						comp = prj.FindComponent(_f17f6_.ext_func_dataset, out currCircuit);
					if (comp != null)
					{
						visited.Add(comp.ID, true);
						return comp.isExtFuncCyclic(visited, currCircuit, prj);
					}
				}
			}
			catch 
			{ }
			return false;
		}
		/// <summary>
		/// The visited set is seeded with this component's ID, so a chain leading back to it counts
		/// as a cycle.
		/// </summary>
		public bool isExtFuncCyclic(FTCircuit circuit, ProjectClass prj)
		{
			Dictionary<long, bool> visited = new Dictionary<long, bool>();
			visited.Add(this.ID, true);
			return isExtFuncCyclic(visited, circuit, prj);
		}

		/// <summary>
		/// Same walk as isExtFuncCyclic, but it follows _f15a2_.
		/// </summary>
		private bool isSourceCyclic(Dictionary<long, bool> visited, FTCircuit circuit, ProjectClass prj)
		{
			try
			{
				if (_f15a2_ > 0)
				{
					if (visited.ContainsKey(_f15a2_))
						return true;
					FTCircuit currCircuit = circuit;
					FTComponent comp = circuit.FindComponent(_f15a2_);
					if (comp == null && prj != null)
						comp = prj.FindComponent(_f15a2_, out currCircuit);
					if (comp != null)
					{
						visited.Add(comp.ID, true);
						return comp.isSourceCyclic(visited, currCircuit, prj);
					}
				}
			}
			catch 
			{ }
			return false;
		}
		public bool isSourceCyclic(FTCircuit circuit, ProjectClass prj)
		{
			Dictionary<long, bool> visited = new Dictionary<long, bool>();
			visited.Add(this.ID, true);
			return isSourceCyclic(visited, circuit, prj);
		}

		/// <summary>
		/// A cyclic chain returns the component's own plant_id without following it. An inherited
		/// component that does not inherit the plant also uses its own value. Otherwise the source
		/// is followed, preferring _f15a2_ over ext_func_dataset, while that source is itself
		/// inherited. Every other case, including a null prj during lookup, falls back to the
		/// circuit's plant id. The cycle checks rerun at each level of the recursion.
		/// </summary>
		public string GetPlantId(FTCircuit circuit, ProjectClass prj)
		{
			if (isExtFuncCyclic(circuit, prj) || isSourceCyclic(circuit, prj))
				return _f17f6_.plant_id;
			try
			{
				if (_f17f6_.is_inherited)
				{
					if (!_f17f6_.inherit_plant)
						return _f17f6_.plant_id;
					long src_id = _f15a2_ > 0 ? _f15a2_ : _f17f6_.ext_func_dataset;
					if (src_id > 0 && src_id != ID)
					{
						FTCircuit srcCircuit = circuit;
						FTComponent comp = circuit.FindComponent(src_id);
						if (comp == null)
							comp = prj.FindComponent(src_id, out srcCircuit);
						if (comp != null && comp._f17f6_.is_inherited)
							return comp.GetPlantId(srcCircuit, prj);
					}
				}
			}
			catch
			{ }
			return circuit.GetPlantId(prj);
		}

		/// <summary>
		/// Same resolution as GetPlantId, using circuit_id, inherit_circuit and the circuit's own
		/// circuit id.
		/// </summary>
		public string GetCircuitId(FTCircuit circuit, ProjectClass prj)
		{
			if (isExtFuncCyclic(circuit, prj) || isSourceCyclic(circuit, prj))
				return _f17f6_.circuit_id;
			try
			{
				if (_f17f6_.is_inherited)
				{
					if (!_f17f6_.inherit_circuit)
						return _f17f6_.circuit_id;
					long src_id = _f15a2_ > 0 ? _f15a2_ : _f17f6_.ext_func_dataset;
					if (src_id > 0 && src_id != ID)
					{
						FTCircuit srcCircuit = circuit;
						FTComponent comp = circuit.FindComponent(src_id);
						if (comp == null)
							comp = prj.FindComponent(src_id, out srcCircuit);
						if (comp != null && comp._f17f6_.is_inherited)
							return comp.GetCircuitId(srcCircuit, prj);
					}
				}
			}
			catch
			{ }
			return circuit.GetCircuitId(prj);
		}

		/// <summary>
		/// Same resolution as GetPlantId, using location_id, inherit_location and the circuit's own
		/// location id.
		/// </summary>
		public string GetLocationId(FTCircuit circuit, ProjectClass prj)
		{
			if (isExtFuncCyclic(circuit, prj) || isSourceCyclic(circuit, prj))
				return _f17f6_.location_id;
			try
			{
				if (_f17f6_.is_inherited)
				{
					if (!_f17f6_.inherit_location)
						return _f17f6_.location_id;
					long src_id = _f15a2_ > 0 ? _f15a2_ : _f17f6_.ext_func_dataset;
					if (src_id > 0 && src_id != ID)
					{
						FTCircuit srcCircuit = circuit;
						FTComponent comp = circuit.FindComponent(src_id);
						if (comp == null)
							comp = prj.FindComponent(src_id, out srcCircuit);
						if (comp != null && comp._f17f6_.is_inherited)
							return comp.GetLocationId(srcCircuit, prj);
					}
				}
			}
			catch
			{ }
			return circuit.GetLocationId(prj);
		}

		/// <summary>
		/// Own ids replace the inherited ones where inheritance is off. A non-empty fixed_prefix
		/// drops all three ids. Relative mode drops ids equal to the display ones and drops the
		/// prefix. For example, a relative source plant "P1" against display plant "P1" gives no
		/// plant. The format is picked by designation_kind, with general as the default.
		/// </summary>
		public string GetDesignation(DesignationFormat fmt, bool relative, string src_inherited_plant_id, string src_inherited_circ_id, string src_inherited_loc_id, string disp_inherited_plant_id, string disp_inherited_circ_id, string disp_inherited_loc_id)
		{
			string prefix = _f17f6_.fixed_prefix;
			if (!_f17f6_.inherit_plant)
				src_inherited_plant_id = _f17f6_.plant_id;
			if (!_f17f6_.inherit_circuit)
				src_inherited_circ_id = _f17f6_.circuit_id;
			if (!_f17f6_.inherit_location)
				src_inherited_loc_id = _f17f6_.location_id;
			if (!string.IsNullOrEmpty(prefix))
			{
				src_inherited_loc_id = null;
				src_inherited_circ_id = null;
				src_inherited_plant_id = null;
			}
			if (relative)
			{
				if (src_inherited_plant_id == disp_inherited_plant_id)
					src_inherited_plant_id = null;
				if (src_inherited_circ_id == disp_inherited_circ_id)
					src_inherited_circ_id = null;
				if (src_inherited_loc_id == disp_inherited_loc_id)
					src_inherited_loc_id = null;
				prefix = null;
			}
			if (_f17f6_.designation_kind == DesignationKind.Electric)
				return ExtFunc.Compose(fmt.electric, src_inherited_plant_id, src_inherited_circ_id, prefix, _f17f6_.device_prefix, _f17f6_.device_number, _f17f6_.device_suffix, src_inherited_loc_id, null);
			if (_f17f6_.designation_kind == DesignationKind.Fluidic)
				return ExtFunc.Compose(fmt.fluidic, src_inherited_plant_id, src_inherited_circ_id, prefix, _f17f6_.device_prefix, _f17f6_.device_number, _f17f6_.device_suffix, src_inherited_loc_id, null);
			return ExtFunc.Compose(fmt.general, src_inherited_plant_id, src_inherited_circ_id, prefix, _f17f6_.device_prefix, _f17f6_.device_number, _f17f6_.device_suffix, src_inherited_loc_id, null);
		}

		public string GetDesignation(DesignationFormat fmt, string plant_id, string circ_id, string loc_id)
		{
			// The same ids serve as both source and display, so in relative mode only the
			// component's own non-inherited ids that differ from them remain.
			return GetDesignation(fmt, _f17f6_.relative, plant_id, circ_id, loc_id, plant_id, circ_id, loc_id);
		}

		public string GetDesignation(bool relative, FTCircuit src_circ, FTCircuit display_circ, ProjectClass prj, out bool short_format)
		{
			// Source ids are resolved through the component's inheritance chain and the format
			// comes from the source circuit, while display ids come straight from the display
			// circuit.
			DesignationFormat fmt = src_circ.GetDesignationFormat(prj);
			string src_plant = GetPlantId(src_circ, prj);
			string src_circuit = GetCircuitId(src_circ, prj);
			string src_location = GetLocationId(src_circ, prj);
			short_format = hasShortFormat(fmt);
			string disp_plant = display_circ.GetPlantId(prj);
			string disp_circuit = display_circ.GetCircuitId(prj);
			string disp_location = display_circ.GetLocationId(prj);
			return GetDesignation(fmt, relative, src_plant, src_circuit, src_location, disp_plant, disp_circuit, disp_location);
		}

        public string designation
        {
            get { return _f150c_; }
            set { _f150c_ = value; }
        }

        /// <summary>
        /// Depth-first preorder list of all descendants, excluding this component. An exception
        /// leaves the list with whatever was collected before it.
        /// </summary>
        public FTCircuit.DynList<FTComponent> GetCompsList()
        {
            FTCircuit.DynList<FTComponent> list = new FTCircuit.DynList<FTComponent>();
            try
            {
                if (_f17bd_ != null)
                {
                    foreach (FTComponent comp in _f17bd_)
                    {
                        FTComponent comp2 = comp;
                        list.Add(comp2);
                        list.AddRange(comp.GetCompsList());
                    }
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// Builds a temporary circuit from this component and its descendants, clones it, marks
        /// every cloned comp Selected, orders it and computes bounds with includeAll before
        /// rendering. Any exception returns null.
        /// </summary>
        public System.Drawing.Bitmap RenderImage(System.Drawing.Graphics g, int width, int height, double zoom)
        {
            try
            {
                System.Drawing.Bitmap b = null;
                FTCircuit ov = new FTCircuit((CTRL_DRAW_VARS)null);
                ov.comps = new FTCircuit.DynList<FTComponent>();
                FTComponent owner = this;
                ov.comps.Add(owner);
                if (_f17bd_ != null)
                    ov.comps.AddRange(owner.GetCompsList());
                ov.comps = ov.Clone(true, true, true);
                foreach (FTComponent comp in ov.comps)
                {
                    comp._f1539_.state = CTRL_DRAW_CONTEXT.State.Selected;
                }
                ov.comps = ov.GetOrderedComps(false);
                CTRL_DRAW_CONTEXT.DrawLayer.DRAW_SELECTION_TYPE selection = new CTRL_DRAW_CONTEXT.DrawLayer.DRAW_SELECTION_TYPE(true, true, true, true, true, true, true);
                selection.includeAll = true;
                ov.CalculateBounds(selection);
                b = ov.RenderImage(g, width, height, zoom, false, 0, null);
                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the ~DimensionValue attribute unless real_extent is set or the attribute is
        /// missing. Otherwise it measures width times |scaleX|, or the scaled length of shape 0
        /// when layer 0 has more than two shapes and shape 2 is a rectangle.
        /// </summary>
        public double GetDimension(bool real_extent, Unit unit)
        {
            double res = 0;
            string sval = real_extent ? null : GetAttribute("~DimensionValue");
            if (sval == null)
            {
                double val = _f1539_.extent.Width * Math.Abs(_f1539_.scaleX);
                if (_f1539_.Layers != null && _f1539_.Layers.Length > 0 && _f1539_.Layers[0].ShapeCount > 2)
                {
                    CTRL_DRAW_CONTEXT.DrawLayer.Shape marker = _f1539_.Layers[0].Shapes[2];
                    if (marker.kind == CTRL_DRAW_CONTEXT.DrawLayer.Shape.ShapeKind.Rectangle)
                    {
                        double w = Math.Abs(_f1539_.scaleX);
                        double h = Math.Abs(_f1539_.scaleY);
                        CTRL_DRAW_CONTEXT.DrawLayer.Shape line = _f1539_.Layers[0].Shapes[0];
                        val = real.Distance(new PointD(line.x1 * w, line.y1 * h), new PointD(line.x2 * w, line.y2 * h));
                    }
                }
                // The factors agree with one another: 400 units give 100 mm, 10 cm, or 400/101.6 ≈
                // 3.94 in. For any other unit cKernel.Error is called, and the unconverted value
                // is kept if that call returns.
                if (unit == Unit.inch)
                    val /= 101.6;
                else if (unit == Unit.cm)
                    val *= 0.025;
                else if (unit == Unit.mm)
                    val *= 0.25;
                else
                    cKernel.Error("UnitLength");
                sval = val.ToString();
            }
            try
            {
                // Commas become dots before parsing with Globals.culture; an empty string or a
                // parse failure yields 0.
                if (sval.Length > 0)
                    res = Double.Parse(sval.Replace(',', '.'), Globals.culture);
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Measures the arc in shape 2 as end angle minus start angle, wrapped into 0..360; for
        /// example, start 350 and end 10 give -340, which becomes 20. With no attribute and too few
        /// shapes, sval stays null and the exception is swallowed, so the result is 0.
        /// </summary>
        public double GetDimension(bool real_extent, UnitAngular unit)
        {
            double res = 0;
            string sval = real_extent ? null : GetAttribute("~DimensionValue");
            if (sval == null && _f1539_.Layers != null && _f1539_.Layers.Length > 0 && _f1539_.Layers[0].ShapeCount > 2)
            {
                CTRL_DRAW_CONTEXT.DrawLayer.Shape arc = _f1539_.Layers[0].Shapes[2];
                double w = Math.Abs(_f1539_.scaleX);
                double h = Math.Abs(_f1539_.scaleY);
                double startdegree = GraphUtils.GetDeg360AngleByCoord(arc.start, w, h);
                double enddegree = GraphUtils.GetDeg360AngleByCoord(arc.end, w, h);
                double val = enddegree - startdegree;
                if (val < 0)
                    val = 360 + val;
                if (unit != UnitAngular.deg)
                    if (unit == UnitAngular.rad)
                        val *= Math.PI / 180.0;
                    else
                        cKernel.Error("UnitAngular");
                sval = val.ToString();
            }

            try
            {
                if (sval.Length > 0)
                    res = Double.Parse(sval.Replace(',', '.'), Globals.culture);
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Dispatches on the unit string; a unit that is neither metric nor angular calls
        /// cKernel.Error and returns 0 if that call returns.
        /// </summary>
        public double GetDimension(bool real_extent, string unit)
        {
            if (Units.IsMetric(unit))
                return GetDimension(real_extent, Units.MetricUnit(unit));
            else if (Units.IsAngular(unit))
                return GetDimension(real_extent, Units.AngularUnit(unit));
            cKernel.Error("Unit");
            return 0.0;
        }

        /// <summary>
        /// Returns the column label and the row label joined by a tab; a null divider or no
        /// matching interval gives empty parts, for example "\t".
        /// </summary>
        public static string GetDivisionName(FTComponent comp, PageDivision divider)
        {
            string res = "";
            string res2 = "";
            if (divider != null)
            {
                // horizontal
                try
                {
                    // The centre is used, except for left- or right-aligned text, which uses the
                    // corresponding edge.
                    double comp_x = comp._f1539_.origin.X + comp._f1539_.extent.Width / 2.0;
                    if (comp.type == FTComponent.piComp.Text)
                    {
                        if (comp._f1539_.text_attribs.halignment == FTComponent.CTRL_DRAW_CONTEXT.TEXT_HALIGNMENT.Left)
                            comp_x = comp._f1539_.origin.X;
                        else if (comp._f1539_.text_attribs.halignment == FTComponent.CTRL_DRAW_CONTEXT.TEXT_HALIGNMENT.Right)
                            comp_x = comp._f1539_.origin.X + comp._f1539_.extent.Width;
                    }
                    // The first interval containing the point wins, and the bounds are inclusive,
                    // so a point on a boundary takes the lower interval. With arrayx {0,100,200},
                    // x = 150 matches at k = 2 and gives squarenamesx[1].
                    for (int k = 1; k < divider.arrayx.Length; k++)
                        if (comp_x >= divider.arrayx[k - 1] && comp_x <= divider.arrayx[k])
                        {
                            res = divider.squarenamesx[k - 1];
                            break;
                        }
                }
                catch
                { }

                // vertical
                try
                {
                    // Vertical counterpart: top- or bottom-aligned text uses that edge; otherwise
                    // the centre is used.
                    double comp_y = comp._f1539_.origin.Y + comp._f1539_.extent.Height / 2.0;
                    if (comp.type == FTComponent.piComp.Text)
                    {
                        if (comp._f1539_.text_attribs.valignment == FTComponent.CTRL_DRAW_CONTEXT.TEXT_VALIGNMENT.Top)
                            comp_y = comp._f1539_.origin.Y;
                        else if (comp._f1539_.text_attribs.valignment == FTComponent.CTRL_DRAW_CONTEXT.TEXT_VALIGNMENT.Bottom)
                            comp_y = comp._f1539_.origin.Y + comp._f1539_.extent.Height;
                    }
                    for (int k = 1; k < divider.arrayy.Length; k++)
                        if (comp_y >= divider.arrayy[k - 1] && comp_y <= divider.arrayy[k])
                        {
                            res2 = divider.squarenamesy[k - 1];
                            break;
                        }
                }
                catch
                { }
            }
            return res + "\t" + res2;
        }

        /// <summary>
        /// Recomputes the division name into descript and returns true only when descript was null
        /// or has changed.
        /// </summary>
        public bool SetDivisionName(PageDivision page_division, string description)
        {
            string new_descr = GetDivisionName(this, page_division);
            if (this.descript == null || descript != new_descr)
            {
                descript = new_descr;
                return true;
            }
            return false;
        }
		/// <summary>
		/// Returns null when there are no Slots or the key is absent.
		/// </summary>
		public string GetSlot(string slot)
		{
			if (Slots != null && Slots.ContainsKey(slot))
				return Slots[slot];
			return null;
		}
		/// <summary>
		/// Reads false when _f1830_ is absent; the setter creates a ShowProperties on demand, even
		/// when assigning false.
		/// </summary>
		public bool is_V_HIDE
		{
			get
			{
				if (_f1830_ != null)
					return _f1830_.is_V_HIDE;
				return false;
			}
			set
			{
				if (_f1830_ == null)
					_f1830_ = new ShowProperties();
				_f1830_.is_V_HIDE = value;
			}
		}

		/// <summary>
		/// Only for a component whose _f150d_.sym_name equals "CONFDV" are the names of layers
		/// starting with "B" collected, in layer order. Any exception returns an empty array rather
		/// than a partial one.
		/// </summary>
		public string[] GetConfigLayerNames()
		{
			List<string> names = new List<string>();
			try
			{
				if (_f150d_.sym_name == "CONFDV")
				{
					foreach (CTRL_DRAW_CONTEXT.DrawLayer layer in _f1539_.Layers)
						if (layer.name.StartsWith("B"))
							names.Add(layer.name);
				}
			}
			catch
			{
				names.Clear();
			}
			return names.ToArray();
		}

		public int DescriptionsCount
		{
			get
			{
				if (_f1838_ != null)
					return _f1838_.Count;
				return 0;
			}
		}

		/// <summary>
		/// Upserts by exact name: the first matching entry is updated and returned, otherwise a new
		/// entry is appended; the list is created on first use.
		/// </summary>
		public ComponentDescriptionInfo SetAttribute(string name_str, string value_str, string comment_str)
		{
			if (_f1838_ == null)
				_f1838_ = new List<ComponentDescriptionInfo>(1);
			else
			{
				foreach (ComponentDescriptionInfo desc in _f1838_)
					if (desc.name == name_str)
					{
						desc.value = value_str;
						desc.comment = comment_str;
						return desc;
					}
			}
			ComponentDescriptionInfo new_desc = new ComponentDescriptionInfo(name_str, value_str, comment_str);
			_f1838_.Add(new_desc);
			return new_desc;
		}

		public ComponentDescriptionInfo SetAttribute(string name_str, string value_str, string comment_str, bool read_only)
		{
			ComponentDescriptionInfo desc = SetAttribute(name_str, value_str, comment_str);
			if (desc != null)
				desc.isReadOnly = read_only;
			return desc;
		}

		public ComponentDescriptionInfo SetAttribute(string name_str, string value_str, string comment_str, string translation)
		{
			ComponentDescriptionInfo desc = SetAttribute(name_str, value_str, comment_str);
			if (desc != null)
				desc.translation = translation;
			return desc;
		}

		/// <summary>
		/// Returns the first matching value; a stored null value cannot be told apart from a
		/// missing name.
		/// </summary>
		public string GetAttribute(string name_str)
		{
			if (_f1838_ != null)
				foreach (ComponentDescriptionInfo desc in _f1838_)
					if (desc.name == name_str)
						return desc.value;
			return null;
		}

		public string GetAttributeComment(string name_str)
		{
			if (_f1838_ != null)
				foreach (ComponentDescriptionInfo desc in _f1838_)
					if (desc.name == name_str)
						return desc.comment;
			return null;
		}

		public FTComponent GetAttribsComp(string name_str)
		{
			if (_f1838_ != null)
				foreach (ComponentDescriptionInfo desc in _f1838_)
					if (desc.name == name_str)
						return desc.top;
			return null;
		}

		/// <summary>
		/// Matches on name or id and returns -1 when nothing matches.
		/// </summary>
		public long GetAttributeID(string name_str)
		{
			foreach (ComponentDescriptionInfo desc in Comp_descriptions)
				if (desc.name == name_str || (desc.id != null && desc.id == name_str))
					return desc.ID;
			return -1L;
		}

		/// <summary>
		/// Links only the first description with this name and sets text_comp._f17e3_, which
		/// refTransform checks when it decides whether to transform locally; with no match, nothing
		/// changes.
		/// </summary>
		public void SetAttribsComp(string name_str, FTComponent text_comp)
		{
			if (_f1838_ != null)
				foreach (ComponentDescriptionInfo desc in _f1838_)
					if (desc.name == name_str)
					{
						desc.top = text_comp;
						text_comp._f17e3_ = this;
						break;
					}
		}
	}
}
