/*
 * Applies the values typed into a component properties dialog to one component of the circuit held
 * in circ, and handles the dialog's activation and closing. The handler _f7b_ finds the component
 * by _f46_ and asks about duplicate labels and attribute names. It then writes back designation,
 * geometry, placement, colours, the comment label, attributes, layer and predefined connections,
 * and finally renames references to the old designation. The flags _f2e_ and _f45_ are shared with
 * the Activated handler _f71_: while _f45_ is set, _f71_ does not reload the fields through _f5c_.
 * Every geometry branch calls circ._f12c8_ only while undo_history_added is false, so it runs at
 * most once per apply.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using GalriVia;

#endregion

namespace EvviVan
{
	public partial class _c11_ : Form
{
/// <summary>
/// Writes the dialog's fields into the component whose ID is _f46_, or closes the dialog if circ no
/// longer has it. circ._f127c_ and circ._f127f_ are called before any change. circ._f127e_ is
/// called on both refused-question returns, on the rethrown parse failure and near the end.
/// </summary>
private void _f7b_(object sender, System.EventArgs e)
{
	// _f71_ clears _f45_ only while _f2e_ is false, so each early return below resets _f2e_ before
	// leaving.
	_f2e_=true;
	FTComponent component=circ._f1bc_(_f46_);
	if(component==null)
	{
		Close(); return;
	}
	circ._f127c_();

	circ._f127f_();
	// Kept so the comment lines and stored references that start with the old designation can be
	// renamed at the end.
	string old_designation=component.designation;

	DialogResult answer;

	// The label check is skipped when the component's _f17ae_ is set. It runs only when the first
	// _f6c4_ entry is selected or _f6b4_ is empty. Another component clashes only if none of its
	// _f17ae_, _f15a1_ or _f17ce_ is set, its kind is not _e6f_, and its designation equals the
	// typed _f612_ text.
	if(!component._f17ae_)
		if(_f6c4_.SelectedIndex==0 || _f6b4_.Text.Length<1)
			foreach(FTComponent c2 in circ._f336_)
				if(c2._f17ae_==false && c2._f15a1_==false &&
					c2._f17ce_==false && c2._f1579_!=_c8a_._f1577_._e6f_ &&
					c2!=component && c2.designation==_f612_.Text)
				{
					// While the message box is open, _f45_ stops an Activated event from reloading
					// the fields through _f5c_.
					_f45_=true;
					answer=MessageBox.Show(GalriVia._c81_._f14bb_("~QuestionAcceptDuplicatedIdentificationLabel"),"FluidDraw Demo",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					_f45_=false;
					// Yes accepts the duplicate and stops searching, so only the first clash is
					// asked about. No undoes the pending state and leaves the dialog open. Under
					// Mono the dialog is activated again only after this returns: _f45_ stays set
					// till then, so that _f71_ keeps the fields as the user typed them.
					if(answer==DialogResult.Yes)
						break;
					else
					{
						_f45_=true;
					    circ._f127e_();
	_f2e_=false;

						return;
					}
				}

	// Gathers the names in the first column of _f5fe_, skipping null and empty cells. The first
	// repeated name switches to tab _f5fd_ and asks. Yes stops checking the remaining rows; No
	// leaves the dialog open, as the label question does.
	List<string> _attribute_names=new List<string>();
	foreach(DataGridViewRow row in _f5fe_.Rows)
	{
		DataGridViewCell cell=row.Cells[0];
		string _attribute_name=(string)cell.Value;
		if(_attribute_name==null)
			continue;
		if(_attribute_name.Length<1)
			continue;
		if(_attribute_names.Contains(_attribute_name))
		{
			_f45_=true;
			_f5f9_.SelectedTab=_f5fd_;
			answer=MessageBox.Show(GalriVia._c81_._f14bb_("~QuestionAcceptDuplicatedAttributeName"),"FluidDraw Demo",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			_f45_=false;
			if(answer==DialogResult.Yes)
				break;
			else
			{
				_f45_=true;
			    circ._f127e_();
	_f2e_=false;

				return;
			}
		}
		_attribute_names.Add(_attribute_name);
	}

	// The argument is true when the designation changes or the kind is _e6e_, _e6b_, _e6d_ or
	// _e6c_.
	circ._f12c6_((component.designation!=_f612_.Text) || (component._f1579_==_c8a_._f1577_._e6e_) ||
		(component._f1579_==_c8a_._f1577_._e6b_) || (component._f1579_==_c8a_._f1577_._e6d_) ||
		(component._f1579_==_c8a_._f1577_._e6c_));

	component._f37c_=_f3c2_.Checked;
	component._f1539_._f9ca_=_f3c7_.style;

	component._f150d_.part_nr=_f600_.Text;
	component.designation=_f612_.Text;
	component._f17f6_=_f67a_.Designation;
	// Child items whose _f1853_ has _f184c_ set take over the new designation.
	foreach(_ca3_ item in component) if(item._f1853_!=null && item._f1853_._f184c_) item.designation=component.designation;
	component._f150d_.description=_f94_.Text;

	// Commas are turned into dots before parsing with _f40_, so "12,5" and "12.5" both give 12.5.
	// A parse failure calls circ._f127e_, clears _f2e_ and rethrows.
	double new_x,new_y,new_angle;
	try
	{
		new_x=double.Parse(_f3bd_.Text.Replace(',','.'),_f40_);
		new_y=double.Parse(_f3be_.Text.Replace(',','.'),_f40_);

		new_angle=double.Parse(_f3b9_.Text.Replace(',','.'),_f40_);
	}
	catch
	{
		circ._f127e_();
		_f2e_=false;
		throw;
	}

	// The new left, top, width and height each come from _f541_, given a text field and its paired
	// control.
	double new_left_rx=_f541_(_f689_.Text,_f693_);
	double new_top_cy=_f541_(_f68a_.Text,_f692_);
	double new_width_rx=_f541_(_f67f_.Text,_f695_);
	double new_height_ry=_f541_(_f680_.Text,_f694_);

	// For kind _e6d_ the first path of layer 0 is rebuilt. Its radii r1 and _f1621_ take the new
	// width and height if either differs from _f4fc_ or old_height_ry by _cd2_._f1b03_ with 1e-08.
	// When old_min and old_max are both zero, or equal, _f162b_ or _f162c_ builds the item;
	// otherwise _f162d_ or _f162e_ uses the range. The first of each pair is chosen when the two
	// radii match. The old path goes to _f172c_ and the new item to _f16f6_ at index 0. Any
	// exception here is swallowed.
	if(component._f1579_==_c8a_._f1577_._e6d_)
	{
		try
		{
			FTComponent._c8e_._c90_._s20_[] paths=component._f1539_.Layers[0]._f16f1_;
			double old_min=0,old_max=0;
			double new_rx=paths[0].r1;

			double new_ry=paths[0]._f1621_;


			old_min=double.Parse(_f3ac_.Text.Replace(',','.'),_f40_);
			old_max=double.Parse(_f3aa_.Text.Replace(',','.'),_f40_);				

			if(!_cd2_._f1b03_(_f4fc_,new_width_rx,1e-08) || !_cd2_._f1b03_(old_height_ry,new_height_ry,1e-08))
			{
				paths[0].r1=new_rx=new_width_rx;
				paths[0]._f1621_=new_ry=new_height_ry;
			}

			FTComponent._c8e_._c90_._s20_ item=new FTComponent._c8e_._c90_._s20_();
			if(old_min!=0 || old_max!=0)
				if(old_min!=old_max)
				{
					if(_cd2_._f1b03_(new_rx,new_ry,1e-08))
						item._f162d_(new PointD(paths[0].x1,paths[0].y1),new_rx,old_min,old_max,paths[0].thickness,paths[0].color,paths[0].bg_color,paths[0].style,_f1a25_.CAP_NONE,_f1a25_.CAP_NONE);
					else
						item._f162e_(new PointD(paths[0].x1,paths[0].y1),new_rx,new_ry,old_min,old_max,paths[0]._f1622_,paths[0].thickness,paths[0].color,paths[0].bg_color,paths[0].style,_f1a25_.CAP_NONE,_f1a25_.CAP_NONE);

					component._f1539_.Layers[0]._f172c_(paths[0]);
					component._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[]{item},0);
					paths[0]._f12b0_=old_min;
					paths[0].end=old_max;
				}
				else
				{
					if(_cd2_._f1b03_(new_rx,new_ry,1e-08))
						item._f162b_(new PointD(paths[0].x1,paths[0].y1),new_rx,paths[0].thickness,paths[0].color,paths[0].bg_color,paths[0].style);
					else
						item._f162c_(new PointD(paths[0].x1,paths[0].y1),new_rx,new_ry,paths[0]._f1622_,paths[0].thickness,paths[0].color,paths[0].bg_color,paths[0].style);
					component._f1539_.Layers[0]._f172c_(paths[0]);
					component._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[]{item},0);
				}
			else
			{
				if(_cd2_._f1b03_(new_rx,new_ry,1e-08))
					item._f162b_(new PointD(paths[0].x1,paths[0].y1),new_rx,paths[0].thickness,paths[0].color,paths[0].bg_color,paths[0].style);
				else
					item._f162c_(new PointD(paths[0].x1,paths[0].y1),new_rx,new_ry,paths[0]._f1622_,paths[0].thickness,paths[0].color,paths[0].bg_color,paths[0].style);
				component._f1539_.Layers[0]._f172c_(paths[0]);
				component._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[]{item},0);
			}
		}
		catch
		{
		}
	}


	// Rotation and scale are applied further down to this container rather than to the component.
	FTComponent container=component._f17c9_();
	double angle_rd=new_angle-component._f1539_.rotation;
	// The typed X and Y are absolute values, so dividing by the current _f17b_ and _f17c_ gives
	// the factor to apply: a current 2 and a typed 3 give 1.5. angle_rd is likewise a difference,
	// e.g. typed 90 with rotation 30 gives 60.
	double scaleX=new_x/component._f1539_._f17b_;
	double scaleY=new_y/component._f1539_._f17c_;
	bool undo_history_added=false;
	bool has_changed=false;

	// has_changed is set when width or height differ from _f4fc_ or old_height_ry. For _e6e_ it is
	// also set when left or top differ from _f4fb_ or old_top_cy.
	if(!_cd2_._f1b03_(_f4fc_,new_width_rx,1e-08) || !_cd2_._f1b03_(old_height_ry,new_height_ry,1e-08))
		has_changed=true;
	if(component._f1579_==_c8a_._f1577_._e6e_)
		if(!_cd2_._f1b03_(_f4fb_,new_left_rx,1e-08) || !_cd2_._f1b03_(old_top_cy,new_top_cy,1e-08))
			has_changed=true;

	if(has_changed)
	{
		if(!undo_history_added)
		{			
			circ._f12c8_();
			undo_history_added=true;
		}

		// Kind _e6b_ resizes about its centre: x1 shifts by half the width change, so w going from
		// 10 to 6 moves x1 by +2. y1 shifts the same way, and the extent then takes the new size.
		if(component._f1579_==_c8a_._f1577_._e6b_)
		{
			try
			{
				FTComponent._c8e_._c90_._s20_[] paths=component._f1539_.Layers[0]._f16f1_;


				if(!_cd2_._f1b03_(_f4fc_,new_width_rx,1e-08) || !_cd2_._f1b03_(old_height_ry,new_height_ry,1e-08))
				{
					paths[0].x1+=(paths[0].w-new_width_rx)/2;
					paths[0].y1+=(paths[0].h-new_height_ry)/2;
					paths[0].w=new_width_rx;
					paths[0].h=new_height_ry;


				}

				component._f1539_.extent=new _s17_(new_width_rx,new_height_ry);
			}
			catch
			{
			}
		}

		else if(component._f1579_==_c8a_._f1577_._e6e_)
		{
			// For _e6e_ the fields act as two end points, (left, top) and (width, height). Cx, Cy
			// is their midpoint, new_width their distance and new_angle2 their direction in
			// degrees with y negated, folded into 0 to 360. For example (0,0) and (3,-4) give
			// length 5 and about 53.13. The path is recentred at ±length/2, and the extent keeps
			// the old margin old_sel_border. new_left_rx and new_top_cy are set to the midpoint
			// minus half the new extent, which the move below then uses.
			double Cx=(new_left_rx+new_width_rx)/2;
			double Cy=(new_top_cy+new_height_ry)/2;
			double new_x2=new_width_rx-new_left_rx;
			double new_y2=new_height_ry-new_top_cy;
			double new_width=Math.Sqrt(new_x2*new_x2+new_y2*new_y2);
			double new_angle2=Math.Atan2(-new_y2,new_x2)/Math.PI*180.0;
			if(new_angle2<0)
				new_angle2+=360;

			FTComponent._c8e_._c90_._s20_[] paths=component._f1539_.Layers[0]._f16f1_;
			double old_sel_border=component._f1539_.extent.Width-(paths[0].x2-paths[0].x1);
			new_left_rx=Cx-new_width/2-old_sel_border/2;
			new_top_cy=Cy-component._f1539_.extent.Height/2;
			component._f1539_.rotation=new_angle2;
			paths[0].x1=-new_width/2;
			paths[0].x2=new_width/2;
			component._f1539_.extent=new _s17_(new_width+old_sel_border,component._f1539_.extent.Height);
		}
	}


	// For _e6e_ the move is tested against the stored _f4fb_ and old_top_cy; other kinds test
	// against the current origin. Either way the offset is the new left/top minus the origin.
	if(component._f1579_==_c8a_._f1577_._e6e_)
	{
		if(!_cd2_._f1b03_(_f4fb_,new_left_rx,1e-08) || !_cd2_._f1b03_(old_top_cy,new_top_cy,1e-08))
		{
			if(!undo_history_added)
			{
				circ._f12c8_();
				undo_history_added=true;
			}
			double moveX=(new_left_rx-component._f1539_.origin.X);
			double moveY=(new_top_cy-component._f1539_.origin.Y);

			// _f17de_ moves the origin itself (with the label), so _f15d2_ would move it twice.
			component._f17de_(moveX,moveY);
		}
	}
	else
	{
		if(!_cd2_._f1b03_(component._f1539_.origin.X,new_left_rx,1e-08) || !_cd2_._f1b03_(component._f1539_.origin.Y,new_top_cy,1e-08))
		{
			if(!undo_history_added)
			{
				circ._f12c8_();
				undo_history_added=true;
			}
			double moveX=(new_left_rx-component._f1539_.origin.X);
			double moveY=(new_top_cy-component._f1539_.origin.Y);

			// For _e6d_ with exactly one path, the typed left/top refers to the path point: origin
			// plus half the extent plus x1. With origin 10, width 20 and x1 -5 that point is at
			// 15, so typing 18 moves by 3.
			if(component._f1579_==_c8a_._f1577_._e6d_)
			{
				FTComponent._c8e_._c90_._s20_[] paths=component._f1539_.Layers[0]._f16f1_;
				if(paths!=null)
					if(paths.Length==1)
					{
						moveX=(new_left_rx-(component._f1539_.origin.X+component._f1539_.extent.Width/2+paths[0].x1));
						moveY=(new_top_cy-(component._f1539_.origin.Y+component._f1539_.extent.Height/2+paths[0].y1));
					}
			}

			component._f17de_(moveX,moveY);
		}

		// The container multiplies in the factors and adds the angle. It applies them through
		// _f17cf_ when its _f17bd_ list has entries, and otherwise through _f17db_ about the
		// centre of its extent.
		if(!_cd2_._f1b01_(angle_rd,0f) || !_cd2_._f1b01_(scaleX,1f) || !_cd2_._f1b01_(scaleY,1f))
		{
			if(!undo_history_added)
			{
				circ._f12c8_();
				undo_history_added=true;
			}
			container._f1539_.rotation+=angle_rd;
			container._f1539_._f17b_*=scaleX;
			container._f1539_._f17c_*=scaleY;

			if(container._f17bd_!=null && container._f17bd_.Count>0)
				container._f17cf_(scaleX,scaleY,angle_rd,circ._f336_);
			else
			{
				double xCenter=container._f1539_.origin.X+container._f1539_.extent.Width/2.0;
				double yCenter=container._f1539_.origin.Y+container._f1539_.extent.Height/2.0;
				container._f17db_(scaleX,scaleY,angle_rd,xCenter,yCenter,circ._f336_);
			}
		}
	}

	// For these kinds the radio buttons set _f15bb_, with Symbols used when neither of the first
	// two is checked.
	if(component._f1579_==_c8a_._f1577_.Bitmap || component._f1579_==_c8a_._f1577_._e6b_ ||
		component._f1579_==_c8a_._f1577_._e6d_ || component._f1579_==_c8a_._f1577_._e6e_ ||
			component._f1579_==_c8a_._f1577_._e6c_)
		if(_f3b5_.Checked)
			component._f1539_._f15bb_=FTComponent._c8e_._f15ba_.Foreground;
		else if(_f3b6_.Checked)
			component._f1539_._f15bb_=FTComponent._c8e_._f15ba_.Background;
		else
			component._f1539_._f15bb_=FTComponent._c8e_._f15ba_.Symbols;

	// For a Bitmap, a non-resource file that _f14e1_ returns null for but that exists on disk is
	// copied to a temporary file, and that copy is used. The image is opened only to read its size
	// and is then disposed. The single new path is placed at minus half that size, so it is
	// centred. Failures in this block are swallowed.
	if(component._f1579_==_c8a_._f1577_.Bitmap)
	{
		string file=_f685_.Text;
		if(file.Length>0)
		{
			bool _load_from_resource=_f684_.Checked;
			try
			{
				if(!_load_from_resource)
				{
					GalriVia._c81_._c83_ t_content=GalriVia._c81_._f14e1_(file,false);
					if(t_content!=null)
						file=t_content.file_name;
					else if(System.IO.File.Exists(file))
					{
						string t_tmp=System.IO.Path.GetTempFileName();
						System.IO.File.Copy(file,t_tmp,true);
						file=t_tmp;
					}
					else
						MessageBox.Show(file+"\n"+GalriVia._c81_._f14bb_("~MessageFailedToLoadFile"),"FluidDraw Demo",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
				if(System.IO.File.Exists(file))
				{
					Size bitmapSize;
					using(Bitmap newBitmap=new Bitmap(file))
					{
						bitmapSize=newBitmap.Size;
					}

					FTComponent._c8e_._c90_._s20_[] p=new FTComponent._c8e_._c90_._s20_[1];
					p[0]._f162a_(file,new PointD(-bitmapSize.Width/2,-bitmapSize.Height/2),new _s17_((SizeF)bitmapSize),_load_from_resource);
					component._f1539_.extent=new _s17_((SizeF)bitmapSize);
					component._f1539_.Layers[0]._f16f2_();
					component._f1539_._f16f6_(p,0,1);
					component._f1539_.Layers[0]._f15f1_();
					circ._f127f_();
				}
			}
			catch
			{

			}
		}
	}



		// When tab _f630_ is shown and _f4fe_ is positive, _f523_ runs and the symbol name and
		// _f1830_._f17ac_ get fixed values; _f1830_ is created if it is null. When _f17be_ is set,
		// the container from _f17c9_ gets _f17d8_.
		if(_f4fe_>0 && _f5f9_.TabPages.Contains(_f630_))	 
		{
			if(!undo_history_added)
			{
				circ._f12c8_();
				undo_history_added=true;
			}

			_f523_(component,GalriVia._c81_._f148b_,_f4fe_,true);
			component._f150d_.sym_name="CONFDV";
			if(component._f1830_==null)
				component._f1830_=new FTComponent._c94_();
			component._f1830_._f17ac_="directional-valve";
			if(component._f17be_!=null)
				component._f17c9_()._f17d8_();
		}
	if(_f5f9_.TabPages.Contains(_f657_))	 
		{
			if(!undo_history_added)
			{
				circ._f12c8_();
				undo_history_added=true;
			}
			// _f666_ gets the fraction _f502_/_f501_ of its Maximum, cast to int. A _f501_ of zero
			// skips the update.
			if(_f501_>0)
			{
				double ratio=_f502_/_f501_;
				_f666_.Value=(int)(_f666_.Maximum*ratio);
			}
			_f520_(component,true);
			component._f150d_.sym_name="CONFCYL";
			if(component._f1830_==null)
				component._f1830_=new FTComponent._c94_();
			component._f1830_._f17ac_="cylinder";
			if(component._f17be_!=null)
				component._f17c9_()._f17d8_();
		}

		

	// An unchecked _f3bf_ makes the component colour Transparent.
	if(_f3bf_.Checked)
		component._f1539_.color=_f3a7_.color;
	else
		component._f1539_.color=Color.Transparent;

	if(component._f1579_==_c8a_._f1577_._e6e_ ||
		component._f1579_==_c8a_._f1577_._e6b_ ||
		component._f1579_==_c8a_._f1577_._e6d_ ||
			component._f1579_==_c8a_._f1577_._e6c_)
	{
		// Style and thickness go to the first path. A cap is copied only when its picker is
		// visible, so hidden pickers leave the current caps.
		FTComponent._c8e_._c90_._s20_[] paths=component._f1539_.Layers[0]._f16f1_;
		paths[0].style=_f3b0_.style;
		paths[0].thickness=_f3a8_.thickness;

		
		if(component._f1579_==_c8a_._f1577_._e6e_ || component._f1579_==_c8a_._f1577_._e6d_ || component._f1579_==_c8a_._f1577_._e6c_)
		{
			if(_f3ab_.Visible)
				paths[0]._f161d_=_f3ab_.cap;
			if(_f3b1_.Visible)
				paths[0]._f25a9_=_f3b1_.cap;
		}
		// For these kinds the picked colour goes to the path and the component colour becomes
		// Transparent. The fill is Transparent unless _f3b7_ is checked, in which case it comes
		// from _f6ad_ when that control is enabled.
		if(component._f1579_==_c8a_._f1577_._e6b_ || component._f1579_==_c8a_._f1577_._e6d_ || component._f1579_==_c8a_._f1577_._e6c_)
		{
			component._f1539_.color=Color.Transparent;
			paths[0].color=_f3a7_.color;
			if(_f3b7_.Checked)
			{
				if(_f6ad_.Enabled)
					paths[0].bg_color=_f6ad_.color;
				else if(_f3a7_.Enabled)
					paths[0].bg_color=component._f1539_.color;
			}
			else
				paths[0].bg_color=Color.Transparent;

			if(component._f1579_==_c8a_._f1577_._e6d_)
			{
				// For _e6d_ the extent is recomputed from the path's bounds. Rotation and scale
				// are reset for a moment, and the extent is set to 2*r1 by 2*_f1621_ with the path
				// at 0,0. _f15f1_ and _f1290_ are then called, the path is offset so the returned
				// bounds sit on the extent centre, and rotation and scale are restored.
				double old_angle=component._f1539_.rotation;
				double old_scaleX=component._f1539_._f17b_;
				double old_scaleY=component._f1539_._f17c_;
				_s17_ old_sz=component._f1539_.extent;
				component._f1539_.rotation=0;
				component._f1539_._f17b_=component._f1539_._f17c_=1;
				component._f1539_.extent=new _s17_(2*paths[0].r1,2*paths[0]._f1621_);
				double x1=paths[0].x1,y1=paths[0].y1;
				paths[0].x1=0;
				paths[0].y1=0;
				component._f1539_.Layers[0]._f15f1_();						
				_s18_ exta=component._f1539_._f1290_();
				double new_x1=(component._f1539_.origin.X+component._f1539_.extent.Width/2-exta.Left-exta.Width/2 );
				double new_y1=(component._f1539_.origin.Y+component._f1539_.extent.Height/2-exta.Top-exta.Height/2);
				paths[0].x1=new_x1;paths[0].y1=new_y1;
				component._f1539_.rotation=old_angle;
				component._f1539_._f17b_=old_scaleX;
				component._f1539_._f17c_=old_scaleY;
				// When the bounds differ from the extent, the size is set back to old_sz before
				// the first _f12c8_ call. _f15d2_ then shifts by the difference between the old
				// and new bounds corner.
				if(!_cd2_._f1b03_(component._f1539_.extent,new _s17_(exta.Width,exta.Height),1e-08))
				{
					if(!undo_history_added)
					{
						component._f1539_.extent=old_sz;
						circ._f12c8_();
						undo_history_added=true;
					}
					component._f1539_._f15d2_(x1+old_sz.Width/2-new_x1-exta.Width/2,y1+old_sz.Height/2-new_y1-exta.Height/2);
				}
				component._f1539_.extent=new _s17_(exta.Width,exta.Height);
				if(component._f17be_!=null)
					component._f17c9_()._f17d8_();
			}
		}
	}


	// The label lines have tabs replaced by spaces, and its font is also copied into _f36_._fa5f_.
	if(component._f1539_._f172f_!=null)
	{
	Font f=_f3c3_.Font;
	bool emptyCommentary=component._f1539_._f172f_._f12fc_==null || component._f1539_._f172f_._f12fc_.Length<1;
	component._f1539_._f172f_._f12fc_=string.Join("\n",_f60c_.Lines).Replace("\t"," ").Split('\n');
	component._f1539_._f172f_._f15f3_=null;
	component._f1539_._f172f_.color=_f60d_.Color;
	component._f1539_._f172f_._f6e4_=f.Style;
	component._f1539_._f172f_.font_name=f.Name;
	component._f1539_._f172f_.height=f.Size;

	_f36_._fa5f_._fa34_=component._f1539_._f172f_.height;
	_f36_._fa5f_._f9c6_=component._f1539_._f172f_.font_name;
	_f36_._fa5f_._f9c7_=component._f1539_._f172f_._f6e4_;

	component._f1539_._f172f_._f1600_=_f610_.Checked;





// With _f1600_ set, lines that start with the old designation and a dot are renamed, so "A.x"
// becomes "B.x" when A is renamed to B. Empty text gives one empty line.
if(component._f1539_._f172f_._f1600_)
{
	component._f1539_._f172f_._f15f6_=_f60c_.Lines;
	if(component._f1539_._f172f_._f15f6_.Length<1)
		component._f1539_._f172f_._f15f6_=new string[]{""};
	else
		for(int p=0;p<component._f1539_._f172f_._f15f6_.Length;p++)
			if(component._f1539_._f172f_._f15f6_[p].StartsWith(old_designation+"."))
				component._f1539_._f172f_._f15f6_[p]=component.designation+component._f1539_._f172f_._f15f6_[p].Substring(old_designation.Length);
}
else
	component._f1539_._f172f_._f15f6_=null;
	

	if(_f60b_.Checked) component._f1539_._f172f_._f15fc_=FTComponent._c8e_._f15b8_.Left;
	if(_f609_.Checked) component._f1539_._f172f_._f15fc_=FTComponent._c8e_._f15b8_.Center;
	if(_f60a_.Checked) component._f1539_._f172f_._f15fc_=FTComponent._c8e_._f15b8_.Right;
	if(_f605_.Checked) component._f1539_._f172f_._f15fd_=FTComponent._c8e_._f15b9_.Top;
	if(_f607_.Checked) component._f1539_._f172f_._f15fd_=FTComponent._c8e_._f15b9_.Center;
	if(_f606_.Checked) component._f1539_._f172f_._f15fd_=FTComponent._c8e_._f15b9_.Bottom;

	
	component._f1539_._f172f_._f37e_=_f3c4_.Checked;
	component._f1539_._f172f_._f15ef_=!_f6a7_.Checked;

	// _f15cb_ runs only for labels without _f1600_, and then only when _f15ef_ is set or the label
	// was empty before this edit.
	if(!component._f1539_._f172f_._f1600_)
		if(component._f1539_._f172f_._f15ef_ || emptyCommentary)
			component._f1539_._f15cb_();
	}

	if(undo_history_added)
		circ._f1250_(null,new SetStatusTextDelegate(_f36_._fb24_),component);

	bool commentsWithSymbols=_f36_._fa5f_._fa3b_;

	try
	{
		// If the component sits in a parent known to circ, the check box sets the parent's
		// visibility. Otherwise a checked box calls _f1782_, unless the label text is exactly the
		// old designation followed by _cd0_._f1ac8_. Errors here are swallowed.
		FTComponent contained_in=component._f150e_;
		if(contained_in!=null && circ._f1bc_(contained_in.ID)!=null)
		{
			FTComponent parent=circ._f1bc_(contained_in.ID);
			parent._f1539_.visible=_f613_.Checked;
		}
		else
			if(_f613_.Checked)
				if(component._f1539_._f172f_==null ||
					!_f60c_.Text.Equals( old_designation+_cd0_._f1ac8_))
					component._f1782_(circ,commentsWithSymbols,_f36_._fa5f_._fa27_);
	}
	catch
	{
	}







	// Rows of _f5fc_ whose property id is missing from _f150d_ are copied into _f5fe_. The check
	// box cell and an empty fourth cell are added only when _f5fc_ has more than two columns. The
	// row Tag is moved, not shared, because the source Tag is set to null.
	foreach(DataGridViewRow row1 in _f5fc_.Rows)
	{
		try
		{
			string id_prop=((FTComponent._c97_)row1.Tag).id;
			FTComponent._c97_ _p1=component._f150d_._f1821_(id_prop);
			if(_p1==null)
			{
				DataGridViewTextBoxCell item0=new DataGridViewTextBoxCell();
				item0.Value=row1.Cells[0].Value;
				item0.Tag=row1.Cells[0].Tag;

				DataGridViewTextBoxCell item1=new DataGridViewTextBoxCell();
				item1.Value=row1.Cells[1].Value;
				item1.Tag=row1.Cells[1].Tag;

				DataGridViewCheckBoxCell item2=new DataGridViewCheckBoxCell();
				if(row1.Cells.Count>2) 
				{
					item2.Value=row1.Cells[2].Value;
					item2.Tag=row1.Cells[2].Tag;
				}

				DataGridViewTextBoxCell item3=new DataGridViewTextBoxCell();
				item3.Value=(string)"";

				DataGridViewRow row=new DataGridViewRow();
				row.Cells.Add(item0);
				row.Cells.Add(item1);
				if(_f5fc_.ColumnCount>row.Cells.Count)
				{
					row.Cells.Add(item2);
					row.Cells.Add(item3);
				}
				row.Tag=row1.Tag;
				row1.Tag=null;

				_f5fe_.Rows.Add(row);
			}

		}
		catch
		{
		}
	}

	circ._f1444_(component,_f5fe_,-1,_f36_._fa5f_._fa2b_);
	circ._f1446_(component,_f5fc_,-1,_f36_._fa5f_._fa2b_);
	// Part number and description are stored as properties under _cd0_._f1ab3_ and _f1ab8_. An
	// existing property is rewritten with a name from _f14bd_ for the project's notation;
	// otherwise component._f1521_ is called with the value from _f1525_.
	if(!string.IsNullOrEmpty(component._f150d_.part_nr))
		if(component._f150d_._f1821_(_cd0_._f1ab3_)!=null)
		{
			string notation=circ._f125b_(_f36_.Project);
			component._f150d_._f1521_(_cd0_._f1ab3_,GalriVia._c81_._f14bd_(_cd0_._f1ab3_,notation),component._f150d_.part_nr,"");
		}
		else
			component._f1521_(_cd0_._f1ab3_,component._f150d_.part_nr,component._f1525_(_cd0_._f1ab3_));
	if(!string.IsNullOrEmpty(component._f150d_.description))
		if(component._f150d_._f1821_(_cd0_._f1ab8_)!=null)
		{
			string notation=circ._f125b_(_f36_.Project);
			component._f150d_._f1521_(_cd0_._f1ab8_,GalriVia._c81_._f14bd_(_cd0_._f1ab8_,notation),component._f150d_.description,"");
		}
		else
			component._f1521_(_cd0_._f1ab8_,component._f150d_.description,component._f1525_(_cd0_._f1ab8_));



	// The layer is the list index plus one. Children on the component's old layer follow it;
	// children on other layers keep theirs.
	int layer=_f93_.SelectedIndex+1;
	int old_layer=component._f1539_.layer;
	component._f1539_.layer=layer;
	GalriVia._c5f_._c60_<FTComponent>children=component._f183e_();
	if(children!=null && children.Count>0)
		foreach(FTComponent child in children)
			if(child._f1539_.layer==old_layer)
				child._f1539_.layer=layer;


component._f17b5_=null;
ArrayList _pre_defined_connections=new ArrayList();
// Up to five predefined connections are built from pairs of a text box and a list. A pair counts
// only if its text is non-empty and an entry past the first is selected. With none, _f17b5_ stays
// null.
if(_f619_.Text.Length>0 && _f62d_.SelectedIndex>0)
{
FTComponent._c95_ _conn_item= (FTComponent._c95_) _f62d_.SelectedItem;
_pre_defined_connections.Add(new FTComponent._c95_(
				FTComponent._c95_._f17b1_._e8a_,
				_f619_.Text,
				_conn_item._f17b4_));
}
if(_f628_.Text.Length>0 && _f62c_.SelectedIndex>0)
{
FTComponent._c95_ _conn_item= (FTComponent._c95_) _f62c_.SelectedItem;
_pre_defined_connections.Add(new FTComponent._c95_(
				FTComponent._c95_._f17b1_._e8b_,
				_f628_.Text,
				_conn_item._f17b4_));
}
if(_f626_.Text.Length>0 && _f62b_.SelectedIndex>0)
{
FTComponent._c95_ _conn_item= (FTComponent._c95_) _f62b_.SelectedItem;
_pre_defined_connections.Add(new FTComponent._c95_(
				FTComponent._c95_._f17b1_._e8c_,
				_f626_.Text,
				_conn_item._f17b4_));
}
if(_f624_.Text.Length>0 && _f62a_.SelectedIndex>0)
{
FTComponent._c95_ _conn_item= (FTComponent._c95_) _f62a_.SelectedItem;
_pre_defined_connections.Add(new FTComponent._c95_(
				FTComponent._c95_._f17b1_._e8d_,
				_f624_.Text,
				_conn_item._f17b4_));
}
if(_f622_.Text.Length>0 && _f629_.SelectedIndex>0)
{
FTComponent._c95_ _conn_item= (FTComponent._c95_) _f629_.SelectedItem;
_pre_defined_connections.Add(new FTComponent._c95_(
				FTComponent._c95_._f17b1_._e8e_,
				_f622_.Text,
				_conn_item._f17b4_));
}
if(_pre_defined_connections.Count>0)
component._f17b5_=_pre_defined_connections;

	string circuitDesignation= circ.description;
	// References to the old designation are renamed across all components, both plain and prefixed
	// with the circuit description and a dot. When the project's _f1bf4_ holds circ, they are also
	// renamed there under its notation.
	if(old_designation!=component.designation)
	{
		GalriVia._c5f_._f1287_(circ._f336_,old_designation,component.designation);
		GalriVia._c5f_._f1287_(
				circ._f336_,
				circuitDesignation+"."+old_designation,
				circuitDesignation+"."+component.designation);
		if(_f36_.Project!=null)
			if(_f36_.Project._f1bf4_!=null)
				if(_f36_.Project._f1bf4_._f1202_(circ))
				{
					string old_notation=_f36_.Project._f1bf4_._f1be1_(circ);
					if(old_notation!=null)
						_f36_.Project._f1bf4_._f1287_(
							old_notation+"."+old_designation,
							old_notation+"."+component.designation);
				}
	}
	if(_f36_.Project!=null)
		if(_f36_.Project._f1bf4_!=null)
			if(_f36_.Project._f1bf4_._f1202_(circ))
				_f36_.Project._f1bf4_._f127f_();
	circ._f12e9_("~ActionEditComponentProperties",true);
	circ._f12cd_();

	circ._f127e_();

	circ._f11ef_();

	// The comment box is emptied after its text is stored. The fields are reloaded only when no
	// question is pending.
	_f60c_.Lines=new string[0];

	if(!_f45_)
	{
		_f5fe_.Rows.Clear();
		_f5c_();
	}
	_f510_(component);
}
/// <summary>
/// Translates the captions of the dialog, its lists, grids and tool bar (from the constructor and
/// on Activated).
/// </summary>
void TranslateCaptions()
{
	GalriVia._c81_._fdd0_(this);
	GalriVia._c81_._fdd0_(_f4e7_.Items);
	GalriVia._c81_._f14bb_(_f5f8_.Columns);
	GalriVia._c81_._f14bb_(_f5fc_.Columns);
	GalriVia._c81_._f14bb_(_f5fe_.Columns);
	GalriVia._c81_._f14bb_(_f697_.Columns);
	GalriVia._c81_._f14bb_(_f6b7_.Columns);
	GalriVia._c81_._fdd0_(_f677_.Items);
	GalriVia._c81_._fdd0_(_f678_.Items);
	GalriVia._c81_._fdd0_(toolStrip3.Items);
	// Each symbol-level entry is replaced only if it exists, so a shorter list keeps its length.
	if(_f6c4_.Items.Count>0)
		_f6c4_.Items[0]=(object)GalriVia._c81_._f14bb_("~PrimarySymbol");
	if(_f6c4_.Items.Count>1)
		_f6c4_.Items[1]=(object)GalriVia._c81_._f14bb_("~SecondarySymbol");
	if(_f6c4_.Items.Count>2)
		_f6c4_.Items[2]=(object)GalriVia._c81_._f14bb_("~SubSymbol");
}
/// <summary>
/// Re-translates the captions while keeping the comment text the user has typed. The fields are
/// reloaded only when no question is pending, then circ, the component and the owner _f36_ are
/// refreshed. lock(this) serialises this with other code that locks the form, and exceptions are
/// swallowed.
/// </summary>
private void _f71_(object sender, System.EventArgs e)
{
	SuspendLayout();
	try
	{
		lock(this)
		{
			FTComponent component=circ._f1bc_(_f46_);
			if(component==null)
			{
				Close(); return;
			}

			string txtComments=_f60c_.Text;
			TranslateCaptions();
			
			_f60c_.Text=txtComments;

			if(!_f45_)
				_f5c_();
			else if(!_f2e_)
				_f45_=false; // the activation that follows a question _f7b_ was refused at
			circ._f1cd_();
			if(component._f1539_.visible)
				component._f153d_();
			_f5b8_();
			_f36_._ffe_(circ,true);
		}
	}
	catch
	{			
	}
	ResumeLayout();
}

/// <summary>
/// On close, removes the form from _f36_._f9bd_ and calls circ._f127b_.
/// </summary>
private void _f4b_(object sender, System.Windows.Forms.FormClosedEventArgs e)
{
	_f36_._f9bd_.Remove(this);
	circ._f127b_();
}
	}
}
