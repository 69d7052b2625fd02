/*
 * Models one connection point of a circuit component and the orthogonal polyline that joins it to
 * a partner point. CalcOrigin places the point on the drawing by chaining the layer's and the
 * component's offset, scale and rotation onto the component bounds, and GetPos turns that place
 * into the component side it sits on. The long Connect overload picks a leaving side for each end
 * and builds a polyline whose points are relative to this connector's Origin plus (5,5). It links
 * both connectors and prices the route as its length plus 1000 per unit of overlap with obstacle
 * rectangles from the circuit. Routes priced above 40000 are rebuilt once with extra bends and
 * passed to OptimizeRoute, whose recursive Optimize nudges points and segments around obstacles
 * and remembers visited shapes by an XOR hash in CostTable. Other members assign gate names and
 * actuation, attach terminal symbols, draw termination glyphs and keep a route orthogonal when one
 * of its ends moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Connector = GalriVia._ca3_;
using ConnectorProps = GalriVia._ca3_._ca5_;
using ActuationInfo = GalriVia._ca3_._ca4_;
using Termination = GalriVia._ca3_._f1855_;
namespace GalriVia
{
	/// <summary>Shows a status text, e.g. the cost of a routed line.</summary>
	public delegate void SetStatusTextDelegate(string text);

	/// <summary>
	/// Connection point owned by a component; a pair of connectors is linked through connection,
	/// and only the connector whose Connect created the route holds it in line.
	/// </summary>
	public class _ca3_ : _c8a_
	{
		public const double Tolerance=1;
		/// <summary>
		/// Marks the base kind as Connector and sets a 10×10 extent. The literal 5 added to Origin
		/// in drawing, routing and GetPos is half of this extent, the same shift Center applies.
		/// </summary>
		public _ca3_(_c8a_._f1578_ type)
		{
			base._f1579_=_c8a_._f1577_.Connector;
			medium=type;
			props.extent=new _s17_(10,10);
		}
		public _c8a_._f1578_ medium;
		
		/// <summary>
		/// Per-connector drawing state; Clone gives the copy its own instance.
		/// </summary>
		public ConnectorProps props=new ConnectorProps();	
		/// <summary>
		/// Stays null until AssignGate creates it for _e75_ connectors or a caller sets it; Clone
		/// copies it only when present.
		/// </summary>
		public ActuationInfo actuation;
	
		/// <summary>
		/// Route to the partner, present only on the connector whose Connect built it; its first
		/// point is (0,0) and the others are offsets from this connector's Origin plus (5,5).
		/// </summary>
		public _c86_ line = null;
		/// <summary>
		/// Partner connector; both Connect overloads and Disconnect update both sides together, so
		/// each partner points back at the other.
		/// </summary>
		public Connector connection = null;
		
		/// <summary>
		/// Owning component; Origin, Center, GetPos, ToString and MoGateMapping dereference it, so
		/// it must be set before they are used.
		/// </summary>
		public FTComponent component = null;
		public FTComponent linkedComponent;
		
		public Termination termination;
		public Termination _f1856_ { get { return termination; } set { termination = value; } }
		public ConnectorProps _f1539_ { get { return props; } set { props = value; } }
		public FTComponent._c8e_._c90_ layer = null;
		public string name = null;
		public string label = null;
		public string designation = null;
		string designationOverride = null;
		/// <summary>
		/// Returns the override while one is set and falls back to designation otherwise; assigning
		/// null restores designation.
		/// </summary>
		public string DisplayDesignation
		{
			get {if (designationOverride==null) return designation; else return designationOverride;}
			set {designationOverride=value;}
		}
		
		public string gate=null;
		private double firstValue;
		private double secondValue;
		/// <summary>
		/// Gate name as exposed to callers. On a component of kind _e67_, a non-electric connector
		/// always maps to "A", and an electric one to a letter by its place in the component's
		/// connector order. On a component whose _f1830_._f17ac_ is "directional-valve", gates Y1
		/// and Y2 map to EL and ER. Every other case returns gate unchanged.
		/// </summary>
		public string MoGateMapping
		{
			get
			{
				if (this.component._f1579_==_c8a_._f1577_._e67_)
				{
					if (this.medium!=_c8a_._f1578_.Electric) return "A";
					char c='A';
					// Example: the third connector in the enumeration gets 'C'; a connector not
					// found in its own component falls through to return gate.
					foreach (Connector cx in this.component)
					{
						if (cx==this) return c.ToString();
						c++;
					}
				}
				else if (this.component._f1830_!=null
					&& this.component._f1830_._f17ac_=="directional-valve")
				{
					if (this.gate=="Y1") return "EL";
					if (this.gate=="Y2") return "ER";
				}
				return this.gate;
			}
		}
		/// <summary>
		/// Needs component to be set, since its ID is appended in parentheses.
		/// </summary>
		public override string ToString()
		{
			return ID+" ("+component.ID+")";
		}
		/// <summary>
		/// Records this connector under its ID and the containing circuit under the negated ID,
		/// then lets an owned line add its own entries. Hashtable.Add throws ArgumentException on a
		/// key already present, so registering the same connector twice, or an ID of 0 where both
		/// keys are equal, raises it.
		/// </summary>
		public void RegisterIds(Hashtable table,_c5f_ containing_circ)
		{
			table.Add(ID,this);
			table.Add(-ID,containing_circ);
			if (line!=null) line._f124f_(table,containing_circ);
		}
		public void Select()
		{
			props.state=ConnectorProps.State.Selected;
		}

		/// <summary>
		/// q and u both read and write firstValue, and p and i both use secondValue, so setting u
		/// also changes q and setting i changes p.
		/// </summary>
		public double q
		{
			get {return firstValue;}
			set {firstValue=value;}
		}
		public double p
		{
			get {return secondValue;}
			set {secondValue=value;}
		}
		
		public double u
		{
			get { return firstValue; }
			set { firstValue = value; }
		}
		public double i
		{
			get { return secondValue; }
			set { secondValue = value; }
		}
		
		/// <summary>
		/// Free means no partner, no termination and a visible connector; Connect accepts only a
		/// free drop target.
		/// </summary>
		public bool IsFree
		{
			get
			{
				return (this.connection==null && this.termination==Termination.None && this.props.visible);
			}
		}
		
		/// <summary>
		/// For _e75_ connectors it creates actuation if missing, sets its target and chooses gate
		/// Y1 or Y2 with positive set to match. Pneumatic and _e77_ connectors get a gate from the
		/// layer name, but only while gate is empty. Any exception, such as one from a null layer,
		/// is swallowed, and actuation changes made before it stay.
		/// </summary>
		public void AssignGate()
		{
			try
			{
				if (this.medium==_c8a_._f1578_._e75_)
				{
					if (this.actuation==null) this.actuation=new ActuationInfo();
					this.actuation.target="solenoid-valve-coil-target";
					bool plusflag;
					// Layer names are compared after ToUpper, so their case does not matter.
					if (this.layer.name.ToUpper()=="AEML") plusflag=true;
					else if (this.layer.name.ToUpper()=="APNEUEML") plusflag=true;
					else if (this.layer.name.ToUpper()=="AEMR") plusflag=false;
					else if (this.layer.name.ToUpper()=="APNEUEMR") plusflag=false;
					else
					{
						// Layers not listed fall back on position, where the axis with the larger
						// magnitude decides. The result is Y1 when X dominates and is negative, or
						// when Y dominates and is positive. Example: (-8,3) gives Y1 and (2,-6)
						// gives Y2; equal magnitudes use the Y rule.
						bool flip_xy=(Math.Abs(this.props.position.X)>Math.Abs(this.props.position.Y));
						plusflag=((flip_xy && this.props.position.X<0)
							||(!flip_xy && this.props.position.Y>0));
					}
					if (plusflag)
					{
						this.gate="Y1";
						this.actuation.description="~ElectricValveActuation";
						this.actuation.positive=true;
					}
					else
					{
						this.gate="Y2";
						this.actuation.description="~ElectricValveActuation";
						this.actuation.positive=false;
					}
				}
				else if (this.medium==_c8a_._f1578_.Pneumatic)
				{
					// With no braces, the else-if chain below belongs to the IsNullOrEmpty test,
					// so a gate already set is kept and an unlisted layer leaves gate empty.
					if (string.IsNullOrEmpty(this.gate))
					if (this.layer.name.ToUpper()=="EXTSUPL") this.gate="SEL";
					else if (this.layer.name.ToUpper()=="EXTSUPR") this.gate="SER";
					else if (this.layer.name.ToUpper()=="APNEUL") this.gate="PL";
					else if (this.layer.name.ToUpper()=="APNEUR") this.gate="PR";
					else if (this.layer.name.ToUpper()=="APNEUEML") this.gate="PL";
					else if (this.layer.name.ToUpper()=="APNEUEMR") this.gate="PR";
				}
				else if (this.medium==_c8a_._f1578_._e77_)
				{
					// Matched by prefix here, unlike the exact pneumatic names.
					if (string.IsNullOrEmpty(this.gate))
					if (this.layer.name.ToUpper().StartsWith("AMECHL")) this.gate="ML";
					else if (this.layer.name.ToUpper().StartsWith("AMECHR")) this.gate="MR";
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Collects connectors of other components whose origins, passed with this one's to
		/// _cd2_._f1b0a_, give a value below 1; connectors of this connector's own component are
		/// skipped. Returns null, not an empty list, when nothing qualifies.
		/// </summary>
		public List<Connector> FindTouching(_c5f_._c60_<FTComponent> comps)
		{
			List<Connector> res=null;
			foreach (FTComponent o in comps)
			if (o!=this.component)
			{
				foreach (Connector c in o)
				if (_cd2_._f1b0a_(this.Origin,c.Origin)<1)
				{
					if (res==null) res=new List<Connector>();
					res.Add(c);
				}
			}
			return res;
		}
		public bool IsTouching(_c5f_._c60_<FTComponent> comps)
		{
			List<Connector> cc=this.FindTouching(comps);
			if (cc!=null) return (cc.Count>0); else return false;
		}
		public bool Touches(Connector c_con)
		{
			return (_cd2_._f1b0a_(this.Origin,c_con.Origin)<1);
		}
		
		/// <summary>
		/// Three extra names share the values of Exhaust, Cap and Plug, so they compare equal to
		/// them.
		/// </summary>
		public enum _f1855_
		{
			None=0,
			Plug=1,
			Cap=2,
			Exhaust=3,
			Silencer=4,
			_e9c_=Exhaust, _e9d_=Cap, _e9e_=Plug
		}

		/// <summary>
		/// First route point away from this connector, read by GetDirection. An unconnected
		/// connector, or any exception, yields the component's centre.
		/// </summary>
		public PointD GetNextPoint()
		{
			try
			{
				if (this.connection==null) return this.component._f1539_.center;
				else
				{
					PointD center;
					if (this.line!=null)
					{
						center=this.line._f1543_(1);
						// If the route's second entry coincides with the component centre by
						// _cd2_._f1b03_ with 0.1 and a third entry exists, the third is used
						// instead.
						if (_cd2_._f1b03_(this.component._f1539_.center,center,0.1)
							&& this.line._f1539_.point.Count>2) 
							center=this.line._f1543_(2);
					}
					else
					{
						// When the partner owns the route, it is read from its end, which lies at
						// this connector: the second-to-last entry, or the third-to-last when the
						// former matches the centre by _f1b01_ and enough points exist.
						int i=this.connection.line._f1539_.point.Count-1;
						center=this.connection.line._f1543_(i-1);
						if (_cd2_._f1b01_(this.component._f1539_.center,center)
							&& i>1) center=this.connection.line._f1543_(i-2);
					}
					return center;
				}
			}
			catch {}
			return this.component._f1539_.center;
		}
		/// <summary>
		/// Codes the direction from the component centre to GetNextPoint, with both rounded to
		/// integers: 4 for smaller X, 6 for larger X, 8 for smaller Y, 2 for larger Y, and 5 when
		/// unconnected, equal or on error. Example: centre (100,50) and next point (100.4,80) round
		/// to equal X with a larger Y, so the result is 2.
		/// </summary>
		public int GetDirection()
		{
			try
			{
				if (this.connection==null) return 5;
				else
				{
					int ccx_int=(int)Math.Round(this.component._f1539_.center.X);
					int ccy_int=(int)Math.Round(this.component._f1539_.center.Y);
					PointD center=this.GetNextPoint();
					int bcx_int=(int)Math.Round(center.X);
					int bcy_int=(int)Math.Round(center.Y);
					// X is tested first, so a diagonal next point reports a horizontal code.
					if (bcx_int<ccx_int) return 4;
					if (bcx_int>ccx_int) return 6;
					if (bcy_int<ccy_int) return 8;
					if (bcy_int>ccy_int) return 2;
				}
			}
			catch {}
			return 5;
		}
		/// <summary>
		/// Returns the component of the one connector touching this unconnected connector, provided
		/// that component is in the same group and its _f1840_ equals 1; otherwise it returns null.
		/// No touch, or two or more touches, also give null.
		/// </summary>
		public FTComponent FindSingleTerminal(_c5f_._c60_<FTComponent> component_list)
		{
			if (connection!=null) return null;
			List<Connector> cons=FindTouching(component_list);
			if (cons==null || cons.Count!=1) return null;
			Connector con=cons[0];
				
			// Two components whose _f17be_ are both null also pass this test.
			if (con.component._f17be_!=component._f17be_) return null;
			if (con.component._f1840_!=1) return null;
			return con.component;
		}
		/// <summary>
		/// Rotates and places the terminal component term so its own connector meets this one, then
		/// puts term and this connector's component into one group component. pos is this
		/// connector's side, and the added rotation depends on it and on the side the terminal's
		/// connector has at rotation 0 and scale 1 (GetBasePos). term is added to new_comps, and so
		/// is a new group when one is created.
		/// </summary>
		public void AttachTerminal(_c5f_._c60_<FTComponent> new_comps,FTComponent term,Connector.Pos pos)
		{
			FTComponent g=component;
			
			double rot=g._f1539_.rotation;
			Connector.Pos pos1=pos;
			Connector t=term._f1843_();
			Connector.Pos pos2=t.GetBasePos(false);
			// Example: pos Top with the terminal's base side Bottom adds 0, and Top with Top adds
			// 180. Each of the four blocks maps the four base sides to four different multiples of
			// 90.
			if (pos1==Connector.Pos.Top)
			{
				if (pos2==Connector.Pos.Top) rot+=180;
				else if (pos2==Connector.Pos.Left) rot+=90;
				else if (pos2==Connector.Pos.Right) rot+=270;
				else rot+=0;
			}
			else if (pos1==Connector.Pos.Left)
			{
				if (pos2==Connector.Pos.Top) rot+=270;
				else if (pos2==Connector.Pos.Left) rot+=180;
				else if (pos2==Connector.Pos.Right) rot+=0;
				else rot+=90;
			}
			else if (pos1==Connector.Pos.Right)
			{
				if (pos2==Connector.Pos.Top) rot+=90;
				else if (pos2==Connector.Pos.Left) rot+=0;
				else if (pos2==Connector.Pos.Right) rot+=180;
				else rot+=270;
			}
			else
			{
				if (pos2==Connector.Pos.Top) rot+=0;
				else if (pos2==Connector.Pos.Left) rot+=270;
				else if (pos2==Connector.Pos.Right) rot+=90;
				else rot+=180;
			}
			
			if (t!=null)
			{
				PointD a=t.props.position;
				double x=a.X*g._f1539_._f17b_;
				double y=a.Y*g._f1539_._f17c_;
				// As in CalcOrigin, selector 1 feeds the X part and 0 the Y part; the offset is
				// the terminal connector's position scaled by this component's scale factors and
				// turned by rot.
				double offs_y=_f157e_(0,rot,x,y);
				double offs_x=_f157e_(1,rot,x,y);
				term._f1539_._f17b_=g._f1539_._f17b_;
				term._f1539_._f17c_=g._f1539_._f17c_;
				// Mirrors CalcOrigin, which puts a connector at its bounds centre plus its rotated
				// offset minus 5. Shifting back by that offset and half of term's extent makes
				// term's connector land on this.Origin.
				term._f1539_.origin=this.Origin+new _s17_
					(-offs_x-term._f1539_.extent.Width/2+5,
					-offs_y-term._f1539_.extent.Height/2+5);
			}
			term._f1539_.rotation=rot;
			new_comps.Add(term);
			
			// If this connector's component has no group (_f17be_), a component of kind _e6a_ on
			// the same layer is created. It is added to new_comps and given a member list that
			// holds the component; term then joins the group, and _f13f7_ runs on it.
			FTComponent g2=g._f17be_;
			if (g2==null)
			{
				g2=new FTComponent(_c8a_._f1577_._e6a_);
				g2._f1539_.layer=g._f1539_.layer;
				new_comps.Add(g2);
				g._f17be_=g2;
				g2._f17bd_=new _c5f_._c60_<FTComponent>(2,new_comps._f1190_);
				g2._f17bd_.Add(g);
			}
			term._f17be_=g2;
			g2._f17bd_.Add(term);
			g2._f13f7_();
		}

		/// <summary>
		/// Draws a plug glyph in screen coordinates: a stem 5 units long from the connector centre,
		/// ending in a crossbar 8 wide. Example: zoom 2, Origin (10,20), offset (0,0) give p1
		/// (30,50), stem end (30,60), and a bar from (22,60) to (38,60) before rotation.
		/// </summary>
		public void DrawPlug(System.Drawing.Graphics g,Pen pen,double rotation,
			double scaleX,double scaleY,
			double zoom,System.Drawing.PointF offset)
		{
			PointD origin=this.Origin;
			double ox=(origin.X+5)*zoom+offset.X;
			double oy=(origin.Y+5)*zoom+offset.Y;
			PointD p1=new PointD(ox,oy);
			PointD p2=new PointD(ox,oy+5*zoom);
			PointD p3=new PointD(ox-4*zoom,oy+5*zoom);
			PointD p4=new PointD(ox+4*zoom,oy+5*zoom);
			// When a scale differs from 1 by _f1b01_, or _f1b02_ rejects the rotation, points go
			// through _f144d_ with the scale factors; otherwise they are only rotated about p1.
			if (!_cd2_._f1b02_(rotation)
				|| !_cd2_._f1b01_(scaleX,1.0F) || !_cd2_._f1b01_(scaleY,1.0F))
			{
				p2._f144d_(p1,rotation,scaleX,scaleY);
				p3._f144d_(p1,rotation,scaleX,scaleY);
				p4._f144d_(p1,rotation,scaleX,scaleY);
			}
			else
			{
				p2.RotateAt(p1,rotation);
				p3.RotateAt(p1,rotation);
				p4.RotateAt(p1,rotation);
			}
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p1,p2);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p3,p4);
		}
		/// <summary>
		/// Exhaust glyph: a triangle with a 10-unit base centred on the connector and its apex 8
		/// units beyond, transformed about p1 as in DrawPlug.
		/// </summary>
		public void DrawExhaust(System.Drawing.Graphics g,Pen pen,double rotation,
			double scaleX,double scaleY,
			double zoom,System.Drawing.PointF offset)
		{
			PointD origin=this.Origin;
			double ox=(origin.X+5)*zoom+offset.X;
			double oy=(origin.Y+5)*zoom+offset.Y;
			PointD p1=new PointD(ox,oy);
			PointD p2=new PointD(ox-5*zoom,oy);
			PointD p3=new PointD(ox+5*zoom,oy);
			PointD p4=new PointD(ox,oy+8*zoom);
			if (!_cd2_._f1b02_(rotation)
				|| !_cd2_._f1b01_(scaleX,1.0F) || !_cd2_._f1b01_(scaleY,1.0F))
			{
				p2._f144d_(p1,rotation,scaleX,scaleY);
				p3._f144d_(p1,rotation,scaleX,scaleY);
				p4._f144d_(p1,rotation,scaleX,scaleY);
			}
			else
			{
				p2.RotateAt(p1,rotation);
				p3.RotateAt(p1,rotation);
				p4.RotateAt(p1,rotation);
			}
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p2,p3);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p3,p4);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p4,p2);
		}
		/// <summary>
		/// Silencer glyph: a 6×12 box starting at the connector centre, three short strokes inside
		/// it at 3, 6 and 9 units alternating sides, and a V from the box bottom to a tip at 14.5
		/// units. All points turn about p1 as in DrawPlug.
		/// </summary>
		public void DrawSilencer(System.Drawing.Graphics g,Pen pen,double rotation,
			double scaleX,double scaleY,
			double zoom,System.Drawing.PointF offset)
		{
			PointD origin=this.Origin;
			double ox=(origin.X+5)*zoom+offset.X;
			double oy=(origin.Y+5)*zoom+offset.Y;
			PointD p1=new PointD(ox,oy);
			PointD p2=new PointD(ox-3*zoom,oy);
			PointD p3=new PointD(ox+3*zoom,oy);
			PointD p4=new PointD(ox-3*zoom,oy+12*zoom);
			PointD p5=new PointD(ox+3*zoom,oy+12*zoom);
			PointD p6=new PointD(ox,oy+3*zoom);
			PointD p7=new PointD(ox+3*zoom,oy+3*zoom);
			PointD p8=new PointD(ox-3*zoom,oy+6*zoom);
			PointD p9=new PointD(ox,oy+6*zoom);
			PointD p10=new PointD(ox,oy+9*zoom);
			PointD p11=new PointD(ox+3*zoom,oy+9*zoom);
			PointD p12=new PointD(ox-1.5*zoom,oy+12*zoom);
			PointD p13=new PointD(ox+1.5*zoom,oy+12*zoom);
			PointD p14=new PointD(ox,oy+14.5*zoom);
			
			if (!_cd2_._f1b02_(rotation)
				|| !_cd2_._f1b01_(scaleX,1.0F) || !_cd2_._f1b01_(scaleY,1.0F))
			{
				p2._f144d_(p1,rotation,scaleX,scaleY);
				p3._f144d_(p1,rotation,scaleX,scaleY);
				p4._f144d_(p1,rotation,scaleX,scaleY);
				p5._f144d_(p1,rotation,scaleX,scaleY);
				p6._f144d_(p1,rotation,scaleX,scaleY);
				p7._f144d_(p1,rotation,scaleX,scaleY);
				p8._f144d_(p1,rotation,scaleX,scaleY);
				p9._f144d_(p1,rotation,scaleX,scaleY);
				p10._f144d_(p1,rotation,scaleX,scaleY);
				p11._f144d_(p1,rotation,scaleX,scaleY);
				p12._f144d_(p1,rotation,scaleX,scaleY);
				p13._f144d_(p1,rotation,scaleX,scaleY);
				p14._f144d_(p1,rotation,scaleX,scaleY);
			}
			else
			{
				p2.RotateAt(p1,rotation);
				p3.RotateAt(p1,rotation);
				p4.RotateAt(p1,rotation);
				p5.RotateAt(p1,rotation);
				p6.RotateAt(p1,rotation);
				p7.RotateAt(p1,rotation);
				p8.RotateAt(p1,rotation);
				p9.RotateAt(p1,rotation);
				p10.RotateAt(p1,rotation);
				p11.RotateAt(p1,rotation);
				p12.RotateAt(p1,rotation);
				p13.RotateAt(p1,rotation);
				p14.RotateAt(p1,rotation);
			}
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p2,p3);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p2,p4);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p3,p5);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p4,p5);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p6,p7);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p8,p9);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p10,p11);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p12,p14);
			FTComponent._c8e_._c90_._s20_.DrawLine(g,pen,p13,p14);
			
		}
		public void Draw(System.Drawing.Graphics g,double zoom,System.Drawing.PointF offset)
		{
		}
		
		
		/// <summary>
		/// Copy of this connector detached from any route, component and layer, so Origin and
		/// MoGateMapping cannot be used until component and layer are set. props and actuation are
		/// cloned so the copy's state is independent, and other fields are copied as they are. With
		/// new_id false the copy keeps this ID; otherwise it takes the value of _c81_._f14c5_.
		/// </summary>
		public Connector Clone(bool new_id)
		{
			Connector res=(Connector)this.MemberwiseClone();
			if (new_id) res.ID=_c81_._f14c5_;
			res.props=props.Clone();
			if (actuation!=null) res.actuation=actuation.Clone();
			// Source and clone point at each other through _f1574_; cloning again repoints the
			// source to the newest copy.
			this._f1574_=res;
			res._f1574_=this;
			res.line=null;
			res.connection=null;
			res.component=null;
			res.layer=null;
			return res;
		}

		/// <summary>
		/// Maps a layer-space position to a drawing origin in two stages. First the layer offset is
		/// added and the layer scale and rotation are applied, then the layer reference is added
		/// and the component scale and rotation are applied. Example for the first step: position X
		/// 20, layer offset 4 and layer scale 2 give px 48.
		/// </summary>
		public PointD CalcOrigin(double c_rot, double l_rot, 
			double c_scale_x, double c_scale_y,double l_scale_x, double l_scale_y,
			double l_ref_x, double l_ref_y,
			double l_offset_x, double l_offset_y, _s18_ bounds)
		{
			double px=(this.props.position.X+l_offset_x)*l_scale_x;
			double py=(this.props.position.Y+l_offset_y)*l_scale_y;
			double rot_x=_f157e_(1,l_rot,px,py);
			double rot_y=_f157e_(0,l_rot,px,py);
			double px_x=(rot_x+l_ref_x)*c_scale_x;
			double py_y=(rot_y+l_ref_y)*c_scale_y;
			double rot2_x=_f157e_(1,c_rot,px_x,py_y);
			double rot2_y=_f157e_(0,c_rot,px_x,py_y);
			// The result is relative to the bounds centre and lowered by 5, half the 10×10 extent,
			// so it is the box's top-left corner. Example: bounds X 100 with width 40 give 120 +
			// rot2_x − 5.
			return new PointD(bounds.X+bounds.Width/2+rot2_x-5,
				bounds.Y+bounds.Height/2+rot2_y-5);
		}
		
		/// <summary>
		/// Current top-left of the connector box, from the component's rotation, scale factors and
		/// bounds (_f15d7_) and from the layer's settings; component and layer must both be set.
		/// </summary>
		public PointD Origin
		{
			get
			{
				return CalcOrigin(component._f1539_.rotation, layer.rotation, 
					component._f1539_._f17b_, component._f1539_._f17c_, layer._f17b_, layer._f17c_,
					layer.reference_x, layer.reference_y, 
					layer._f1b6_, layer._f1b7_, component._f1539_._f15d7_());
			}
		}
		/// <summary>
		/// Origin shifted by half of props.extent.
		/// </summary>
		public PointD Center
		{
			get
			{
				PointD center=CalcOrigin(component._f1539_.rotation, layer.rotation, 
					component._f1539_._f17b_, component._f1539_._f17c_, layer._f17b_, layer._f17c_,
					layer.reference_x, layer.reference_y, 
					layer._f1b6_, layer._f1b7_, component._f1539_._f15d7_());
				center.Offset(this.props.extent.Width/2,this.props.extent.Height/2);
				return center;
			}
		}
		/// <summary>
		/// Same transform as Origin, but it reads the component's _f15b0_ rotation, _f15ae_/_f15af_
		/// scales and _f15d9_(0,0,1) bounds, and the layer's _f16d7_ and reference_y_before_move.
		/// </summary>
		public PointD OriginBeforeMove
		{
			get
			{
				return CalcOrigin(component._f1539_._f15b0_, layer.rotation, 
					component._f1539_._f15ae_, component._f1539_._f15af_, layer._f17b_, layer._f17c_,
					layer._f16d7_, layer.reference_y_before_move, 
					layer._f1b6_, layer._f1b7_, component._f1539_._f15d9_(0,0,1));
			}
		}
		/// <summary>
		/// Side of the component (or of its macro parent when consider_macro_parent and _f17ce_
		/// hold) nearest to this connector's centre, Origin plus 5. Components of kind _e67_ or
		/// None always give Center, and with exact_edge a centre more than 5 from every edge also
		/// gives Center.
		/// </summary>
		public Connector.Pos GetPos(bool exact_edge,bool consider_macro_parent)
		{
			if (component._f1579_==_c8a_._f1577_._e67_
				|| component._f1579_==_c8a_._f1577_.None) return Pos.Center;
			_s18_ b=component._f1539_._f1290_();
			PointD c=this.Origin;
			c.Offset(new PointD(5,5));
			if (consider_macro_parent && component._f17ce_)
			{
				FTComponent mc=component._f17ca_();
				b=mc._f1539_._f1290_();
			}
			// Example: bounds (0,0,100,40) with centre (3,20) give l=3, r=97, t=20, bb=20; the
			// horizontal minimum 3 beats the vertical 20, and l<r, so the result is Left.
			int l=(int)Math.Round(Math.Abs(c.X-b.Left));
			int r=(int)Math.Round(Math.Abs(b.Left+b.Width-c.X));
			int t=(int)Math.Round(Math.Abs(c.Y-b.Top));
			int bb=(int)Math.Round(Math.Abs(b.Top+b.Height-c.Y));
			if (exact_edge && l>5 && r>5 && t>5 && bb>5) return Pos.Center;

			bool f=(l<r);		// f=LEFT
			bool g=(!f);		// g=RIGHT
			bool h=(t<bb);		// h=TOP
			int m=Math.Min(l,r);
			int n=Math.Min(t,bb);
			// On a tie between the nearest horizontal and vertical distances, the pair with the
			// larger far distance wins. Example: centre (10,10) in a 100×40 box has l=t=10 and
			// max(l,r)=90 > max(t,bb)=30, so Left. Equal l and r give Right, and equal t and bb
			// give Bottom.
			if (m==n)
			if (Math.Max(l,r)>Math.Max(t,bb)) h=false;
			else f=g=false;
			else if (Math.Min(l,r)<Math.Min(t,bb)) h=false;
			else f=g=false;

			if (f) return Connector.Pos.Left;
			else if (g) return Connector.Pos.Right;
			else if (h) return Connector.Pos.Top;
			else return Connector.Pos.Bottom;
		}
		public Connector.Pos GetPos()
		{
			return this.GetPos(false,true);
		}
		/// <summary>
		/// Side this connector would have with the component at rotation 0 and scale 1. The
		/// component's values are overwritten, GetPos is asked, and the old values are restored, so
		/// nothing else should read the component meanwhile.
		/// </summary>
		public Connector.Pos GetBasePos(bool consider_macro_parent)
		{
			double rot=this.component._f1539_.rotation;
			double s_x=this.component._f1539_._f17b_;
			double s_y=this.component._f1539_._f17c_;
			this.component._f1539_.rotation=0;
			this.component._f1539_._f17b_=1;				// te sacamos influencia de los facts
			this.component._f1539_._f17c_=1;				// te sacamos influencia de los facts
			Connector.Pos pos=this.GetPos(false,consider_macro_parent);
			this.component._f1539_.rotation=rot;
			this.component._f1539_._f17b_=s_x;
			this.component._f1539_._f17c_=s_y;
			return pos;
		}
		/// <summary>
		/// GetPos returns only the first five values.
		/// </summary>
		public enum Pos
		{
			Left,
			Right,
			Top,
			Bottom,
			Center,
			Inner,
			Outer,
			Horizontal
		}
		
		/// <summary>
		/// Unlinks both ends and clears both line fields, so the route disappears whichever
		/// connector owned it. Returns false when there was no partner.
		/// </summary>
		public bool Disconnect()
		{
			if (connection!=null)
			{
				connection.line=null;
				connection.connection=null;
				connection=null;
				line=null;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Reports which sides of the component no existing route uses yet, checking every
		/// connector of the same component, this one included. A connector's own route counts by
		/// its first segment, and a partner's route by its last segment. Routes with fewer than two
		/// points are ignored.
		/// </summary>
		public void GetFreeSides(out bool top,out bool bottom,out bool left,out bool right)
		{
			top=true;
			bottom=true;
			left=true;
			right=true;
			FTComponent c=this.component;
			foreach (Connector s in c)
			{
				// Owned route: a first segment with matching X (by _f1b01_) that runs to smaller Y
				// leaves through the top, and one to larger Y through the bottom. Otherwise a run
				// to smaller X uses the left and any other the right. Example: (0,0)→(0,-20) takes
				// the top.
				if (s.line!=null && s.line._f1539_.point!=null 
					&& s.line._f1539_.point.Count>1)
					if (_cd2_._f1b01_(s.line.Point(0).X,s.line.Point(1).X))
						if (s.line.Point(0).Y>s.line.Point(1).Y)
							top=false;
						else
							bottom=false;
					else
						if (s.line.Point(0).X>s.line.Point(1).X)
							left=false;
						else
							right=false;
				else
				{
					// The partner's route arrives along its last segment: coming down
					// (second-to-last Y smaller) it enters the top, and coming up the bottom.
					// Coming from smaller X it enters the left, else the right.
					Connector c2=s.connection;
					if (c2!=null && c2.line!=null && c2.line._f1539_.point!=null 
						&& c2.line._f1539_.point.Count>1)
						if (_cd2_._f1b01_(c2.line.Point(c2.line._f1539_.point.Count-1).X,
							c2.line.Point(c2.line._f1539_.point.Count-2).X))
							if (c2.line.Point(c2.line._f1539_.point.Count-2).Y
								<c2.line.Point(c2.line._f1539_.point.Count-1).Y)
								top=false;
							else
								bottom=false;
						else
							if (c2.line.Point(c2.line._f1539_.point.Count-2).X
								<c2.line.Point(c2.line._f1539_.point.Count-1).X)
								left=false;
							else
								right=false;
				}
			}
		}

		/// <summary>
		/// Routes a new orthogonal line from this connector to drop_con and links the two. Each
		/// end's side comes from GetPos, narrowed by free sides, by line1/line2 and by where the
		/// components lie. A template chosen by the side pair then gives the points. A first route
		/// priced above 40000 is rebuilt once with extra bends (again) and then optimised.
		/// </summary>
		public bool Connect(SetStatusTextDelegate setStatus,_c5f_ circ,Connector drop_con,bool drop_preview,_c86_ line1,int sindex1,_c86_ line2,int sindex2,
		                              System.Drawing.Color color,double thickness,LineStyle style,int layerIndex,double extra_dist_grid)
		{
			bool again=false;
			// Caps the stub length used for bends away from a connector at 24.
			if (extra_dist_grid>24) extra_dist_grid=24;
			
			// Nothing happens unless this connector is unconnected, drop_con is another connector,
			// and drop_con is free.
			if (connection==null && drop_con!=null && this!=drop_con && drop_con.IsFree)
			{
				FTComponent g=component;
				FTComponent g2=drop_con.component;
				
				Connector.Pos orig_pos1=this.GetPos();
				Connector.Pos orig_pos2=drop_con.GetPos();
				bool top,bottom,left,right;
				bool top2,bottom2,left2,right2;
				top=bottom=left=right=true;
				top2=bottom2=left2=right2=true;
				// A connector on a real edge may leave only through that edge, while a Center
				// connector may use any side GetFreeSides leaves open.
				if (orig_pos1==Connector.Pos.Center)
				{
					this.GetFreeSides(out top,out bottom,out left,out right);
				}
				else
				{
					if (orig_pos1==Connector.Pos.Left) right=bottom=top=false;
					if (orig_pos1==Connector.Pos.Right) left=bottom=top=false;
					if (orig_pos1==Connector.Pos.Top) right=left=bottom=false;
					if (orig_pos1==Connector.Pos.Bottom) right=left=top=false;
				}
				if (orig_pos2==Connector.Pos.Center)
				{
					drop_con.GetFreeSides(out top2,out bottom2,out left2,out right2);
				}
				else
				{
					if (orig_pos2==Connector.Pos.Left) right2=bottom2=top2=false;
					if (orig_pos2==Connector.Pos.Right) left2=bottom2=top2=false;
					if (orig_pos2==Connector.Pos.Top) right2=left2=bottom2=false;
					if (orig_pos2==Connector.Pos.Bottom) right2=left2=top2=false;
				}
				// An existing line the new route continues from, with its segment ending at
				// sindex1, blocks the sides parallel to that segment. A vertical segment (matching
				// X by _f1b01_) rules out top and bottom, and any other rules out left and right,
				// so the new route leaves at a right angle.
				if (line1!=null && sindex1>0)
				if (_cd2_._f1b01_(line1.Point(sindex1).X,line1.Point(sindex1-1).X))
					top=bottom=false;
				else
					left=right=false;
				if (line2!=null && sindex2>0)
				if (_cd2_._f1b01_(line2.Point(sindex2).X,line2.Point(sindex2-1).X))
					top2=bottom2=false;
				else
					left2=right2=false;
				
				Connector.Pos pos1=orig_pos1;
				Connector.Pos pos2=orig_pos2;
				
				// A Center end takes the side facing its partner's fixed side when the geometry
				// agrees and that side is free. Example: partner on Bottom with this connector
				// below it (greater Y) gives Top.
				if (pos1==Connector.Pos.Center)
				{
					if (pos2==Connector.Pos.Bottom)
						if (this.Origin.Y>drop_con.Origin.Y) {if (top) pos1=Pos.Top;}
					if (pos2==Connector.Pos.Top)
						if (this.Origin.Y<drop_con.Origin.Y) {if (bottom) pos1=Pos.Bottom;}
					if (pos2==Connector.Pos.Left)
						if (this.Origin.X>drop_con.Origin.X) {if (right) pos1=Pos.Right;}
					if (pos2==Connector.Pos.Right)
						if (this.Origin.X<drop_con.Origin.X) {if (left) pos1=Pos.Left;}
				}
				if (pos2==Connector.Pos.Center)
				{
					if (pos1==Connector.Pos.Bottom)
						if (this.Origin.Y<drop_con.Origin.Y) {if (top2) pos2=Pos.Top;}
					if (pos1==Connector.Pos.Top)
						if (this.Origin.Y>drop_con.Origin.Y) {if (bottom2) pos2=Pos.Bottom;}
					if (pos1==Connector.Pos.Left)
						if (this.Origin.X<drop_con.Origin.X) {if (right2) pos2=Pos.Right;}
					if (pos1==Connector.Pos.Right)
						if (this.Origin.X>drop_con.Origin.X) {if (left2) pos2=Pos.Left;}
				}
				// These rules, keyed on component origins, run in order, and a later match
				// overwrites an earlier one. Example with every side free and g left of and above
				// g2: Right/Left, then Bottom/Top, then Right/Top are set, and Bottom/Left wins
				// last.
				if (g._f1539_.origin.X<g2._f1539_.origin.X)
				{
					if (right) {if (left2) {pos1=Pos.Right;pos2=Pos.Left;}}
				}
				if (g._f1539_.origin.X>g2._f1539_.origin.X)
				{
					if (left) {if (right2) {pos1=Pos.Left;pos2=Pos.Right;}}
				}
				if (g._f1539_.origin.Y<g2._f1539_.origin.Y)
				{
					if (bottom) {if (top2) {pos1=Pos.Bottom;pos2=Pos.Top;}}
				}
				if (g._f1539_.origin.Y>g2._f1539_.origin.Y)
				{
					if (top) {if (bottom2) {pos1=Pos.Top;pos2=Pos.Bottom;}}
				}
				if (g._f1539_.origin.X<g2._f1539_.origin.X && g._f1539_.origin.Y<g2._f1539_.origin.Y)
				{
					if (right) {if (top2) {pos1=Pos.Right;pos2=Pos.Top;}}
				}
				if (g._f1539_.origin.X<g2._f1539_.origin.X && g._f1539_.origin.Y<g2._f1539_.origin.Y)
				{
					if (bottom) {if (left2) {pos1=Pos.Bottom;pos2=Pos.Left;}}
				}
				if (g._f1539_.origin.X<g2._f1539_.origin.X && g._f1539_.origin.Y>g2._f1539_.origin.Y)
				{
					if (right) {if (bottom2) {pos1=Pos.Right;pos2=Pos.Bottom;}}
				}
				if (g._f1539_.origin.X<g2._f1539_.origin.X && g._f1539_.origin.Y>g2._f1539_.origin.Y)
				{
					if (top) {if (left2) {pos1=Pos.Top;pos2=Pos.Left;}}
				}
				if (g._f1539_.origin.X>g2._f1539_.origin.X && g._f1539_.origin.Y<g2._f1539_.origin.Y)
				{
					if (left) {if (top2) {pos1=Pos.Left;pos2=Pos.Top;}}
				}
				if (g._f1539_.origin.X>g2._f1539_.origin.X && g._f1539_.origin.Y<g2._f1539_.origin.Y)
				{
					if (bottom) {if (right2) {pos1=Pos.Bottom;pos2=Pos.Right;}}
				}
				if (g._f1539_.origin.X>g2._f1539_.origin.X && g._f1539_.origin.Y>g2._f1539_.origin.Y)
				{
					if (left) {if (bottom2) {pos1=Pos.Left;pos2=Pos.Bottom;}}
				}
				if (g._f1539_.origin.X>g2._f1539_.origin.X && g._f1539_.origin.Y>g2._f1539_.origin.Y)
				{
					if (top) {if (right2) {pos1=Pos.Top;pos2=Pos.Right;}}
				}
				// A still-Center end takes the first free side in the order bottom, top, right,
				// left, since later assignments overwrite earlier ones; with no free side it stays
				// Center.
				if (pos1==Connector.Pos.Center)
				{
					if (left) pos1=Pos.Left;
					if (right) pos1=Pos.Right;
					if (top) pos1=Pos.Top;
					if (bottom) pos1=Pos.Bottom;
				}
				if (pos2==Connector.Pos.Center)
				{
					if (left2) pos2=Pos.Left;
					if (right2) pos2=Pos.Right;
					if (top2) pos2=Pos.Top;
					if (bottom2) pos2=Pos.Bottom;
				}

				List<_s18_> obstacles=null;
				// Runs once, or twice when the first route costs too much; each pass builds a
				// fresh line.
				while (true)
				{
			line=new _c86_();
			line._f1539_.color=color;
			line._f1539_.thickness=thickness;
			line._f1539_.style=style;
			line._f1539_.layer=layerIndex;
			line.connector=this;

			// Points are written relative to this connector, so each route starts at (0,0) and
			// ends at (o2x−o1x, o2y−o1y).
			PointD o_c=this.Origin;
			double o1x=o_c.X;
			double o1y=o_c.Y;
			PointD o_c2=drop_con.Origin;
			double o2x=o_c2.X;
			double o2y=o_c2.Y;
			// A drop target whose component has kind None, outside preview, gets a single L: along
			// Y first for a Top/Bottom start, otherwise along X.
			if (drop_con.component._f1579_==_c8a_._f1577_.None && !drop_preview)
			{
				line._f1539_.point=new List<PointD>(4);
				line._f1539_.point.Add(new PointD(0,0));
				if (pos1==Connector.Pos.Top || pos1==Connector.Pos.Bottom)
					line._f1539_.point.Add(new PointD(0,o2y-o1y));
				else
					line._f1539_.point.Add(new PointD(o2x-o1x,0));
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Top && this.Origin.Y<drop_con.Origin.Y
			         || (pos1==Connector.Pos.Top && pos2==Connector.Pos.Bottom && this.Origin.Y>drop_con.Origin.Y)
			         || (pos1==Connector.Pos.Right && pos2==Connector.Pos.Left && this.Origin.X>drop_con.Origin.X)
			         || (pos1==Connector.Pos.Left && pos2==Connector.Pos.Right && this.Origin.X<drop_con.Origin.X))
			{
				// Ends facing each other along Y (Bottom to Top with this above, Top to Bottom
				// with this below) or pointing away from each other along X. On the first pass a
				// vertical start gives a Z through half the Y gap. Example: Bottom/Top with the
				// partner at (40,100) gives (0,0),(0,50),(40,50),(40,100). A sideways start first
				// steps out by extra_dist_grid, and a sideways end adds a matching stub.
				line._f1539_.point=new List<PointD>(6);
				line._f1539_.point.Add(new PointD(0,0));
				double x=0;
				if (pos1==Connector.Pos.Left) x=-extra_dist_grid;
				if (pos1==Connector.Pos.Right) x=extra_dist_grid;
				if (x!=0) line._f1539_.point.Add(new PointD(x,0));
				// On the second pass a vertical start gets its own stub, crosses at half the X gap
				// and arrives through a stub, giving six points.
				if (x==0 && again!=false)
				{
					double y=(pos1==Connector.Pos.Bottom)?extra_dist_grid:-extra_dist_grid;
					line._f1539_.point.Add(new PointD(0,y));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,y));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,o2y-o1y-y));
					line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y-y));
				}
				else
				{
					line._f1539_.point.Add(new PointD(x,(o2y-o1y)/2));
	
					x=o2x-o1x;
					if (pos2==Connector.Pos.Left) x=o2x-o1x-extra_dist_grid;
					if (pos2==Connector.Pos.Right) x=o2x-o1x+extra_dist_grid;
					
					line._f1539_.point.Add(new PointD(x,(o2y-o1y)/2));
					if (x!=o2x-o1x) line._f1539_.point.Add(new PointD(x,o2y-o1y));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Right && pos2==Connector.Pos.Left && this.Origin.X<drop_con.Origin.X
			         || (pos1==Connector.Pos.Left && pos2==Connector.Pos.Right && this.Origin.X>drop_con.Origin.X)
			         || (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Top && this.Origin.Y>drop_con.Origin.Y)
			         || (pos1==Connector.Pos.Top && pos2==Connector.Pos.Bottom && this.Origin.Y<drop_con.Origin.Y))
			{
				// The same construction with the axes swapped, for ends facing each other along X
				// or pointing away along Y. Example first pass, Right/Left with the partner at
				// (100,40): (0,0),(50,0),(50,40),(100,40).
				line._f1539_.point=new List<PointD>(6);
				line._f1539_.point.Add(new PointD(0,0));
				double y=0;
				if (pos1==Connector.Pos.Top) y=-extra_dist_grid;
				if (pos1==Connector.Pos.Bottom) y=extra_dist_grid;
				if (y!=0) line._f1539_.point.Add(new PointD(0,y));
				if (y==0 && again!=false)
				{
					double x=(pos1==Connector.Pos.Right)?extra_dist_grid:-extra_dist_grid;
					line._f1539_.point.Add(new PointD(x,0));
					line._f1539_.point.Add(new PointD(x,(o2y-o1y)/2));
					line._f1539_.point.Add(new PointD(o2x-o1x-x,(o2y-o1y)/2));
					line._f1539_.point.Add(new PointD(o2x-o1x-x,o2y-o1y));
				}
				else
				{
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,y));
					y=o2y-o1y;
					if (pos2==Connector.Pos.Top) y=o2y-o1y-extra_dist_grid;
					if (pos2==Connector.Pos.Bottom) y=o2y-o1y+extra_dist_grid;
					
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,y));
					if (y!=o2y-o1y) line._f1539_.point.Add(new PointD(o2x-o1x,y));

				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Top && pos2==Connector.Pos.Left && o1y>o2y && o1x<o2x
			         || (pos1==Connector.Pos.Top && pos2==Connector.Pos.Right && o1y>o2y && o1x>o2x)
			         || (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Left && o1y<o2y && o1x<o2x)
			         || (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Right && o1y<o2y && o1x>o2x))
			{
				// A vertical start meeting a horizontal end that one bend can reach gives a single
				// elbow on the first pass and a staircase through the midpoint on the second.
				// Example: Top/Left with the partner at (60,-100) gives (0,0),(0,-100),(60,-100).
				line._f1539_.point=new List<PointD>(5);
				line._f1539_.point.Add(new PointD(0,0));
				if (again)
				{
					line._f1539_.point.Add(new PointD(0,(o2y-o1y)/2));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,(o2y-o1y)/2));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,o2y-o1y));
				}
				else line._f1539_.point.Add(new PointD(0,o2y-o1y));
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Left && pos2==Connector.Pos.Top && o1y<o2y && o1x>o2x
			         || (pos1==Connector.Pos.Right && pos2==Connector.Pos.Top && o1y<o2y && o1x<o2x)
			         || (pos1==Connector.Pos.Left && pos2==Connector.Pos.Bottom && o1y>o2y && o1x>o2x)
			         || (pos1==Connector.Pos.Right && pos2==Connector.Pos.Bottom && o1y>o2y && o1x<o2x))
			{
				// Mirror of the previous case for a horizontal start and a vertical end; the elbow
				// lies at (dx,0).
				line._f1539_.point=new List<PointD>(4);
				line._f1539_.point.Add(new PointD(0,0));
				if (again)
				{
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,0));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,(o2y-o1y)/2));
					line._f1539_.point.Add(new PointD(o2x-o1x,(o2y-o1y)/2));

				}
				else line._f1539_.point.Add(new PointD(o2x-o1x,0));
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Left && pos2==Connector.Pos.Left)
			{
				// Both ends on Left: the route goes out to whichever lies further left,
				// extra_dist_grid left of this connector or left of the partner, runs vertically
				// there and comes back in. Example: extra 20 with the partner at (30,50) gives
				// min(10,−20)=−20, so (0,0),(−20,0),(−20,50),(30,50).
				line._f1539_.point=new List<PointD>(4);
				double x=-extra_dist_grid;
				line._f1539_.point.Add(new PointD(0,0));
				if (again)
				{
					// The second pass splits the outer vertical run at half the Y gap.
					line._f1539_.point.Add(new PointD(Math.Min((o2x-o1x)/2+x,x),0));
					line._f1539_.point.Add(new PointD(Math.Min((o2x-o1x)/2+x,x),(o2y-o1y)/2));
					if (this.Origin.X>drop_con.Origin.X)
					{
						line._f1539_.point.Add(new PointD(Math.Min(o2x-o1x+x,x),(o2y-o1y)/2));
						line._f1539_.point.Add(new PointD(Math.Min(o2x-o1x+x,x),o2y-o1y));
					}
					else
					{
						line._f1539_.point.Add(new PointD((o2x-o1x)/2+x,(o2y-o1y)/2));
						line._f1539_.point.Add(new PointD((o2x-o1x)/2+x,o2y-o1y));
					}
				}
				else
				{
					line._f1539_.point.Add(new PointD(Math.Min(o2x-o1x+x,x),0));
					line._f1539_.point.Add(new PointD(Math.Min(o2x-o1x+x,x),o2y-o1y));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Right && pos2==Connector.Pos.Right)
			{
				// Same shape for both on Right using the larger X; the Top and Bottom blocks below
				// use the smaller and the larger Y.
				line._f1539_.point=new List<PointD>(6);
				double x=extra_dist_grid;
				line._f1539_.point.Add(new PointD(0,0));
				if (again)
				{
					line._f1539_.point.Add(new PointD(Math.Max((o2x-o1x)/2+x,x),0));
					line._f1539_.point.Add(new PointD(Math.Max((o2x-o1x)/2+x,x),(o2y-o1y)/2));
					if (this.Origin.X<drop_con.Origin.X)
					{
						line._f1539_.point.Add(new PointD(Math.Max(o2x-o1x+x,x),(o2y-o1y)/2));
						line._f1539_.point.Add(new PointD(Math.Max(o2x-o1x+x,x),o2y-o1y));
					}
					else
					{
						line._f1539_.point.Add(new PointD((o2x-o1x)/2+x,(o2y-o1y)/2));
						line._f1539_.point.Add(new PointD((o2x-o1x)/2+x,o2y-o1y));
					}
				}
				else
				{
					line._f1539_.point.Add(new PointD(Math.Max(o2x-o1x+x,x),0));
					line._f1539_.point.Add(new PointD(Math.Max(o2x-o1x+x,x),o2y-o1y));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Top && pos2==Connector.Pos.Top)
			{
				line._f1539_.point=new List<PointD>(4);
				double y=-extra_dist_grid;
				line._f1539_.point.Add(new PointD(0,0));
				if (again)
				{
					line._f1539_.point.Add(new PointD(0,Math.Min((o2y-o1y)/2+y,y)));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,Math.Min((o2y-o1y)/2+y,y)));
					if (this.Origin.Y>drop_con.Origin.Y)
					{
						line._f1539_.point.Add(new PointD((o2x-o1x)/2,Math.Min(o2y-o1y+y,y)));
						line._f1539_.point.Add(new PointD(o2x-o1x,Math.Min(o2y-o1y+y,y)));
					}
					else
					{
						line._f1539_.point.Add(new PointD((o2x-o1x)/2,(o2y-o1y)/2+y));
						line._f1539_.point.Add(new PointD(o2x-o1x,(o2y-o1y)/2+y));
					}
				}
				else
				{
					line._f1539_.point.Add(new PointD(0,Math.Min(o2y-o1y+y,y)));
					line._f1539_.point.Add(new PointD(o2x-o1x,Math.Min(o2y-o1y+y,y)));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Bottom)
			{
				line._f1539_.point=new List<PointD>(4);
				double y=extra_dist_grid;
				line._f1539_.point.Add(new PointD(0,0));
				if (again)
				{
					line._f1539_.point.Add(new PointD(0,Math.Max((o2y-o1y)/2+y,y)));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,Math.Max((o2y-o1y)/2+y,y)));
					if (this.Origin.Y<drop_con.Origin.Y)
					{
						line._f1539_.point.Add(new PointD((o2x-o1x)/2,Math.Max(o2y-o1y+y,y)));
						line._f1539_.point.Add(new PointD(o2x-o1x,Math.Max(o2y-o1y+y,y)));
					}
					else
					{
						line._f1539_.point.Add(new PointD((o2x-o1x)/2,(o2y-o1y)/2+y));
						line._f1539_.point.Add(new PointD(o2x-o1x,(o2y-o1y)/2+y));
					}
				}
				else
				{
					line._f1539_.point.Add(new PointD(0,Math.Max(o2y-o1y+y,y)));
					line._f1539_.point.Add(new PointD(o2x-o1x,Math.Max(o2y-o1y+y,y)));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Left && pos2==Connector.Pos.Bottom && o1x<o2x
			         || pos1==Connector.Pos.Left && pos2==Connector.Pos.Top && o1x<o2x
			         || pos1==Connector.Pos.Right && pos2==Connector.Pos.Bottom && o1x>o2x
			         || pos1==Connector.Pos.Right && pos2==Connector.Pos.Top && o1x>o2x
			         || (pos1==Connector.Pos.Right || pos1==Connector.Pos.Left) && pos2==Connector.Pos.Top && o1y>o2y
			         || (pos1==Connector.Pos.Right || pos1==Connector.Pos.Left) && pos2==Connector.Pos.Bottom && o1y<o2y)
			{
				// A horizontal start with a vertical end needing two bends. It steps out by x,
				// runs vertically to extra_dist_grid beyond the partner on its side, crosses, then
				// drops in. Example: Left/Top, extra 20, partner at (50,80) gives
				// (0,0),(−20,0),(−20,60),(50,60),(50,80).
				double x=(pos1==Connector.Pos.Left)?-extra_dist_grid:extra_dist_grid;
				double y=(pos2==Connector.Pos.Top)?-extra_dist_grid:extra_dist_grid;
				line._f1539_.point=new List<PointD>(4);
				line._f1539_.point.Add(new PointD(0,0));
				line._f1539_.point.Add(new PointD(x,0));
				line._f1539_.point.Add(new PointD(x,o2y-o1y+y));
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y+y));
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Left && o1x>o2x
			         || (pos1==Connector.Pos.Top && pos2==Connector.Pos.Left && o1x>o2x)
			         || (pos1==Connector.Pos.Bottom && pos2==Connector.Pos.Right && o1x<o2x)
			         || (pos1==Connector.Pos.Top && pos2==Connector.Pos.Right && o1x<o2x)
			         || (pos2==Connector.Pos.Right || pos2==Connector.Pos.Left) && pos1==Connector.Pos.Top && o1y<o2y
			         || (pos2==Connector.Pos.Right || pos2==Connector.Pos.Left) && pos1==Connector.Pos.Bottom && o1y>o2y)
			{
				// Mirror of the previous case for a vertical start and a horizontal end.
				double y=(pos1==Connector.Pos.Top)?-extra_dist_grid:extra_dist_grid;
				double x=(pos2==Connector.Pos.Left)?-extra_dist_grid:extra_dist_grid;
				line._f1539_.point=new List<PointD>(4);
				line._f1539_.point.Add(new PointD(0,0));
				line._f1539_.point.Add(new PointD(0,y));
				line._f1539_.point.Add(new PointD(o2x-o1x+x,y));
				line._f1539_.point.Add(new PointD(o2x-o1x+x,o2y-o1y));
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else if (!_cd2_._f1b01_(o1x,o2x))
			{
				// Remaining pairs, including any Center left over. With differing X (by _f1b01_)
				// the route is a vertical-first Z through half the Y gap, and a Top start with the
				// partner below first rises by extra_dist_grid.
				line._f1539_.point=new List<PointD>(4);
				line._f1539_.point.Add(new PointD(0,0));
				if (pos1==Pos.Top && o2y>o1y)
				{
					line._f1539_.point.Add(new PointD(0,-extra_dist_grid));
					line._f1539_.point.Add(new PointD(o2x-o1x,-extra_dist_grid));
				}
				else
				{
					line._f1539_.point.Add(new PointD(0,(o2y-o1y)/2));
					line._f1539_.point.Add(new PointD(o2x-o1x,(o2y-o1y)/2));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			else
			{
				// Same X: a horizontal-first Z through half the X gap, with a left detour when a
				// Left start has the partner to its right.
				line._f1539_.point=new List<PointD>(4);
				line._f1539_.point.Add(new PointD(0,0));
				if (pos1==Pos.Left && o2x>o1x)
				{
					line._f1539_.point.Add(new PointD(-extra_dist_grid,0));
					line._f1539_.point.Add(new PointD(-extra_dist_grid,o2y-o1y));
				}
				else
				{
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,0));
					line._f1539_.point.Add(new PointD((o2x-o1x)/2,o2y-o1y));
				}
				line._f1539_.point.Add(new PointD(o2x-o1x,o2y-o1y));
			}
			
			// The partner's line field is not set here, so the route belongs to this connector
			// only.
			connection=drop_con;
			drop_con.connection=this;
			// _f1553_ runs on the route only when both components are of kind _e67_.
			if (g._f1579_==_c8a_._f1577_._e67_ && g2._f1579_==_c8a_._f1577_._e67_)
				line._f1553_();
			// Obstacles are fetched again each pass, after the connection exists.
			obstacles=circ._f141d_(this,true);
			if (again)
				break;
			else
			{
				// Priced against the connector centre; length plus 1000 per overlapping unit.
				// Example: a 300-long route crossing 40 units of one obstacle costs 40300, which
				// triggers the second pass.
				if (GetCost(line._f1539_.point,new PointD(Origin.X+5,Origin.Y+5),obstacles)>40000)
				{
					again=true;
				}
				else
					break;
			}
				}
		// Only a route that failed the first price test is optimised, using the obstacles from the
		// final pass.
		if (again)
		this.OptimizeRoute(setStatus,obstacles);
		}
		// Returns true whether or not a connection was made; callers see the outcome in connection
		// and line.
		return true;
		}
		
		/// <summary>
		/// Links two connectors with a caller-supplied polyline, without the side logic or pricing.
		/// Returns null and changes nothing when the guard fails or either component is null. With
		/// points null, the new line keeps the point list its constructor gives it.
		/// </summary>
		public _c86_ Connect(Connector drop_con,PointD[] points)
		{
			if (connection==null && drop_con!=null && this!=drop_con && drop_con.IsFree)
			{
				FTComponent g=component;
				FTComponent g2=drop_con.component;
				if (g!=null && g2!=null)
				{
				line=new _c86_();
				line.connector=this;
				
				if (points!=null) line._f1539_.point=new List<PointD>(points);
				connection=drop_con;
				drop_con.connection=this;
				return line;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Keeps a route orthogonal after one end moved by (dx,dy). Passing this as c_gate means
		/// the start moved: since points are relative to the start, later points shift by −d to
		/// keep their absolute place. Any other value means the far end moved, and only the tail
		/// changes. The move along the end segment's axis stretches it, and the crosswise part goes
		/// to the nearest segment running across, or to an inserted two-point jog. Exceptions are
		/// swallowed.
		/// </summary>
		public void ShiftLine(Connector c_gate,double dx,double dy)
		{
			try
			{
			List<PointD> p_array=line._f1539_.point;
			int array_len=p_array.Count;
			int q_len=line._f1539_._f152b_.Length;
			if (array_len>=2)
			{
			// The working copy comes from _f152b_, while the guard uses the point list's count;
			// results are written back into that list.
			PointD[] q=(PointD[])line._f1539_._f152b_.Clone();
			double q_a_x1=q[0].X;
			double q_a_y1=q[0].Y;
			double q_a_x2=q[1].X;
			double q_a_y2=q[1].Y;
			double q_e_x1=q[q_len-1].X;
			double q_e_y1=q[q_len-1].Y;
			double q_e_x2=q[q_len-2].X;
			double q_e_y2=q[q_len-2].Y;
			// A segment counts as vertical when its Y span exceeds its X span; equal spans count
			// as horizontal.
			bool vert_q_a=(Math.Abs(q_a_y1-q_a_y2)>Math.Abs(q_a_x1-q_a_x2));
			bool vert_q_e=(Math.Abs(q_e_y1-q_e_y2)>Math.Abs(q_e_x1-q_e_x2));
			if (c_gate==this)
			{
				if (vert_q_a)
				{
					// A vertical first segment with a vertical move: every point after the start
					// shifts by −dy, so it keeps its absolute Y while the first segment stretches.
					if (dy!=0)
					for (int i=1;i<q_len;i++) q[i].Y-=dy;
					if (dx!=0)
					{
						// From the first horizontal segment on, X shifts by −dx, and the points
						// before it move with the connector. Example: (0,0),(0,40),(30,40) with dx
						// 10 finds segment 1–2 horizontal, so the last point becomes (20,40) and
						// the route ends where it did.
						bool flagged=false;
						for (int i=1;i<q_len;i++)
						{
							if (_cd2_._f1b01_(q[i-1].Y,q[i].Y)) flagged=true;
							if (flagged) q[i].X-=dx;
						}
						if (flagged)
						{
							p_array.Clear();
							p_array.AddRange(q);
							return;
						}
					}
					// With no horizontal segment, a jog is inserted halfway up the first segment.
					// Example: (0,0),(0,40) with dx 10 becomes (0,0),(0,20),(−10,20),(−10,40).
					if (dx!=0)
					{
						double middle_y=(q[0].Y+q[1].Y)/2;
						PointD mp1=new PointD(q[0].X,middle_y);
						PointD mp2=new PointD(q[1].X-dx,middle_y);
						PointD[] new_array=new PointD[q_len+2];
						new_array[0]=q[0];
						new_array[1]=mp1;
						new_array[2]=mp2;
						for (int i=1;i<q_len;i++)
						{
							// PointD is a struct (it is used through pointers), so these writes
							// fill the new array's elements in place.
							new_array[i+2].X=q[i].X-dx;
							new_array[i+2].Y=q[i].Y;
						}
						p_array.Clear();
						p_array.AddRange(new_array);
						return;
					}
					else
					{
						p_array.Clear();
						p_array.AddRange(q);
					}
				}
				else
				{
					// Horizontal first segment: the same steps with X and Y exchanged; a vertical
					// segment absorbs dy, and otherwise a jog goes halfway along the first
					// segment.
					if (dx!=0)
					for (int i=1;i<q_len;i++) q[i].X-=dx;
					if (dy!=0)
					{
						bool flagged=false;
						for (int i=1;i<q_len;i++)
						{
							if (_cd2_._f1b01_(q[i-1].X,q[i].X))
							flagged=true;
							if (flagged) q[i].Y-=dy;
						}
						if (!flagged)
						{
							double middle_x=(q[0].X+q[1].X)/2;
							PointD mp1=new PointD(middle_x,q[0].Y);
							PointD mp2=new PointD(middle_x,q[1].Y-dy);
							PointD[] new_array=new PointD[q_len+2];
							new_array[0]=q[0];
							new_array[1]=mp1;
							new_array[2]=mp2;
							for (int i=1;i<q_len;i++)
							{
								new_array[i+2].X=q[i].X;
								new_array[i+2].Y=q[i].Y-dy;
							}
							p_array.Clear();
							p_array.AddRange(new_array);
							return;
						}
					}
					p_array.Clear();
					p_array.AddRange(q);
				}
			}
			else
			{
				// The far end moved: a move along the last segment's axis shifts only the last
				// point, so the rest of the route stays put.
				if (vert_q_e)
				{
					if (dy!=0)
					q[q_len-1].Y+=dy;
					if (dx!=0)
					{
						bool flagged=false;
						int last=-1;
						// The backward search finds the horizontal segment nearest the end, and
						// that segment's end point and every later point shift by +dx.
						for (int i=q_len-1;i>0;i--)
						if (_cd2_._f1b01_(q[i-1].Y,q[i].Y))
						{
							flagged=true;
							last=i;
							break;
						}
						if (flagged)
						{
							for (int i=q_len-1;i>=last;i--) q[i].X+=dx;
						}
						if (flagged)
						{
							p_array.Clear();
							p_array.AddRange(q);
							return;
						}
					}
					if (dx!=0)
					{
						// Without such a segment the jog goes into the first segment, as for the
						// start, and every point after the start shifts by +dx.
						double middle_y=(q[0].Y+q[1].Y)/2;
						PointD mp1=new PointD(q[0].X,middle_y);
						PointD mp2=new PointD(q[1].X+dx,middle_y);
						PointD[] new_array=new PointD[q_len+2];
						new_array[0]=q[0];
						new_array[1]=mp1;
						new_array[2]=mp2;
						for (int i=1;i<q_len;i++)
						{
							new_array[i+2].X=q[i].X+dx;
							new_array[i+2].Y=q[i].Y;
						}
						p_array.Clear();
						p_array.AddRange(new_array);
						return;
					}
					else
					{
						p_array.Clear();
						p_array.AddRange(q);
					}
				}
				else
				{
					// Horizontal last segment: dx moves only the last point, and dy goes to the
					// vertical segment nearest the end or to a jog in the first segment.
					if (dx!=0) q[q_len-1].X+=dx;
					if (dy!=0)
					{
						bool flagged=false;
						int last=-1;
						for (int i=q_len-1;i>0;i--)
							if (_cd2_._f1b01_(q[i-1].X,q[i].X))
						{
							flagged=true;
							last=i;
							break;
						}
						if (flagged)
						{
							for (int i=q_len-1;i>=last;i--) q[i].Y+=dy;
						}
						if (!flagged)
						{
							double middle_x=(q[0].X+q[1].X)/2;
							PointD mp1=new PointD(middle_x,q[0].Y);
							PointD mp2=new PointD(middle_x,q[1].Y+dy);
							PointD[] new_array=new PointD[q_len+2];
							new_array[0]=q[0];
							new_array[1]=mp1;
							new_array[2]=mp2;
							for (int i=1;i<q_len;i++)
							{
								new_array[i+2].X=q[i].X;
								new_array[i+2].Y=q[i].Y+dy;
							}
							p_array.Clear();
							p_array.AddRange(new_array);
							return;
						}
					}
					p_array.Clear();
					p_array.AddRange(q);
				}
			}
			}
			}
			catch {}
		}
	
        /// <summary>
        /// Converts the double points to PointF for Graphics.DrawLines; precision beyond float is
        /// dropped.
        /// </summary>
        public static void DrawLines(System.Drawing.Graphics e,Pen pen,PointD[] pointsd)
        {
        	PointF[] pointsf=new PointF[pointsd.Length];
            for (int i=0;i<pointsd.Length;i++)
            {
                pointsf[i].X=(float)pointsd[i].X;
                pointsf[i].Y=(float)pointsd[i].Y;
            }
        	e.DrawLines(pen,pointsf);
        }
        	
        /// <summary>
        /// Converts _s18_ rectangles to RectangleF for Graphics.DrawRectangles.
        /// </summary>
        public static void DrawRectangles(System.Drawing.Graphics e,Pen pen,_s18_[] rects)
        {
        	RectangleF[] rf=new RectangleF[rects.Length];
            for (int i=0;i<rf.Length;i++)
            	rf[i]=new System.Drawing.RectangleF
            		((float)rects[i].X,(float)rects[i].Y,(float)rects[i].Width,(float)rects[i].Height);
        	e.DrawRectangles(pen,rf);
        }

		/// <summary>
		/// Actuation data of a connector. Every field is a value type or a string, so the
		/// memberwise Clone yields a copy whose field changes do not reach the original.
		/// </summary>
		public class _ca4_
        {
			public string target;
			public string description;
			public bool editable;
			public bool locked;
			public long id;
			public long sourceId;
			public long targetId;
			public string value;
			public bool enabled=true;
			public bool positive=true;
			public string _f184b_ { get { return target; } set { target = value; } }
			public bool _f184c_ { get { return locked; } set { locked = value; } }
			public long _f6c_ { get { return id; } set { id = value; } }
			public long _f184e_ { get { return sourceId; } set { sourceId = value; } }
			public long _f184d_ { get { return targetId; } set { targetId = value; } }
			public string _f6f_ { get { return value; } set { this.value = value; } }
			public bool _f13b0_ { get { return enabled; } set { enabled = value; } }
			public bool _f184f_ { get { return positive; } set { positive = value; } }
			public ActuationInfo Clone()
			{
				return (ActuationInfo)this.MemberwiseClone();
			}
		}
		
		/// <summary>
		/// Per-connector drawing state: layer-space position, extent, layer index, selection state
		/// and a bit set of _f152a_ flags.
		/// </summary>
		public class _ca5_
		{
			public PointD _f1850_;
			/// <summary>
			/// Returns a reference to _f1850_, so writes like props.position.X=... change the
			/// stored point rather than a copy; CalcOrigin reads it as the layer-space coordinate.
			/// </summary>
			public ref PointD position { get { return ref _f1850_; } }
			public _s17_ extent;
			public int Layer;
			public ConnectorProps.State state;
			public ConnectorProps.State previousState;
			private int flags;
			/// <summary>
			/// True only when every bit of the given flag is set, so None (0) is always true.
			/// Example: after SetFlag(OpenElectric) and SetFlag(Flagged) the bits are 18;
			/// HasFlag(Flagged) is true and HasFlag(OpenPneumatic) false.
			/// </summary>
			public bool HasFlag(ConnectorProps._f152a_ state)
			{
				return ((this.flags&(int)state)==(int)state);
			}
			/// <summary>
			/// True if any listed flag is set; an empty array gives false.
			/// </summary>
			public bool HasFlag(ConnectorProps._f152a_[] states)
			{
				foreach (ConnectorProps._f152a_ state in states)
					if (this.HasFlag(state))
					return true;
				return false;
			}
			public void SetFlag(ConnectorProps._f152a_ state)
			{
				this.flags|=(int)state;
			}
			public void ClearFlag(ConnectorProps._f152a_ state)
			{
				this.flags&=~(int)state;
			}
			/// <summary>
			/// Keeps only the bits that are also set in mask; for example, a mask of ~16 clears
			/// Flagged.
			/// </summary>
			public void MaskFlags(int mask)
			{
				this.flags&=mask;
			}
			public void ClearFlags()
			{
				this.flags=0;
			}
			public bool visible=true;
			public ConnectorProps.State _f1529_ { get { return previousState; } set { previousState = value; } }
			public bool _f152d_(ConnectorProps._f152a_ state) { return HasFlag(state); }
			public bool _f152d_(ConnectorProps._f152a_[] states) { return HasFlag(states); }
			public void _f152e_(ConnectorProps._f152a_ state) { SetFlag(state); }
			public void _f152f_(ConnectorProps._f152a_ state) { ClearFlag(state); }
			public void _f1530_(int mask) { MaskFlags(mask); }
			public void _f1531_() { ClearFlags(); }
			/// <summary>
			/// Shallow copy; position is a struct and is copied by value, so the clone's point can
			/// change on its own.
			/// </summary>
			public ConnectorProps Clone()
			{
				return (ConnectorProps)this.MemberwiseClone();
			}
			public enum _f152a_
			{
				None=0,
				OpenPneumatic=1,
				OpenElectric=2,
				OpenHydraulic=4,
				Intersect=8,
				Flagged=16,
				DoubleIds=32
			}
			public enum State
			{
				Normal,
				Selected,
				Highlighted,
				Marked
			}
		}
		
		/// <summary>
		/// Fixed-size record of visited route hashes. A key maps to slot |key| mod len, and
		/// ContainsKey tests the slot rather than the exact key, so any hash landing on an occupied
		/// slot counts as seen. A stored 0 reads as absent. Example with len 10000: key −123457
		/// lands in slot 3457. Math.Abs throws OverflowException for int.MinValue.
		/// </summary>
		public class CostTable
		{
			private double[] primArray;
			private int len=10000;
			public CostTable(int l)
			{
				this.len=l;
				primArray=new double[len];
			}
			public bool ContainsKey(int key)
			{
				return (primArray[Math.Abs(key)%len]!=0);
			}
			public void Add(int key,double value)
			{
				primArray[Math.Abs(key)%len]=value;
			}
		}

		/// <summary>
		/// One point's hash term: both coordinates are truncated to int and shifted by the point's
		/// index, so equal points at different places in a route differ. Example: GetHash(3,5,1) =
		/// 6 ^ 12 = 10.
		/// </summary>
		static int GetHash(double x,double y,int i)
		{
			return ((((int)x)<<i) ^ ((((int)y)<<i)+i+1));
		}
		/// <summary>
		/// XOR of every point's term; because XOR undoes itself, the HashMove methods can update
		/// this value for one changed point without hashing the whole route again.
		/// </summary>
		unsafe static int GetHash(PointD* darray,int len)
		{
		int hash=0;
		for (int i=0;i<len;i++)
			hash^=GetHash(darray[i].X,darray[i].Y,i);
		return hash;
		}
		
		
		/// <summary>
		/// LeftComparer orders by X descending, RightComparer by right edge ascending, TopComparer
		/// by Y descending and BottomComparer by bottom edge ascending. Differences are truncated
		/// to int, so rectangles less than 1 apart compare equal; for example, X values 10.7 and
		/// 10.2 give 0.
		/// </summary>
		public class LeftComparer : IComparer<_s18_>
		{
			public int Compare(_s18_ a,_s18_ b)
			{
				return -(int)(a.X-b.X);
			}
		}
		public class RightComparer : IComparer<_s18_>
		{
			public int Compare(_s18_ a,_s18_ b)
			{
				return (int)(a.X+a.Width-b.X-b.Width);
			}
		}
		public class TopComparer : IComparer<_s18_>
		{
			public int Compare(_s18_ a,_s18_ b)
			{
				return -(int)(a.Y-b.Y);
			}
		}
		public class BottomComparer : IComparer<_s18_>
		{
			public int Compare(_s18_ a,_s18_ b)
			{
				return (int)(a.Y+a.Height-b.Y-b.Height);
			}
		}

/// <summary>
/// Cost of one segment: its length along Y, or along X when its end Ys match by _f1b01_, plus 1000
/// for every unit IntersectsWith reports against each rectangle.
/// </summary>
unsafe static double GetCost(_s16_ line,_s18_* rects,int rect_count)
{
double res=(_cd2_._f1b01_(line._f189_.Y,line.p2.Y))?Math.Abs(line._f189_.X-line.p2.X):Math.Abs(line._f189_.Y-line.p2.Y);
for (int i=0;i<rect_count;i++)
{
	_s18_ rect=rects[i];
	res+=IntersectsWith(rect,line)*1000;
}
return res;
}
/// <summary>
/// Whole-route cost over a pinned array of absolute points; each segment is priced like the
/// single-segment overload.
/// </summary>
unsafe static double GetCost(PointD* p_array,int array_len,_s18_* rects,int rect_count)
{
	double res=0;
	double last_point_x=p_array[0].X;
	double last_point_y=p_array[0].Y;
	for (int i=1;i<array_len;i++)
	{
		double cur_point_x=p_array[i].X;
		double cur_point_y=p_array[i].Y;
		_s16_ line=new _s16_(new PointD(last_point_x,last_point_y),new PointD(cur_point_x,cur_point_y));
		double dist=(_cd2_._f1b01_(last_point_y,cur_point_y))?Math.Abs(last_point_x-cur_point_x):Math.Abs(last_point_y-cur_point_y);
		res+=dist;
		for (int j=0;j<rect_count;j++)
		{
			_s18_ rect=rects[j];
			res+=IntersectsWith(rect,line)*1000;
		}
		last_point_x=cur_point_x;
		last_point_y=cur_point_y;
	}
	return res;
}
/// <summary>
/// The same total for a relative point list shifted by offset. Example: (0,0),(0,50),(40,50)
/// crossing one obstacle for 20 units on its first segment costs 50+40+20×1000=20090.
/// </summary>
static double GetCost(List<PointD> p_array,PointD offset,List<_s18_> rects)
{
	double res=0;
	double last_point_x=offset.X+p_array[0].X;
	double last_point_y=offset.Y+p_array[0].Y;
	for (int i=1;i<p_array.Count;i++)
	{
		double cur_point_x=offset.X+p_array[i].X;
		double cur_point_y=offset.Y+p_array[i].Y;
		_s16_ line=new _s16_(new PointD(last_point_x,last_point_y),new PointD(cur_point_x,cur_point_y));
		double dist=(_cd2_._f1b01_(last_point_y,cur_point_y))?Math.Abs(last_point_x-cur_point_x):Math.Abs(last_point_y-cur_point_y);
		res+=dist;
		for (int j=0;j<rects.Count;j++)
		{
			_s18_ rect=rects[j];
			res+=IntersectsWith(rect,line)*1000;
		}
		last_point_x=cur_point_x;
		last_point_y=cur_point_y;
	}
	return res;
}

/// <summary>
/// Points on the edges count as inside.
/// </summary>
static bool Contains(_s18_ rect,double x,double y)
{
	if (x<rect.X || x>rect.X+rect.Width) return false;
	if (y<rect.Y || y>rect.Y+rect.Height) return false;
	return true;
}
static double IntersectsWith(_s18_ rect,_s16_ l)
{
	return IntersectsWith(rect,l._f189_.X,l._f189_.Y,l.p2.X,l.p2.Y);
}
/// <summary>
/// Overlap length of an axis-parallel segment with a rectangle. A vertical segment counts only when
/// its X lies strictly inside: a zero-length one inside gives 1, a full crossing height−5, a
/// partial one the covered length. Example: rect (0,0,10,100) at x=5: y −20..30 gives 30, and
/// −20..150 gives 95. Horizontal segments work the same along X, and other segments give 0.
/// </summary>
static double IntersectsWith(_s18_ rect,double x1,double y1,double x2,double y2)
{
	if (_cd2_._f1b01_(x1,x2))
	{
		if (_cd2_._f1b01_(y1,y2) && x1>rect.X && x1<rect.X+rect.Width
			&& y1>rect.Y && y1<rect.Y+rect.Height)
			return 1;
		else if (x1>rect.X && x1<rect.X+rect.Width)
		{
			double min=Math.Min(y1,y2);
			double max=Math.Max(y1,y2);
			if (max<=rect.Y || min>=rect.Y+rect.Height) return 0;
			if (min<=rect.Y && max>=rect.Y+rect.Height) return rect.Height-5;
			if (min<=rect.Y && max>=rect.Y) return max-rect.Y;
			if (min<=rect.Y+rect.Height && max>=rect.Y+rect.Height) return rect.Y+rect.Height-min;
			return max-min;
		}
		else return 0;
	}
	else if (_cd2_._f1b01_(x1,x2) && x1>rect.X && x1<rect.X+rect.Width
		&& y1>rect.Y && y1<rect.Y+rect.Height)
		return 1;
	else if (_cd2_._f1b01_(y1,y2) && y1>rect.Y && y1<rect.Y+rect.Height)
	{
		double min=Math.Min(x1,x2);
		double max=Math.Max(x1,x2);
		if (max<=rect.X || min>=rect.X+rect.Width) return 0;
		if (min<=rect.X && max>=rect.X+rect.Width) return rect.Width-5;
		if (min<=rect.X && max>=rect.X) return max-rect.X;
		if (min<=rect.X+rect.Width && max>=rect.X+rect.Width) return rect.X+rect.Width-min;
		return max-min;
	}
	return 0;
}
/// <summary>
/// Returns an X left of each obstacle containing (x,y); every containing rectangle met sets x to 8
/// left of its left edge. Expects the LeftComparer order. Example: x=50, y=10 inside (40,0,20,20)
/// gives 32.
/// </summary>
unsafe static double PushLeft(_s18_* rects,int rect_count,double x,double y)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	// Bisection moves start forward while both rects[start] and rects[mid] have X above x; with
	// one or two rectangles the loop does not run and the scan starts at 0.
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].X>x && rects[mid].X>x) start=mid;
		else end=mid;
	}
	bool flag=true;
	// The body runs once, since flag stays false once cleared; a later rectangle in the same scan
	// can still move x again.
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (Contains(rect,x,y)) x=rect.X-8;
		}
	}
	return x;
}
/// <summary>
/// Mirror of PushLeft, moving to 8 past right edges; expects the RightComparer order.
/// </summary>
unsafe static double PushRight(_s18_* rects,int rect_count,double x,double y)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].X<x && rects[mid].X<x) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (Contains(rect,x,y)) x=rect.X+rect.Width+8;
		}
	}
	return x;
}
/// <summary>
/// Same scheme along Y, moving above rectangles; expects Y in descending order.
/// </summary>
unsafe static double PushUp(_s18_* rects,int rect_count,double x,double y)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].Y>y && rects[mid].Y>y) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (Contains(rect,x,y)) y=rect.Y-8;
		}
	}
	return y;
}
/// <summary>
/// Moves below rectangles to 8 past their bottom edge; expects the BottomComparer order.
/// </summary>
unsafe static double PushDown(_s18_* rects,int rect_count,double x,double y)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].Y<y && rects[mid].Y<y) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (Contains(rect,x,y)) y=rect.Y+rect.Height+8;
		}
	}
	return y;
}
/// <summary>
/// Segment variant: moves a vertical segment at x spanning y1..y2 past rectangles it overlaps by
/// more than 5, so grazes of up to 5 units are tolerated.
/// </summary>
unsafe static double PushLeft(_s18_* rects,int rect_count,double x,double y1,double y2)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].X>x && rects[mid].X>x) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (IntersectsWith(rect,x,y1,x,y2)>5) x=rect.X-8;
		}
	}
	return x;
}
unsafe static double PushRight(_s18_* rects,int rect_count,double x,double y1,double y2)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].X<x && rects[mid].X<x) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (IntersectsWith(rect,x,y1,x,y2)>5) x=rect.X+rect.Width+8;
		}
	}
	return x;
}
/// <summary>
/// Horizontal-segment variant along Y, with the same 5-unit tolerance.
/// </summary>
unsafe static double PushUp(_s18_* rects,int rect_count,double x1,double x2,double y)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].Y>y && rects[mid].Y>y) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (IntersectsWith(rect,x1,y,x2,y)>5) y=rect.Y-8;
		}
	}
	return y;
}
unsafe static double PushDown(_s18_* rects,int rect_count,double x1,double x2,double y)
{
	int start=0;
	int end=rect_count-1;
	int mid;
	while ((end-start)>1)
	{
		mid=(start+end)/2;
		if (rects[start].Y<y && rects[mid].Y<y) start=mid;
		else end=mid;
	}
	bool flag=true;
	while (flag)
	{
		flag=false;
		for (int i=start;i<rect_count;i++)
		{
			_s18_ rect=rects[i];
			if (IntersectsWith(rect,x1,y,x2,y)>5) y=rect.Y+rect.Height+8;
		}
	}
	return y;
}

/// <summary>
/// Sets point i's X to new_val and returns the updated route cost: the two segments touching point
/// i are priced out before the change and priced in after. Needs 1 ≤ i ≤ len−2; the array changes
/// in place and Optimize restores it.
/// </summary>
unsafe static double MoveX(PointD* p_array,_s18_* rects,int rect_count,double cost,int i,double new_val)
{
	double res=cost-GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)-GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	p_array[i].X=new_val;
	res+=GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)+GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	return res;
}

/// <summary>
/// Must run before MoveX, because it removes the term of the point as it currently stands; XOR-ing
/// out the old term and in the new one equals a full rehash.
/// </summary>
unsafe static int HashMoveX(PointD* p_array,int i,double new_val,int hash)
{
	hash^=GetHash(p_array[i].X,p_array[i].Y,i);
	hash^=GetHash(new_val,p_array[i].Y,i);
	return hash;
}

/// <summary>
/// MoveX along Y.
/// </summary>
unsafe static double MoveY(PointD* p_array,_s18_* rects,int rect_count,double cost,int i,double new_val)
{
	double res=cost-GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)-GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	p_array[i].Y=new_val;
	res+=GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)+GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	return res;
}

unsafe static int HashMoveY(PointD* p_array,int i,double new_val,int hash)
{
	hash^=GetHash(p_array[i].X,p_array[i].Y,i);
	hash^=GetHash(p_array[i].X,new_val,i);
	return hash;
}

/// <summary>
/// Moves points i−1 and i together, shifting the segment between them, and reprices the three
/// segments touching them. Needs i ≥ 2.
/// </summary>
unsafe static double MoveX2(PointD* p_array,_s18_* rects,int rect_count,double cost,int i,double new_val)
{
	double res=cost-
		GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)-
		GetCost(new _s16_(p_array[i-1],p_array[i-2]),rects,rect_count)-
		GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	p_array[i].X=p_array[i-1].X=new_val;
	res+=
		GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)+
		GetCost(new _s16_(p_array[i-1],p_array[i-2]),rects,rect_count)+
		GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	return res;
}

unsafe static int HashMoveX2(PointD* p_array,int i,double new_val,int hash)
{
	hash^=GetHash(p_array[i].X,p_array[i].Y,i);
	hash^=GetHash(p_array[i-1].X,p_array[i-1].Y,i-1);
	hash^=GetHash(new_val,p_array[i].Y,i);
	hash^=GetHash(new_val,p_array[i-1].Y,i-1);
	return hash;
}

unsafe static double MoveY2(PointD* p_array,_s18_* rects,int rect_count,double cost,int i,double new_val)
{
	double res=cost-
		GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)-
		GetCost(new _s16_(p_array[i-1],p_array[i-2]),rects,rect_count)-
		GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	p_array[i].Y=p_array[i-1].Y=new_val;
	res+=GetCost(new _s16_(p_array[i],p_array[i-1]),rects,rect_count)+
		GetCost(new _s16_(p_array[i-1],p_array[i-2]),rects,rect_count)+
		GetCost(new _s16_(p_array[i],p_array[i+1]),rects,rect_count);
	return res;
}

unsafe static int HashMoveY2(PointD* p_array,int i,double new_val,int hash)
{
	hash^=GetHash(p_array[i].X,p_array[i].Y,i);
	hash^=GetHash(p_array[i-1].X,p_array[i-1].Y,i-1);
	hash^=GetHash(p_array[i].X,new_val,i);
	hash^=GetHash(p_array[i-1].X,new_val,i-1);
	return hash;
}

/// <summary>
/// Flags each of the 64 cells that holds obstacles and that the segment overlaps. Cells are
/// 1250-unit squares over 0..10000, widened by 2 on every side and numbered x*8+y as in
/// OptimizeRoute. Example: cell x=2, y=3 is index 19 with rectangle (2498,3748,1254,1254). A
/// segment entirely outside the grid flags no cell.
/// </summary>
unsafe static void MarkCells(_s16_ line,_s18_*[] rect_grid,bool* rects_flag)
{
	int w=10000;
	int h=10000;
	int uindex=0;
	for (int x=0;x<8;x++)
	{
		for (int y=0;y<8;y++)
		{
			if (rect_grid[uindex]!=null)
			{
			_s18_ rect=new _s18_(x*w/8-2,
			                     y*h/8-2,
			                     w/8+4,h/8+4);
			if (IntersectsWith(rect,line)>0) rects_flag[uindex]=true;
			}
			uindex++;
		}
	}
}

/// <summary>
/// Depth-first search over small edits of an orthogonal route. For each segment from point i−1 to i
/// that overlaps an obstacle, it moves point i, or the whole segment, just past the obstacle on
/// either side using the sorted Push helpers. Cost and hash are updated incrementally, the search
/// recurses from i+1, and each edit is undone afterwards. Shapes whose hash is in done are skipped,
/// and the cheapest route is kept in p_best_points via best_res.
/// </summary>
unsafe static double Optimize(PointD* p_array,int array_len,int start,_s18_* rects,int rect_count,int rek,
	Connector.CostTable done,bool try_swap,ref double best_res,PointD* p_best_points,
	double cost,int p_hash,_s18_*[] rect_grid,_s18_* p_sorted_rects_left,_s18_* p_sorted_rects_right,
	int lr_rect_count,_s18_* p_sorted_rects_top,_s18_* p_sorted_rects_bottom,int tb_rect_count)
{
	// A cost below 1 means no length or overlap is left. Depth above 10 returns 1000000, which the
	// move branches discard, since they read results only through best_res.
	if (cost<1) return cost;
	if (rek>10)
	return 1000000;
	
	// Every point from start on has been considered: the shape is recorded in done and, if cheaper
	// than best_res, copied into p_best_points.
	if (array_len-start<2)
	{
		if (!done.ContainsKey(p_hash))
		done.Add(p_hash,cost);
		if (cost<best_res)
		{
			best_res=cost;
			for (int i=0;i<array_len;i++) p_best_points[i]=p_array[i];
		}
		return cost;
	}

	// First, the shape is tried unchanged, but only if its hash is unseen; a cost under 1 found
	// down that path ends the whole search with 0.
	if (!done.ContainsKey(p_hash))
	if (Optimize(p_array,array_len,start+1,rects,rect_count,rek+1,
		done,true,ref best_res,p_best_points,cost,
		p_hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
		p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count)<1)
		return 0;
	
	int swap=0;
	for (int i=start;i<array_len-1;i++)
	{
		// For i ≤ 1 there is no segment before second, so its flags are false. These flags use
		// exact equality, not _f1b01_.
		PointD first=(i>1)?p_array[i-2]:new PointD(0,0);
		PointD second=p_array[i-1];
		PointD prev=p_array[i];
		PointD next=p_array[i+1];
		bool horiz_second=(i>1)?second.Y==first.Y:false;
		bool vert_second=(i>1)?second.X==first.X:false;
		bool horiz_prev=prev.Y==second.Y;
		bool vert_prev=prev.X==second.X;
		bool horiz_next=prev.Y==next.Y;
		bool vert_next=prev.X==next.X;
		
		// Only obstacles in grid cells that this segment, from point i−1 to i, overlaps are
		// checked.
		_s16_ l_prev=new _s16_(prev,second);

		bool* rects_flag=stackalloc bool[64];
		MarkCells(l_prev,rect_grid,rects_flag);
		int uindex=-1;
		for (int x=0;x<8;x++)
		{
			for (int y=0;y<8;y++)
			if (rects_flag[++uindex])
			{
				int z=0;
				while (true)
				{
					_s18_ rect=rect_grid[uindex][z++];
					// Stops at the zero rectangle OptimizeRoute appends to every cell; the test
					// reads X, Y and Height.
					if (rect.X==0 && rect.Y==0 && rect.Height==0 && rect.Height==0) break;
					if (IntersectsWith(rect,l_prev)>0)
					{
						// Point i inside a horizontal run: it is tried left of the obstacle, then
						// right, each time with a recursion from i+1.
						if (horiz_prev)
						{
							if (horiz_next)
							{
							double res=PushLeft(p_sorted_rects_left,lr_rect_count,rect.X-8,prev.Y)-swap;
							int hash=HashMoveX(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveX(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							// prev is a struct copy taken before the edit, so this restores the
							// point for the next alternative.
							p_array[i].X=prev.X;}
							res=PushRight(p_sorted_rects_right,lr_rect_count,rect.X+rect.Width+8,prev.Y)+swap;
							hash=HashMoveX(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveX(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].X=prev.X;}
							}
							// A horizontal segment between two vertical ones is shifted as a whole
							// above, then below, the obstacle by MoveY2.
							if (i>1)
							{
							if (vert_second)
							{
							if (vert_next)
							{
							double res=PushUp(p_sorted_rects_top,tb_rect_count,prev.X,second.X,rect.Y-8)-swap;
							int hash=HashMoveY2(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveY2(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].Y=p_array[i-1].Y=prev.Y;}
							res=PushDown(p_sorted_rects_bottom,tb_rect_count,prev.X,second.X,rect.Y+rect.Height+8)+swap;
							hash=HashMoveY2(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveY2(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].Y=p_array[i-1].Y=prev.Y;}
							}}
							}
						}
						// Point i inside a vertical run moves above, then below, the obstacle.
						if (vert_prev)
						{
							if (vert_next)
							{
							double res=PushUp(p_sorted_rects_top,tb_rect_count,prev.X,rect.Y-8)-swap;
							int hash=HashMoveY(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveY(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].Y=prev.Y;}
							res=PushDown(p_sorted_rects_bottom,tb_rect_count,prev.X,rect.Y+rect.Height+8)+swap;
							hash=HashMoveY(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveY(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].Y=prev.Y;}
							}
							// A vertical segment between two horizontal ones is shifted as a whole
							// left, then right, by MoveX2.
							if (i>1)
							{
							if (horiz_second)
							if (horiz_next)
							{
							double res=PushLeft(p_sorted_rects_left,lr_rect_count,rect.X-8,second.Y,prev.Y)-swap;
							int hash=HashMoveX2(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveX2(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].X=p_array[i-1].X=prev.X;}
							res=PushRight(p_sorted_rects_right,lr_rect_count,rect.X+rect.Width+8,second.Y,prev.Y)+swap;
							hash=HashMoveX2(p_array,i,res,p_hash);
							if (!done.ContainsKey(hash))
							{double new_res=MoveX2(p_array,rects,rect_count,cost,i,res);
							Optimize(p_array,array_len,i+1,rects,rect_count,rek+1,
								done,true,ref best_res,p_best_points,new_res,
								hash,rect_grid,p_sorted_rects_left,p_sorted_rects_right,lr_rect_count,
								p_sorted_rects_top,p_sorted_rects_bottom,tb_rect_count);
							p_array[i].X=p_array[i-1].X=prev.X;}
							}
							}
						}
					}
				}
			}
		}
	}
	
	// The best cost so far, shared by all calls through the ref parameter.
	return best_res;
}

/// <summary>
/// Improves line's current route around obstacles. It sorts the obstacles by direction for the Push
/// helpers, sorts them into an 8×8 grid over 0..10000, turns the route into absolute points, pins
/// it, and runs Optimize from point 1. Returns false only when an exception occurred.
/// </summary>
public unsafe bool OptimizeRoute(SetStatusTextDelegate setStatus,List<_s18_> obstacles)
{
	try
	{
	List<_s18_> rects_left=new List<_s18_>(obstacles.Count);
	List<_s18_> rects_top=new List<_s18_>(obstacles.Count);
	// Rectangles 5 or less tall are left out of the horizontal push lists, and those 5 or less
	// wide out of the vertical ones; pricing still uses every obstacle.
	foreach (_s18_ rect in obstacles) if (rect.Height>5) rects_left.Add(rect);
	foreach (_s18_ rect in obstacles) if (rect.Width>5) rects_top.Add(rect);
	List<_s18_> rects_right=new List<_s18_>(rects_left);
	List<_s18_> rects_bottom=new List<_s18_>(rects_top);
	Connector.LeftComparer cmp_left=new LeftComparer();
	Connector.RightComparer cmp_right=new RightComparer();
	Connector.TopComparer cmp_bottom=new TopComparer();
	Connector.BottomComparer cmp_top=new BottomComparer();
	// rects_top ends up in TopComparer order (Y descending) and rects_bottom in BottomComparer
	// order, as PushUp and PushDown expect.
	rects_left.Sort(cmp_left);
	rects_right.Sort(cmp_right);
	rects_top.Sort(cmp_bottom);
	rects_bottom.Sort(cmp_top);
	_s18_[] arr_left=rects_left.ToArray();
	_s18_[] arr_right=rects_right.ToArray();
	_s18_[] arr_top=rects_top.ToArray();
	_s18_[] arr_bottom=rects_bottom.ToArray();
	Connector.CostTable done=new CostTable(10000);
	
	_c86_ l=line;
	PointD offset=Origin;
	// Route points are offsets from Origin plus (5,5), the connector centre; adding this gives
	// absolute coordinates.
	double off_x=offset.X+5;
	double off_y=offset.Y+5;
	
	int w=10000;
	int h=10000;
	// Cell i*8+j lists every obstacle meeting that cell's widened square; an obstacle can sit in
	// several cells, and empty cells stay null.
	List<_s18_>[] rect_grid=new List<_s18_>[64];
	for (int i=0;i<8;i++)
	{
		for (int j=0;j<8;j++)
		{
			_s18_ rect=new _s18_(i*w/8-2,j*h/8-2,w/8+4,h/8+4);
			foreach (_s18_ o in obstacles)
				if (o.IntersectsWith(rect))
			{
				if (rect_grid[i*8+j]==null) rect_grid[i*8+j]=new List<_s18_>();
				rect_grid[i*8+j].Add(o);
			}
		}
	}
	
	double best_res=0;
	PointD[] best_points=null;
	int array_size=l._f1539_.point.Count;
	int point_index=0;
	best_points=new PointD[array_size];
	foreach (PointD p in l._f1539_.point)
		best_points[point_index++]=new PointD(p.X+off_x,p.Y+off_y);
	int p_count=best_points.Length;
	PointD[] p_best_points=new PointD[p_count];
	
	_s18_[] sorted_rects=obstacles.ToArray();
	fixed (PointD* p_points=best_points, p_best_p=p_best_points)
	{
	int p_hash=GetHash(p_points,p_count);
	fixed (_s18_* sorted_r=sorted_rects, 
		p_left=arr_left,p_right=arr_right,
		p_top=arr_top,p_bottom=arr_bottom)
	{
	double cost=GetCost(p_points,p_count,sorted_r,sorted_rects.Length);
	// Seeding best_cost with the current cost means Optimize copies only a strictly cheaper route,
	// so otherwise p_best_p keeps the original shape.
	double best_cost=cost;
	for (int i=0;i<p_count;i++) p_best_p[i]=p_points[i];
	_s18_*[] p_rect_grid=new _s18_*[64];
	for (int i=0;i<64;i++)
		if (rect_grid[i]!=null)
	{
		// Each cell gets a zero _s18_ to end Optimize's scan. The stackalloc buffers live until
		// OptimizeRoute returns, so they outlast the Optimize call.
		rect_grid[i].Add(new _s18_());
		_s18_* cell=stackalloc _s18_[rect_grid[i].Count];
		for (int j=0;j<rect_grid[i].Count;j++)
			cell[j]=rect_grid[i][j];
		p_rect_grid[i]=cell;
	}
	// Point 0 is the fixed start, so the search begins at point 1.
	best_res=Optimize(p_points,p_count,1,sorted_r,sorted_rects.Length,0,done,true,ref best_cost,p_best_p,cost,p_hash,p_rect_grid,p_left,p_right,arr_left.Length,p_top,p_bottom,arr_top.Length);
	}
	}
	// A result of 0 or less leaves the route as it was; otherwise the status shows the result, and
	// the best points, made relative again, replace the line's points.
	if (best_res>0)
	{
		if (setStatus!=null) setStatus(best_res.ToString());
		l._f1539_.point.Clear();
		for (int o=0;o<best_points.Length;o++)
			l._f1539_.point.Add(new PointD(p_best_points[o].X-off_x,p_best_points[o].Y-off_y));
	}
	}
	catch {return false;}
	return true;
}

			// the names the callers use for the members above
		public _c8a_._f1578_ _f102f_ { get { return medium; } set { medium = value; } }
		public ActuationInfo _f1853_ { get { return actuation; } set { actuation = value; } }
		public FTComponent _f1854_ { get { return linkedComponent; } set { linkedComponent = value; } }
		public string _f1858_ { get { return DisplayDesignation; } set { DisplayDesignation = value; } }
		public string _f1859_ { get { return gate; } set { gate = value; } }
		public string _f185a_ { get { return MoGateMapping; } }
		public void _f124f_(Hashtable table, _c5f_ containing_circ) { RegisterIds(table, containing_circ); }
		public bool _f185b_ { get { return IsFree; } }
		public void _f153d_() { Select(); }
		public void _f185c_() { AssignGate(); }
		public List<Connector> _f185e_(_c5f_._c60_<FTComponent> comps) { return FindTouching(comps); }
		public bool _f185f_(_c5f_._c60_<FTComponent> comps) { return IsTouching(comps); }
		public PointD _f1860_() { return GetNextPoint(); }
		public int _f1861_() { return GetDirection(); }
		public FTComponent _f1862_(_c5f_._c60_<FTComponent> component_list) { return FindSingleTerminal(component_list); }
		public void _f1863_(_c5f_._c60_<FTComponent> new_comps, FTComponent term, Connector.Pos pos) { AttachTerminal(new_comps, term, pos); }
		public PointD _f186c_ { get { return OriginBeforeMove; } }
		public Connector.Pos _f186d_(bool exact_edge, bool consider_macro_parent) { return GetPos(exact_edge, consider_macro_parent); }
		public Connector.Pos _f186d_() { return GetPos(); }
		public Connector.Pos _f1875_(bool consider_macro_parent) { return GetBasePos(consider_macro_parent); }
		public bool _f1876_() { return Disconnect(); }
		public _c86_ _f1878_(Connector drop_con, PointD[] points) { return Connect(drop_con, points); }
		public void _f1888_(Connector c_gate, double dx, double dy) { ShiftLine(c_gate, dx, dy); }
		/// <summary>
		/// Forwards every argument unchanged; the two _f1878_ overloads mirror the two Connect
		/// overloads.
		/// </summary>
		public bool _f1878_(SetStatusTextDelegate setStatus, _c5f_ circ, Connector drop_con, bool drop_preview, _c86_ line1, int sindex1, _c86_ line2, int sindex2,
			System.Drawing.Color color, double thickness, LineStyle style, int layerIndex, double extra_dist_grid)
		{ return Connect(setStatus, circ, drop_con, drop_preview, line1, sindex1, line2, sindex2, color, thickness, style, layerIndex, extra_dist_grid); }
		public bool _f18a9_(SetStatusTextDelegate setStatus, List<_s18_> obstacles) { return OptimizeRoute(setStatus, obstacles); }
	}
}
