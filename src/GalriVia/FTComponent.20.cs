using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
	/// <summary>
	/// Labels of components and connectors: text components linked to what they name.
	/// </summary>
	public partial class FTComponent : _c8a_, IEnumerable
	{
		/// <summary>
		/// A text component showing text at the point p, linked to owner; not yet in any circuit.
		/// </summary>
		static FTComponent NewLabel(_c8a_ owner, string text, PointD p, double text_size, int layer)
		{
			FTComponent label = new FTComponent(_c8a_._f1577_.Text);
			label._f1539_.origin = p;
			label._f1539_.layer = layer;
			label._f1539_._f172f_ = new _c8e_._c8f_(new string[] { text }, "Arial", text_size, FontStyle.Regular, 0, Color.Black,
				_c8e_._f15b8_.Left, _c8e_._f15b9_.Top, _c8e_._c8f_._f15fe_._e86_);
			label._f1539_._f172f_._f15f8_ = new long[] { owner.ID };
			label._f17e3_ = owner;
			return label;
		}

		/// <summary>
		/// Sets the label text of a connector and whether its label shows. A connector without a
		/// label gets a new one beside it in circ when the label is to show and has a text.
		/// </summary>
		public static void _f177e_(_c5f_ circ, _ca3_ con, string text, bool display, double text_size)
		{
			con.designation = text;
			FTComponent label = con._f1854_;
			if (label == null)
			{
				if (!display || string.IsNullOrEmpty(text) || con.component == null)
					return;
				PointD p = con.Origin;
				p.Offset(6d, -6d);
				label = NewLabel(con, text, p, text_size, con.component._f1539_.layer);
				con._f1854_ = label;
				circ._f336_.Add(label);
			}
			else if (label._f1539_._f172f_ != null)
				label._f1539_._f172f_._f12fc_ = new string[] { text };
			label._f1539_.visible = display;
			label._f1539_._f15b1_ = display;
		}

		/// <summary>
		/// New labels for the connectors of this component that have a designation and no label
		/// yet (scaled with the circuit); null when there are none.
		/// </summary>
		public FTComponent[] _f1780_(double text_size, bool display, double scale)
		{
			List<FTComponent> labels = new List<FTComponent>();
			foreach (_ca3_ con in this)
				if (con._f1854_ == null && !string.IsNullOrEmpty(con.designation) && con._f1539_.visible)
				{
					PointD p = con.Origin;
					p.Offset(6d * scale, -6d * scale);
					FTComponent label = NewLabel(con, con.designation, p, text_size * scale, _f1539_.layer);
					label._f1539_._f15b1_ = display;
					con._f1854_ = label;
					labels.Add(label);
				}
			return labels.Count > 0 ? labels.ToArray() : null;
		}

		/// <summary>
		/// Gives the component a label with its designation (and, with comments, its
		/// description) at the default place, adding it to circ; an existing label gets the text.
		/// </summary>
		public void _f1782_(_c5f_ circ, bool with_comments, double text_size)
		{
			string text = designation;
			if (with_comments && _f150d_ != null && !string.IsNullOrEmpty(_f150d_.description))
				text += "\n" + _f150d_.description;
			if (_f150e_ != null && _f150e_._f1539_._f172f_ != null)
			{
				_f150e_._f1539_._f172f_._f12fc_ = text.Split('\n');
				_f150e_._f1539_.visible = true;
				return;
			}
			_f150e_ = NewLabel(this, text, _text_position_(), text_size, _f1539_.layer);
			_f150e_._f1539_._f172f_._f12fc_ = text.Split('\n');
			circ._f336_.Add(_f150e_);
		}

		/// <summary>
		/// Fits the graphics to its layers: with fit_extent the extent becomes the box of the
		/// layers; with keep_center the centre stays where it was, otherwise the origin; with
		/// reset_scale the scale goes back to 1.
		/// </summary>
		public void _f1785_(bool fit_extent, bool keep_center, bool reset_scale)
		{
			if (reset_scale)
				_f1539_._f17b_ = _f1539_._f17c_ = 1d;
			if (!fit_extent || _f1539_.Layers == null || _f1539_.Layers.Length == 0)
				return;
			double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
			foreach (_c8e_._c90_ layer in _f1539_.Layers)
				if (layer != null && (layer._f16ef_ > 0 || layer._f16f0_ > 0))
				{
					_s18_ b = layer._f1290_();
					left = Math.Min(left, b.X); top = Math.Min(top, b.Y);
					right = Math.Max(right, b.X + b.Width); bottom = Math.Max(bottom, b.Y + b.Height);
				}
			if (left > right)
				return;
			PointD center = _f1539_.center;
			// Layers are drawn about the centre of the extent, so the box is centred on it.
			double w = 2d * Math.Max(Math.Abs(left), Math.Abs(right));
			double h = 2d * Math.Max(Math.Abs(top), Math.Abs(bottom));
			_f1539_.extent = new _s17_(w, h);
			if (keep_center)
				_f1539_.origin = new PointD(center.X - w / 2d, center.Y - h / 2d);
		}
			/// <summary>
		/// Fills the graphics of a component that has none from its library symbol (by _f1576_ in
		/// the symbol table of kb): each layer of the symbol gives its primitives, cloned, to the
		/// layer of the same name, which is added when missing. The connectors stay. The same
		/// picture serves in simulation (sim_mode) and in editing.
		/// </summary>
		public void _f1765_(_cba_ kb, bool sim_mode)
		{
			FTComponent symbol;
			if (kb == null || kb._fdcd_ == null || string.IsNullOrEmpty(_f1576_)
				|| !kb._fdcd_.TryGetValue(_f1576_.ToUpper(), out symbol) || symbol == this)
				return;
			foreach (_c8e_._c90_ source in symbol._f1539_.Layers)
			{
				if (source == null || source._f16ef_ < 1)
					continue;
				_c8e_._c90_ target = null;
				foreach (_c8e_._c90_ own in _f1539_.Layers)
					if (own != null && own.name == source.name)
						target = own;
				if (target == null)
					target = _f1539_._f15d0_(source.name);
				if (target._f16ef_ > 0)
					continue;
				_c8e_._c90_ copy = source.Clone(true, false);
				target._f16f5_(copy._f16f1_);
			}
			if (_cd2_._f1b02_(_f1539_.extent))
				_f1539_.extent = symbol._f1539_.extent;
		}
	}
}
