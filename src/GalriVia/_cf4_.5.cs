/*
 * Reads the parts of an XML document from the shared XmlReader field input, turning each part
 * element into a settings object, and opens files to pull out a stored preview bitmap or a format
 * version number. Each part reader treats the node input is on as the part element, reads its
 * attributes or children, hands elements it does not recognise to _f1f2c_, and stops at the first
 * end tag it meets, leaving input there for the caller. Lists and dictionaries are gathered in
 * locals and stored on the result only when non-empty, so otherwise the object keeps the values
 * its constructor set. _f1f11_ and _f1f12_ open a reader through _f1e65_ and close it and set it
 * to null before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace GalriVia
{
  ///<summary>
  ///reader for xml files containing a, b, c, d and e parts
  ///<summary>
	public partial class _cf4_
	{
		///<summary>
		///read b part
		///<summary>
		private _c5f_._c6e_ _f1f07_()
		{
			// File names from _f1d99_ entries, collected across every _f1d97_ element of this part
			// and copied onto c after the loop only if at least one was found.
			List<string> extensions = new List<string>();
			// Attribute names whose entries are visible; visibility defaults to true, so an entry
			// without that attribute lands here.
			List<string> visible_attributes = new List<string>();
			// Column widths keyed by attribute name; only widths above 0 are kept.
			Dictionary<string, int> widths = new Dictionary<string, int>();
            // Stays null unless a _f1e19_ element is met; a later such element overwrites an
            // earlier one.
            string[] page_header_lines = null;

			_c5f_._c6e_ c = new _c5f_._c6e_();
			if (input.HasAttributes)
			{
                // These attributes belong to the part element itself. The flags set on 28 and 30
                // are true only when the attribute is present and equals the given constant,
                // because a missing attribute gives null, which never matches.
                c._f1217_ = _f1e98_(_f1e0f_, c._f1217_);
                c._f1218_ = _f1e88_(_f1e10_, default(string)) == _f1e11_;
                c._f1215_ = _f1e88_(_f1e15_, c._f1215_);
                c._f1216_ = _f1e88_(_f1e16_, default(string)) == _f1e17_;
            }

            if (!input.IsEmptyElement)
				while (input.Read())
					if (input.NodeType == XmlNodeType.Element)
						if (input.Name == _f1d97_)
						{
							// Only a mode value equal to _f1dd7_ changes the mode here. Any other
							// value leaves c._f11fd_ as it was, which may still be _e4e_ from an
							// earlier element of this kind.
							if (input.HasAttributes)
							{
								string mode_attribute = _f1e88_(_f1dd6_, "");
								if(mode_attribute == _f1dd7_)
                                    c._f11fd_ = _c5f_._c6e_._f11fc_._e4e_;
							}

							// Once the mode attribute selects _e4e_, any child file entries are
							// not read, and the element's content is passed over unread.
							if (!input.IsEmptyElement && c._f11fd_ == _c5f_._c6e_._f11fc_._e4e_)
								_f1f2c_();
							else if (!input.IsEmptyElement && c._f11fd_ != _c5f_._c6e_._f11fc_._e4e_)
							{
								// A non-empty element not in _e4e_ mode always switches to _e4f_,
								// whatever the mode was. An empty element keeps the earlier mode
								// and adds no names.
								c._f11fd_ = _c5f_._c6e_._f11fc_._e4f_;
                                while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
                                        if (input.Name == _f1d99_)
                                        {
											if (input.HasAttributes)
											{
                                                // Entries with a missing or empty file name are
                                                // dropped.
                                                string filename = _f1e88_(_f1d4d_, default(string));
                                                if (filename != null && filename.Length > 0)
                                                    extensions.Add(filename);
											}
                                        }
                                        else
											_f1f2c_();
									else if (input.NodeType == XmlNodeType.EndElement)
										break;
							}

						}
						else if (input.Name == _f1d71_)
						{
							if (input.HasAttributes)
							{
								// Unlike the block above, any value other than _f1dd8_, including
								// a missing mode attribute, selects _e50_. The mode stays at its
								// default only when the element has no attributes at all.
								string mode_attribute = _f1e88_(_f1dd6_, "");
								if (mode_attribute == _f1dd8_)
                                    c._f1213_ = _c5f_._c6e_._f1212_.ListSelectedAttribs;
								else
                                    c._f1213_ = _c5f_._c6e_._f1212_._e50_;
							}

							if (!input.IsEmptyElement)
                                while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
                                        if (input.Name == _f1d70_)
                                        {
											if (input.HasAttributes)
											{
                                                // Example: an entry with name Qty, width 40 and
                                                // visible false puts Qty into widths only. An entry
                                                // with just a name is listed as visible and gets no
                                                // width.
                                                string attribute_name = _f1e88_(_f1d7c_, default(string));
                                                int width = _f1e93_(_f1d05_, 0);
                                                bool visible = _f1e98_(_f1db2_, true);
                                                if (attribute_name != null && attribute_name.Length > 0)
                                                {
                                                    if (visible)
                                                        visible_attributes.Add(attribute_name);
                                                    // Dictionary.Add throws ArgumentException if a later
                                                    // entry repeats a name that already has a positive
                                                    // width.
                                                    if (width > 0)
                                                        widths.Add(attribute_name, width);
                                                }
											}
                                        }
                                        else
											_f1f2c_();
									else if (input.NodeType == XmlNodeType.EndElement)
										break;

						}
						else if (input.Name == _f1e19_)
                            page_header_lines = _f1e89_(_f1d19_, null); 
						else if (input.Name == _f1da2_)
						{
							if (input.HasAttributes)
							{
                                // Each call passes the current value as its default, so an
                                // attribute left out keeps that setting unchanged.
                                c.font_name = _f1e88_(_f1d1b_, c.font_name);
                                c._f6e3_ = _f1e82_(_f1d06_, c._f6e3_);
                                c._f6e4_ = _f1e9c_(_f1d01_, c._f6e4_);
                                c._f6e5_ = _f1e99_(_f1cff_, c._f6e5_);
                                c._fece_ = _f1e99_(_f1d00_, c._fece_);
                                c._f1085_ = _f1e99_(_f1d09_, c._f1085_);
                                c._fecc_ = _f1e82_(_f1e1a_, c._fecc_);
                                c._fecd_ = _f1e82_(_f1e1b_, c._fecd_);
                                c._fed0_ = _f1e98_(_f1e1c_, c._fed0_);
                                c._fed2_ = _f1e93_(_f1d77_, c._fed2_);
                                // The anchor value is tested for two substrings, so both flags can
                                // be set at once. A missing attribute gives "" and sets neither.
                                // The flags are only ever set to true here and never cleared.
                                string anchor = _f1e88_(_f1cda_, "");
                                if (anchor.Contains(_f1cde_))
                                    c._f6e7_ = true;
                                if (anchor.Contains(_f1ce1_))
                                    c._f6e8_ = true;
							}
						}
                        else
							_f1f2c_();
					else if (input.NodeType == XmlNodeType.EndElement)
						break;

            // Collections are assigned only when non-empty, so c keeps its constructor defaults
            // otherwise.
            if (extensions.Count > 0)
                c._f11fe_ = extensions;
            if (visible_attributes.Count > 0)
                c._f1214_ = visible_attributes;
            if (widths.Count > 0)
                c.parts_list_column_width = widths;
            if (page_header_lines != null)
                c._fed1_ = page_header_lines;
            return c;
		}

		///<summary>
		///read c part
		///<summary>
		private _c5f_._c66_ _f1f0c_(bool read_links)
		{
			// Unlike the b part, no attributes are read from the part element itself, only from
			// its children.
			_c5f_._c66_ c = new _c5f_._c66_();
			if (!input.IsEmptyElement)
				while (input.Read())
					if (input.NodeType == XmlNodeType.Element)
						if (input.Name == _f1dca_)
						{
							if (input.HasAttributes)
							{
								c._f386_ = _f1e88_(_f1d72_, c._f386_);
                                // The link value is read only when read_links is true; otherwise
                                // c._f11f8_ keeps its default.
                                if(read_links)
                                    c._f11f8_ = _f1e95_(_f1d41_, c._f11f8_);
							}
						}
						else if (input.Name == _f1da2_)
						{
							if (input.HasAttributes)
							{
                                // Same attribute set and same keep-current-value default rule as
                                // the matching block in _f1f07_.
                                c.font_name = _f1e88_(_f1d1b_, c.font_name);
                                c._f6e3_ = _f1e82_(_f1d06_, c._f6e3_);
                                c._f6e4_ = _f1e9c_(_f1d01_, c._f6e4_);
                                c._f6e5_ = _f1e99_(_f1cff_, c._f6e5_);
                                c._fece_ = _f1e99_(_f1d00_, c._fece_);
                                c._f1085_ = _f1e99_(_f1d09_, c._f1085_);
                                c._fecc_ = _f1e82_(_f1e1a_, c._fecc_);
                                c._fecd_ = _f1e82_(_f1e1b_, c._fecd_);
                                c._fed0_ = _f1e98_(_f1e1c_, c._fed0_);
                                c._fed2_ = _f1e93_(_f1d77_, c._fed2_);
                                string anchor = _f1e88_(_f1cda_, "");
                                if (anchor.Contains(_f1cde_))
                                    c._f6e7_ = true;
                                if (anchor.Contains(_f1ce1_))
                                    c._f6e8_ = true;
							}
						}
                        else
							_f1f2c_();
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
			return c;
		}

		///<summary>
		///read d part
		///<summary>
		private _c5f_._c67_ _f1f0d_(bool read_links)
		{
			// Same shape as _f1f0c_, but the name and link values of the _f1d5a_ child go to
			// _f11fa_ and _f11fb_.
			_c5f_._c67_ c = new _c5f_._c67_();
			if (!input.IsEmptyElement)
				while (input.Read())
					if (input.NodeType == XmlNodeType.Element)
						if (input.Name == _f1d5a_)
						{
							if (input.HasAttributes)
							{
								c._f11fa_ = _f1e88_(_f1d72_, c._f11fa_);
                                // The link value is taken only when the caller passes read_links
                                // as true.
                                if (read_links)
                                    c._f11fb_ = _f1e95_(_f1d41_, c._f11fb_);
							}
						}
						else if (input.Name == _f1da2_)
						{
							if (input.HasAttributes)
							{
                                c.font_name = _f1e88_(_f1d1b_, c.font_name);
                                c._f6e3_ = _f1e82_(_f1d06_, c._f6e3_);
                                c._f6e4_ = _f1e9c_(_f1d01_, c._f6e4_);
                                c._f6e5_ = _f1e99_(_f1cff_, c._f6e5_);
                                c._fece_ = _f1e99_(_f1d00_, c._fece_);
                                c._f1085_ = _f1e99_(_f1d09_, c._f1085_);
                                c._fecc_ = _f1e82_(_f1e1a_, c._fecc_);
                                c._fecd_ = _f1e82_(_f1e1b_, c._fecd_);
                                c._fed0_ = _f1e98_(_f1e1c_, c._fed0_);
                                c._fed2_ = _f1e93_(_f1d77_, c._fed2_);
                                string anchor = _f1e88_(_f1cda_, "");
                                if (anchor.Contains(_f1cde_))
                                    c._f6e7_ = true;
                                if (anchor.Contains(_f1ce1_))
                                    c._f6e8_ = true;
							}
						}
                        else
							_f1f2c_();
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
			return c;
		}

		///<summary>
		///read a part
		///<summary>
		private _c5f_._c6c_ _f1f0e_(bool read_links)
		{
			// The file-list handling matches _f1f07_, but the mode and names are stored on the
			// nested a._f120e_, whose mode enum comes from _c68_.
			_c5f_._c6c_ a = new _c5f_._c6c_();
			List<string> extensions = new List<string>();
			if (!input.IsEmptyElement)
				while (input.Read())
					if (input.NodeType == XmlNodeType.Element)
						if (input.Name == _f1d97_)
						{
							if (input.HasAttributes)
							{
								string mode_attribute = _f1e88_(_f1dd6_, "");
								if(mode_attribute == _f1dd7_)
                                    a._f120e_._f11fd_ = _c5f_._c68_._f11fc_._e4e_;
							}

							if (!input.IsEmptyElement && a._f120e_._f11fd_ == _c5f_._c68_._f11fc_._e4e_)
								_f1f2c_();
							else if (!input.IsEmptyElement && a._f120e_._f11fd_ != _c5f_._c68_._f11fc_._e4e_)
							{
								// A non-empty element not already in _e4e_ mode switches the
								// nested mode to _e4f_. Names from several such elements
								// accumulate.
								a._f120e_._f11fd_ = _c5f_._c68_._f11fc_._e4f_;
                                while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
                                        if (input.Name == _f1d99_)
                                        {
											if (input.HasAttributes)
											{
                                                string filename = _f1e88_(_f1d4d_, default(string));
                                                if (filename != null && filename.Length > 0)
                                                    extensions.Add(filename);
											}
                                        }
                                        else
											_f1f2c_();
									else if (input.NodeType == XmlNodeType.EndElement)
										break;
							}

						}
						else if (input.Name == _f1da2_)
						{
							if (input.HasAttributes)
							{
                                a.font_name = _f1e88_(_f1d1b_, a.font_name);
                                a._f6e3_ = _f1e82_(_f1d06_, a._f6e3_);
                                a._f6e4_ = _f1e9c_(_f1d01_, a._f6e4_);
                                a._f6e5_ = _f1e99_(_f1cff_, a._f6e5_);
                                a._fece_ = _f1e99_(_f1d00_, a._fece_);
                                a._f1085_ = _f1e99_(_f1d09_, a._f1085_);
                                a._fecc_ = _f1e82_(_f1e1a_, a._fecc_);
                                a._fecd_ = _f1e82_(_f1e1b_, a._fecd_);
                                a._fed0_ = _f1e98_(_f1e1c_, a._fed0_);
                                a._fed2_ = _f1e93_(_f1d77_, a._fed2_);
                                string anchor = _f1e88_(_f1cda_, "");
                                if (anchor.Contains(_f1cde_))
                                    a._f6e7_ = true;
                                if (anchor.Contains(_f1ce1_))
                                    a._f6e8_ = true;
							}
						}
                        else
							_f1f2c_();
					else if (input.NodeType == XmlNodeType.EndElement)
						break;

            // The list is stored only if non-empty, so a._f120e_._f11fe_ otherwise keeps its
            // default.
            if (extensions.Count > 0)
                a._f120e_._f11fe_ = extensions;
            return a;
		}

		///<summary>
		///read e part
		///<summary>
		private _c5f_._c6d_ _f1f10_(bool read_links)
		{
			// An element named _f1dca_ is matched but nothing is read from it.
			_c5f_._c6d_ e = new _c5f_._c6d_();
			if (!input.IsEmptyElement)
				while (input.Read())
					if (input.NodeType == XmlNodeType.Element)
						if (input.Name == _f1dca_)
						{
						}
						else if (input.Name == _f1da2_)
						{
							if (input.HasAttributes)
							{
                                e.font_name = _f1e88_(_f1d1b_, e.font_name);
                                e._f6e3_ = _f1e82_(_f1d06_, e._f6e3_);
                                e._f6e4_ = _f1e9c_(_f1d01_, e._f6e4_);
                                e._f6e5_ = _f1e99_(_f1cff_, e._f6e5_);
                                // This reduced set stores _f1d00_ in _f6e6_ instead of _fece_ as
                                // the other parts do. It reads none of _f1d09_, _f1e1a_, _f1e1b_,
                                // _f1e1c_ or _f1d77_.
                                e._f6e6_ = _f1e99_(_f1d00_, e._f6e6_);
                                string anchor = _f1e88_(_f1cda_, "");
                                if (anchor.Contains(_f1cde_))
                                    e._f6e7_ = true;
                                if (anchor.Contains(_f1ce1_))
                                    e._f6e8_ = true;
							}
						}
                        else
							_f1f2c_();
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
			return e;
		}

		///<summary>
		///read evvivan file and return preview image if exists
		///<summary>
		public System.Drawing.Bitmap _f1f11_(string filename)
		{
            // Returns null for a null path or a path that does not exist.
            if (filename == null || !System.IO.File.Exists(filename))
                return null;

            // When _f1e52_ reports true, the file is not read. The bitmap resource
            // passwordlock.bmp, looked up through this type's assembly and namespace, is returned
            // instead, or null if loading it throws.
            if (_f1e52_(filename))
            {
                try
                {
                    return new System.Drawing.Bitmap(GetType(), "passwordlock.bmp");
                }
                catch
                {
                }
                return null;
            }

            // Once _f1e65_ has returned true, the scan below reads through input.
            if (_f1e65_(filename))
			{
                try
                {
                    while (input.Read())
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            // Only a _f1d4a_ element whose _f1d27_ attribute equals _f1d34_ is
                            // searched for an image; any other value ends the scan with null.
                            // Elements named _f1d44_ or _f1d45_ are not passed to _f1f2c_, so the
                            // loop steps into their children.
                            if (input.Name == _f1d4a_)
							{
                                if (_f1e88_(_f1d27_, "") != _f1d34_)
                                    break;
                                else
                                {
                                    if (!input.IsEmptyElement)
                                        while (input.Read())
                                            if (input.NodeType == XmlNodeType.Element)
                                            {
                                                if (input.Name == _f1df4_)
                                                {
                                                    if (!input.HasAttributes)
                                                        continue;
                                                    // An image entry needs positive width and height and
                                                    // non-empty data from _f1e9e_; otherwise it is
                                                    // passed over and the search goes on. The colour
                                                    // depth defaults to 16.
                                                    int width = _f1e93_(_f1d05_, 0);
                                                    int height = _f1e93_(_f1d06_, 0);
                                                    int color_depth = _f1e93_(_f1d08_, 16);
                                                    if (width <= 0 || height <= 0)
                                                        continue;
                                                    byte[] rawdata = _f1e9e_();
                                                    if (rawdata == null || rawdata.Length <= 0)
                                                        continue;

                                                    // The reader is closed and cleared before the bitmap
                                                    // is returned, so any later read must open input
                                                    // again.
                                                    System.Drawing.Bitmap bitmap = _cb8_._f1116_(rawdata, width, height, _c81_._f14b9_(color_depth));
                                                    input.Close();
                                                    input = null;
                                                    return bitmap;
                                                }
                                                else
                                                    _f1f2c_();
                                            }
                                            else if (input.NodeType == XmlNodeType.EndElement)
                                                break;
                                }
							}
                            else if (input.Name != _f1d44_ && input.Name != _f1d45_)
                                _f1f2c_();
						}
                        else if (input.NodeType == XmlNodeType.EndElement)
                            break;
                }
                catch
                {
                }

                // Reached when the scan ends without an image or after an exception, which is
                // swallowed. The reader is closed in both cases.
                input.Close();
                input = null;
                return null;
            }
            return null;
		}

		///<summary>
		///find out if file is a ft4 file
        ///return -1 if file is not valid ft4 file, otherwise return ft4 file version number.
		///<summary>
		static public int _f1f12_(string filename)
		{
            // A separate instance supplies the reader. It is created with a null argument before
            // the empty-name check, so it is built even when the method returns -1 at once.
            _cf4_ p = new _cf4_(null);

            if (string.IsNullOrEmpty(filename))
                return -1;

            // The result stays -1 if _f1e65_ fails, no element name starts with _f1d44_, or
            // reading throws.
            int version = -1;

			if (p._f1e65_(filename))
			{
                try
                {
                    while (p.input.Read())
                        if (p.input.NodeType == XmlNodeType.Element)
                        {
                            // The first element, at any depth, whose name begins with _f1d44_
                            // decides the result.
                            if (p.input.Name.StartsWith(_f1d44_))
                            {
                                // A name equal to the prefix with no suffix counts as version 1.
                                if (p.input.Name == _f1d44_)
                                {
                                    version = 1;
                                    break;
                                }

                                // The rest of the name after the prefix must parse as an int. For
                                // example, a suffix 4 gives version 4. int.TryParse also accepts a
                                // leading sign, so a suffix -2 gives -2.
                                if (int.TryParse(p.input.Name.Substring(_f1d44_.Length), out version))
                                {
                                    break;
                                }
                                else
                                {
                                    // TryParse sets version to 0 on failure, so -1 is set again
                                    // here to report an invalid file.
                                    version = -1;
                                    break;
                                }
                            }
                        }
                }
                catch
                {
                    version = -1;
                }
                // The reader of the separate instance is closed and cleared whether or not a
                // version was found.
                p.input.Close();
                p.input = null;
            }
            return version;
		}

		/// <summary>
		/// Delegates with no BackgroundWorker. The cast on the null argument makes the call bind to
		/// the three-argument overload whose third parameter is a BackgroundWorker.
		/// </summary>
		public _c5f_ _f1f13_(string filename, string password)
		{
			return _f1f13_(filename, password, (System.ComponentModel.BackgroundWorker)null);
		}
	}
}
