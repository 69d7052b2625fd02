using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// The configurable valve and cylinder tabs and the attribute-link switch of the label text.
    /// </summary>
    public partial class _c11_ : Form
    {
        /// <summary>
        /// Switches the label text between the linked attribute (designation.~QUATEREXType while
        /// the link box is checked) and the plain comment text of the component.
        /// </summary>
        private void _f55c_()
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            FTComponent._c8e_._c8f_ label = comp._f1539_._f172f_;
            if (_f610_.Checked)
            {
                if (label != null && label._f15f6_ != null && label._f15f6_.Length > 0)
                    _f60c_.Lines = label._f15f6_;
                else
                    _f60c_.Text = _f612_.Text + ".~QUATEREXType";
            }
            else
                _f60c_.Lines = (label != null && label._f12fc_ != null) ? label._f12fc_ : new string[0];
        }

        /// <summary>Rebuilds the valve preview from the choices of the valve tab.</summary>
        private void _f53e_()
        {
            if (Visible == false) return;
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }

            // The preview works on an upright, unscaled clone, as the cylinder preview does.
            FTComponent new_comp = comp.Clone(true, true, true);
            new_comp._f17be_ = null;
            new_comp._f1539_.rotation = 0;
            new_comp._f1539_._f17b_ = new_comp._f1539_._f17c_ = 1.0;

            _f523_(new_comp, _c81_._f148b_, _f4fe_, false);
            _f510_(new_comp);
        }

        private void _f53e_(object sender, EventArgs e)
        {
            _f53e_();
        }

        /// <summary>
        /// Builds a configurable valve: the body of the template (or the component's own body)
        /// with the actuation symbols chosen for the left side (_f63f_, _f639_, _f634_) and the
        /// right side (_f63e_, _f638_, _f635_) set beside it, outermost last. Nothing is built
        /// without a body or with no switching positions.
        /// </summary>
        private void _f523_(FTComponent comp, FTComponent template, int positions, bool apply)
        {
            if (comp._f1539_.Layers == null || comp._f1539_.Layers.Length == 0) return;
            FTComponent._c8e_._c90_ layer = comp._f1539_.Layers[0];
            FTComponent._c8e_._c90_._s20_[] body = (template != null && template._f1539_.Layers != null && template._f1539_.Layers.Length > 0)
                ? template._f1539_.Layers[0]._f16f1_ : layer._f16f1_;
            if (body == null || body.Length == 0 || positions < 1) return;

            List<FTComponent._c8e_._c90_._s20_> prims = new List<FTComponent._c8e_._c90_._s20_>();
            foreach (FTComponent._c8e_._c90_._s20_ p in body)
                prims.Add(p.Clone());
            _s18_ box = _f524_(prims);
            double cy = box.Top + box.Height / 2;

            double left = box.Left;
            foreach (SymCtrl._c10e_ sel in new SymCtrl._c10e_[] { _f63f_, _f639_, _f634_ })
                left = _f525_(prims, sel._f5ce_, left, cy, false);
            double right = box.Left + box.Width;
            foreach (SymCtrl._c10e_ sel in new SymCtrl._c10e_[] { _f63e_, _f638_, _f635_ })
                right = _f525_(prims, sel._f5ce_, right, cy, true);

            layer._f172e_(new List<FTComponent._c8e_._c90_._s20_>(layer._f16f1_));
            layer._f16f6_(prims.ToArray());
            _s18_ all = _f524_(prims);
            comp._f1539_.extent = new _s17_(all.Width, all.Height);
        }

        /// <summary>
        /// Builds a configurable cylinder: the piston position follows the slider (a share of the
        /// stroke cylinder.xMax), and the symbols chosen in the cylinder tab are set beside the
        /// body, the rod side (_f661_) right, the others (_f65c_, _f65b_) left.
        /// </summary>
        private void _f520_(FTComponent comp, bool apply)
        {
            if (_f501_ > 0 && _f666_.Maximum > 0)
                _f502_ = _f501_ * _f666_.Value / _f666_.Maximum;

            if (comp._f1539_.Layers == null || comp._f1539_.Layers.Length == 0) return;
            FTComponent._c8e_._c90_ layer = comp._f1539_.Layers[0];
            if (layer._f16f1_ == null || layer._f16f1_.Length == 0) return;
            List<FTComponent._c8e_._c90_._s20_> prims = new List<FTComponent._c8e_._c90_._s20_>();
            foreach (FTComponent._c8e_._c90_._s20_ p in layer._f16f1_)
                prims.Add(p.Clone());
            _s18_ box = _f524_(prims);
            double cy = box.Top + box.Height / 2;
            double right = _f525_(prims, _f661_._f5ce_, box.Left + box.Width, cy, true);
            double left = box.Left;
            foreach (SymCtrl._c10e_ sel in new SymCtrl._c10e_[] { _f65c_, _f65b_ })
                left = _f525_(prims, sel._f5ce_, left, cy, false);
            if (right == box.Left + box.Width && left == box.Left)
                return;
            layer._f172e_(new List<FTComponent._c8e_._c90_._s20_>(layer._f16f1_));
            layer._f16f6_(prims.ToArray());
            _s18_ all = _f524_(prims);
            comp._f1539_.extent = new _s17_(all.Width, all.Height);
        }

        /// <summary>The box around the given primitives.</summary>
        private static _s18_ _f524_(List<FTComponent._c8e_._c90_._s20_> prims)
        {
            double l = double.MaxValue, t = double.MaxValue, r = double.MinValue, b = double.MinValue;
            foreach (FTComponent._c8e_._c90_._s20_ p in prims)
            {
                _s18_ pb = p._f1290_();
                l = Math.Min(l, pb.Left); t = Math.Min(t, pb.Top);
                r = Math.Max(r, pb.Left + pb.Width); b = Math.Max(b, pb.Top + pb.Height);
            }
            if (l > r) return new _s18_(0, 0, 0, 0);
            return new _s18_(l, t, r - l, b - t);
        }

        /// <summary>
        /// Adds clones of the symbol's primitives so that the symbol touches x (on its left edge
        /// when right is set, else on its right edge), centred on cy; returns the new outer edge.
        /// </summary>
        private static double _f525_(List<FTComponent._c8e_._c90_._s20_> prims, FTComponent symbol, double x, double cy, bool right)
        {
            if (symbol == null || symbol._f1539_.Layers == null || symbol._f1539_.Layers.Length == 0
                || symbol._f1539_.Layers[0]._f16f1_ == null || symbol._f1539_.Layers[0]._f16f1_.Length == 0)
                return x;
            List<FTComponent._c8e_._c90_._s20_> part = new List<FTComponent._c8e_._c90_._s20_>();
            foreach (FTComponent._c8e_._c90_._s20_ p in symbol._f1539_.Layers[0]._f16f1_)
                part.Add(p.Clone());
            _s18_ sb = _f524_(part);
            double dx = right ? x - sb.Left : x - (sb.Left + sb.Width);
            double dy = cy - (sb.Top + sb.Height / 2);
            for (int i = 0; i < part.Count; i++)
            {
                FTComponent._c8e_._c90_._s20_ p = part[i];
                p._f16be_(dx, dy);
                prims.Add(p);
            }
            return right ? x + sb.Width : x - sb.Width;
        }
    }
}
