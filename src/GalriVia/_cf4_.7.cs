/*
 * Reads circuit-library XML through the shared `input` reader and writes connector and label XML
 * through the shared `output` writer. _f1f33_ opens a file and finds the root section. It hands
 * that section to _f1f2d_, which recurses into nested sections and builds a tree of _ce6_ nodes
 * holding settings, attributes and circuits. _f1f36_ builds the same kind of tree from a folder on
 * disk, and the clipboard readers reuse the parsing path for pasted content. Each reading helper
 * expects `input` to be on a start element and leaves it on that element's end tag, and unknown
 * elements are passed over with _f1f2c_. The public readers close `input` and set it to null when
 * they finish, so the next call opens a fresh reader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;

namespace GalriVia
{
  public partial class _cf4_
  {
    /// <summary>
    /// Builds a DesignationFormat from the attributes of the current element. Each read passes the
    /// field's value from the new instance as its fallback, so that value stays in the field for an
    /// absent attribute.
    /// </summary>
    private DesignationFormat _f1f2a_()
    {
      DesignationFormat df = new DesignationFormat();
      df.inherit = _f1e98_(_f1da9_, df.inherit);
      df.fluidic = _f1e88_(_f1ce4_, df.fluidic);
      df.electric = _f1e88_(_f1ce5_, df.electric);
      df._f150b_ = _f1e88_(_f1ceb_, df._f150b_);

      df._fa38_ = _f1e98_(_f1daa_, df._fa38_);
      df._fa39_ = _f1e98_(_f1dab_, df._fa39_);
      df._faa7_ = _f1e98_(_f1dac_, df._faa7_);
      df._faa8_ = _f1e98_(_f1dad_, df._faa8_);

      return df;
    }

    /// <summary>
    /// Reads the child elements of a line element until the first end-tag node and fills the line's
    /// part, designation, description and attribute data from the children's attributes. Any child
    /// carrying a display reference is also recorded in display_refs together with circuit_file.
    /// </summary>
    private void _f1eb4_(_c86_ line, string circuit_file, List<_cf4_._s3c_> display_refs)
    {
      while (input.Read())
      {
        if (input.NodeType == XmlNodeType.Element)
        {
          if (input.Name == _f1d82_)
          {
            line._f150d_.part_nr = _f1e88_(_f1d72_, "");
          }
          else if (input.Name == _f1d84_)
          {
            line.designation = _f1e88_(_f1d72_, "");
            string display_ref = _f1e88_(_f1d66_, "");
            // A designation element with a non-empty display reference is queued with a null
            // attribute, so the reference points at the designation itself.
            if (display_ref != null && display_ref.Length > 0)
            {
              _cf4_._s3c_ dr = new _cf4_._s3c_(line, circuit_file, null, display_ref);
              display_refs.Add(dr);
            }
          }
          else if (input.Name == _f1d96_)
          {
            line._f150d_.description = _f1e88_(_f1d72_, "");
          }
          else if (input.Name == _f1d5b_)
          {
            // Unlike the neighbouring reads, this one falls back to null rather than an empty
            // string.
            line._f150d_._fb1c_ = _f1e88_(_f1d72_, null);
          }
          else if (input.Name == _f1e3a_)
          {
            // These three elements only apply when the line already has a _f151b_ object;
            // otherwise their values are dropped.
            if (line._f151b_ != null)
              line._f151b_._f1513_ = _f1e88_(_f1d67_, "");
          }
          else if (input.Name == _f1e3b_)
          {
            if (line._f151b_ != null)
              line._f151b_._f1519_ = _f1e88_(_f1d67_, "");
          }
          else if (input.Name == _f1e3e_)
          {
            if (line._f151b_ != null)
              line._f151b_._f104c_ = _f1e98_(_f1d72_, false);
          }
          else if (input.Name == _f1d70_ && input.HasAttributes)
          {
            string attr_id = _f1e88_(_f1d62_, "");
            string attr_name = _f1e88_(_f1d7c_, "");
            string value = _f1e88_(_f1d72_, "");
            string comment = _f1e88_(_f1da7_, "");
            // An attribute element needs a non-empty name to be kept; an empty value string is
            // still accepted.
            if (attr_name != null && attr_name.Length > 0 && value != null)
            {
              FTComponent._c97_ new_attr = null;
              // With an id, the attribute is created through the part object's _f1521_. Without
              // one, it goes into the line's own list, which is created on first use.
              if (!string.IsNullOrEmpty(attr_id))
              {
                new_attr = line._f150d_._f1521_(attr_id, attr_name, value, comment);
              }
              else
              {
                if (line._f1838_ == null) line._f1838_ = new List<FTComponent._c97_>();

                // test whether this is designation, part_nr, ... which have been entered as attribute, not as element
                string user_ident = _f1e88_(_f1d64_, "");
                // For example, a user identifier of "~x" replaces the stored name with "~x",
                // whatever the name attribute said.
                if (user_ident.StartsWith("~"))
                {
                  attr_name = user_ident;
                }

                new_attr = new FTComponent._c97_(attr_name, value, comment);
                new_attr._f17b9_ = _f1e98_(_f1da8_, false);

                line._f1838_.Add(new_attr);
              }
              // The display reference is tied to whichever attribute object the branch above
              // produced.
              if (line != null && display_refs != null)
              {
                string display_ref = _f1e88_(_f1d66_, "");
                if (display_ref != null && display_ref.Length > 0)
                {
                  _cf4_._s3c_ dr = new _cf4_._s3c_(line, circuit_file, new_attr, display_ref);
                  display_refs.Add(dr);
                }
              }
            }
          }
          else
            _f1f2c_();
        }
        else if (input.NodeType == XmlNodeType.EndElement)
          break;
      }
    }

    /// <summary>
    /// Reads attribute children of the current element into a new list and stops at the first
    /// end-tag node; with no usable children, the list comes back empty. An attribute carrying an
    /// id still gets its "~" name handling and is still added, but an error message is logged for
    /// it first.
    /// </summary>
    private List<FTComponent._c97_> _f1eb4_()
    {
      List<FTComponent._c97_> attribs = new List<FTComponent._c97_>();
      while (input.Read())
      {
        if (input.NodeType == XmlNodeType.Element)
        {
          if (input.Name == _f1d70_ && input.HasAttributes)
          {
            string attr_id = _f1e88_(_f1d62_, "");
            string attr_name = _f1e88_(_f1d7c_, "");
            string value = _f1e88_(_f1d72_, "");
            string comment = _f1e88_(_f1da7_, "");
            if (attr_name != null && attr_name.Length > 0 && value != null)
            {
              FTComponent._c97_ new_attr = null;
              if (!string.IsNullOrEmpty(attr_id))
              {
                string user_ident = _f1e88_(_f1d64_, "");
                if (user_ident.StartsWith("~"))
                {
                  attr_name = user_ident;
                }
                new_attr = new FTComponent._c97_(attr_id, attr_name, value, comment);

                _cd5_.Error("circuit attribs should not have _f150d_ attribs");
              }
              else
                new_attr = new FTComponent._c97_(attr_name, value, comment);

              attribs.Add(new_attr);
            }
          }
          else
            _f1f2c_();
        }
        else if (input.NodeType == XmlNodeType.EndElement)
          break;
      }
      return attribs;
    }

    /// <summary>
    /// Refines a component's kind from its drawing, unless the kind is _e6a_. A single layer whose
    /// _f16ef_ is below 1, with _f1840_ equal to 2, becomes LineEnd. A _c117_ component with one
    /// layer whose _f16ef_ is 1 takes its kind from the shape of that layer's first element.
    /// </summary>
    private static void _f1f2b_(FTComponent new_component)
    {
      if (new_component._f1579_ != _c8a_._f1577_._e6a_)
      {
        if (new_component._f1539_.Layers != null && new_component._f1539_.Layers.Length == 1 && new_component._f1539_.Layers[0]._f16ef_ < 1 && new_component._f1840_ == 2)
        {
          // off-page connector target: we know that type from number on the name layer
          new_component._f1579_ = _c8a_._f1577_.LineEnd;
        }
        else if (new_component._f1579_ == _c8a_._f1577_._c117_ && new_component._f1539_.Layers != null && new_component._f1539_.Layers.Length == 1 && new_component._f1539_.Layers[0]._f16ef_ == 1)
        {
          // Circle, Arc, Ellipse and _e89_ all map to _e6d_. Each remaining shape maps to a kind
          // of its own, and any other shape leaves the kind as _c117_.
          FTComponent._c8e_._c90_._s20_[] elts = new_component._f1539_.Layers[0]._f16f1_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Circle) new_component._f1579_ = _c8a_._f1577_._e6d_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Arc) new_component._f1579_ = _c8a_._f1577_._e6d_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Ellipse) new_component._f1579_ = _c8a_._f1577_._e6d_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_._e89_) new_component._f1579_ = _c8a_._f1577_._e6d_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Rectangle) new_component._f1579_ = _c8a_._f1577_._e6b_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Line) new_component._f1579_ = _c8a_._f1577_._e6e_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_._e87_) new_component._f1579_ = _c8a_._f1577_._e6c_;
          if (elts[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_._e88_) new_component._f1579_ = _c8a_._f1577_.Bitmap;
        }
      }
    }

    /// <summary>
    /// Moves the reader past the whole subtree of the current start element and stops on its
    /// matching end tag, so the caller's next Read reaches the following sibling.
    /// </summary>
    private void _f1f2c_()
    {
      if (input.IsEmptyElement)
        return;

      // Depth counter: for <a><b/><c></c></a>, it starts at 1, stays 1 at the empty <b/>, rises to
      // 2 at <c>, drops to 1 at </c> and reaches 0 at </a>, where it returns.
      int count = 1;
      while (input.Read())
      {
        if (input.NodeType == XmlNodeType.Element)
        {
          if (!input.IsEmptyElement)
            count++;
        }
        else if (input.NodeType == XmlNodeType.EndElement)
        {
          if ((--count) <= 0)
            return;
        }
      }
    }

    /// <summary>
    /// Keeps the caller's reader position consistent, because the subtree skip ends on the frame's
    /// end tag.
    /// </summary>
    private void _f1eb4_(_c85_ frame)
    {
      // The frame element carries its settings as attributes only (read by the caller); any
      // content inside it is passed over whole.
      _f1f2c_();
    }

    /// <summary>
    /// Reads one section element into a new _ce6_ under parent, handling its children one by one:
    /// scale, frame, format, naming, attributes, referenced circuits, embedded circuits and nested
    /// sections, which recurse. count and has_included_files are passed by ref, so progress and the
    /// include flag cover the whole tree. An empty element yields a node holding only its name.
    /// </summary>
    private _ce6_ _f1f2d_(_ce6_ parent, string base_dir, _c5f_[] currently_opened_cts, _ce5_.SetProgressBarValueDelegate set_progress_val, int total_count, ref int count, ref bool has_included_files, bool select_subtree)
    {
      _ce6_ loc = new _ce6_(parent);
      if (input.HasAttributes)
        loc.text = _f1e88_(_f1d7c_, "");

      if (!input.IsEmptyElement)
      {
        // The capacity comes from total_count; the list is only created here for a non-empty
        // section.
        loc.Circuits = new List<_c5f_>(total_count);

        while (input.Read())
        {
          if (input.NodeType == XmlNodeType.Element)
          {
            if (set_progress_val != null)
            {
              // Progress is reported on every tenth element. With total_count 200, the checks pass
              // when count was 0, 10, 20…, so after the increment the reports are 1*100/200 = 0%
              // and then 11*100/200 = 5%. A total below 1 reports 0 instead of dividing by zero.
              if ((count++) % 10 == 0)
              {
                int percent = total_count < 1 ? 0 : count * 100 / total_count;
                set_progress_val((percent));
              }
            }

            if (input.Name == _f1e1d_)
            {
              // The "M" value defaults to 1.5. Dividing the converted length by 1.5 scales the
              // result relative to that default length.
              double basic_length = _f1e82_("M", 1.5);

              loc._f124e_ = _f1e8f_(_f1dfa_, _f14f9_._e56_);
              loc._f1190_ = _cd4_._f1b2e_(basic_length, loc._f124e_) / 1.5;
            }

            else if (input.Name == _f1d9c_)
            {
              // The frame's file name is resolved against base_dir by _f1f2f_ before it is stored.
              loc._f1247_.file_name = _f1f2f_(_f1e88_(_f1d4d_, ""), base_dir);
              loc._f1247_._f14f8_ = _f1e98_(_f1da9_, false);

              // Only a frame with content is handed to the frame reader.
              if (!input.IsEmptyElement)
                _f1eb4_(loc._f1247_);
            }

            else if (input.Name == _f1cec_)
              loc._f119e_ = _f1f2a_();

            else if (input.Name == _f1d87_)
            {
              loc._f11a0_ = _f1e88_(_f1d88_, null);
              loc._f11a2_ = _f1e88_(_f1d89_, null);
              loc._f11a1_ = _f1e88_(_f1d8b_, null);
            }

            else if (input.Name == _f1ced_)
              loc._f9d1_ = _f1e88_(_f1cee_, null);

            else if (input.Name == _f1e02_)
              loc._f9d4_ = _f1e88_(_f1d62_, null);

            else if (input.Name == _f1e03_)
              loc._f9d5_ = _f1e88_(_f1d62_, null);


            // This test starts a new if chain. An element matched above and not matched here also
            // falls to the final else and is handed to _f1f2c_.
            if (input.Name == _f1e04_)
              loc._f9d6_ = _f1f2f_(_f1e88_(_f1d4d_, ""), base_dir);

            else if (input.Name == _f1d81_)
            {
              // attributes (as children)
              if (!input.IsEmptyElement)
              {
                loc._f1838_ = _f1eb4_();
              }
            }

            else if (input.Name == _f1d99_)
            {
              // Referenced circuit file. Its resolved path is compared, ignoring case, with the
              // circuits already open. A match adds the open object instead of loading the file
              // again.
              string ref_name = _f1e88_(_f1d4d_, "");
              if (ref_name != null && ref_name.Length > 0)
              {
                ref_name = _f1f2f_(ref_name, base_dir);

                // parse only if not yet parsed during this call
                bool found = false;
                if (currently_opened_cts != null)
                {
                  foreach (_c5f_ circ in currently_opened_cts)
                  {
                    if (ref_name.ToUpperInvariant() == circ.file_name.ToUpperInvariant())
                    {
                      loc.Circuits.Add(circ);
                      found = true;
                      break;
                    }
                  }
                }

                // Only a circuit that isn't already open is loaded, through _f1bed_ with _f4fd_
                // and the _f1e4c_ callback.
                if (!found)
                  loc._f1bed_(ref_name, _f4fd_, _f1e4c_);
              }
            }

            else if (input.Name == _f1d98_)
            {
              // include that circuit (necessary when distributing to network drive during save or archive
              if (!input.IsEmptyElement)
              {
                // An embedded circuit is parsed straight from the current reader position. It
                // keeps only the file-name part of its stored name, and it sets the shared flag
                // that later makes _f1f33_ call _f1bfd_.
                has_included_files = true;
                string ref_name = _f1e88_(_f1d7c_, "");
                ref_name = Path.GetFileName(ref_name);
                _c5f_ child_circuit = _f1f13_(null, base_dir);
                if (child_circuit != null)
                {
                  child_circuit.file_name = ref_name;
                  loc._f1bed_(child_circuit);
                }
              }
            }

            else if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1d97_)
            {
              // The selection only touches sections directly inside the root section, which is
              // read with parent null.
              bool branch = false;
              if (select_subtree && parent == null)
              {
                // do some sub-tree selection in a very very weak way
                string section_name = _f1e88_(_f1d7c_, "");

                int test = 0;
                // A name starting with two digits uses that number; otherwise the characters are
                // XORed together. For example, "12x" gives 12, which is even, so branch is true,
                // while "AB" gives 65^66 = 3, which is odd, so branch is false.
                if (!int.TryParse(section_name.Substring(0, 2), out test))
                {
                  foreach (char c in section_name)
                  {
                    test = test ^ c;
                  }
                }

                branch = ((test % 2) == 0);
              }

              // Without a progress callback, sections with an odd test are skipped; with one,
              // sections with an even test are skipped. The two kinds of call therefore read
              // complementary halves of the root's sections.
              if (select_subtree && parent == null)
                if ((set_progress_val == null && !branch) || (set_progress_val != null && branch != false))
                {
                  _f1f2c_();
                  // The section has already been passed over whole, so nothing else may run for
                  // it.
                  continue;
                }

              // The nested call gets loc as its parent and the same ref counters, and its node is
              // appended to the child list, which is created on the first child.
              _ce6_ new_loc = _f1f2d_(loc, base_dir, currently_opened_cts, set_progress_val, total_count, ref count, ref has_included_files, select_subtree);

              if (new_loc != null)
              {
                if (loc._f1bba_ == null)
                  loc._f1bba_ = new List<_ce6_>(1);
                loc._f1bba_.Add(new_loc);
              }
            }
            else
              _f1f2c_();
          }
          else if (input.NodeType == XmlNodeType.EndElement)
            break;
        }
      }
      return loc;
    }

    /// <summary>
    /// Resolves a stored file name. Only names starting with a single backslash are treated as
    /// relative; names starting with "\\" are left alone. The candidates are tried in order:
    /// base_dir, then the _c81_._f148f_ folder, then the current directory, and finally the name
    /// without its backslash. For "\sub\a.ct" with base "C:\lib", the first candidate is
    /// "C:\lib\sub\a.ct". Any candidate that exists is returned as a full path.
    /// </summary>
    private static string _f1f2f_(string file_name, string base_dir)
    {
      string fn = file_name;
      if (fn.StartsWith("\\") && !fn.StartsWith("\\\\"))
      {
        // check if in the one of the probable (for archived circuits)
        if (base_dir != null)
          fn = Path.Combine(base_dir, file_name.Substring(1));
        if (!File.Exists(fn))
        {
          if (_c81_._f148f_ != null && Directory.Exists(_c81_._f148f_))
            fn = Path.Combine(_c81_._f148f_, file_name.Substring(1));
          if (!File.Exists(fn))
          {
            fn = Path.Combine(Directory.GetCurrentDirectory(), file_name.Substring(1));
            if (!File.Exists(fn))
              fn = file_name.Substring(1);
          }
        }
      }
      if (File.Exists(fn))
        fn = Path.GetFullPath(fn);
      return fn;
    }

    /// <summary>
    /// Reverses _f1f2f_ by cutting a leading base_dir, or else the _c81_._f148f_ folder, from the
    /// name, ignoring case. For example, "C:\lib\sub\a.ct" with base "C:\lib" becomes "\sub\a.ct",
    /// which keeps its leading backslash so that _f1f2f_ treats it as relative again.
    /// </summary>
    private static string _f1f31_(string file_name, string base_dir)
    {
      string fn = file_name;
      if (base_dir != null && fn.StartsWith(base_dir + "\\", StringComparison.InvariantCultureIgnoreCase))
        fn = file_name.Substring(base_dir.Length);
      else if (fn.StartsWith(_c81_._f148f_ + "\\", StringComparison.InvariantCultureIgnoreCase))
        fn = file_name.Substring(_c81_._f148f_.Length);
      return fn;
    }

    /// <summary>
    /// Loads a document into a _ce9_, or returns null when the file doesn't exist or opening or
    /// reading fails outside the inner try. Failures inside the inner try are swallowed, and the
    /// part read so far is still returned. After the tree is read, each circuit with a _f11fe_ set
    /// collects the IDs of the other circuits it names. The reader is then closed and cleared.
    /// </summary>
    public _ce9_ _f1f33_(string filename, _c5f_[] currently_opened_cts, _ce5_.SetProgressBarValueDelegate set_progress_val, bool select_subtree)
    {
      _ce9_ circuit = new _ce9_(filename);
      if (filename == null || !File.Exists(filename))
        return null;

      try
      {
        // When a reader is already in `input`, it is used as it stands and no file is opened here.
        if (filename != null && input == null)
        {
          // The password callback is only asked when _f1e52_ reports that the file needs it.
          if (_f1e4c_ != null && _f1e52_(filename))
            password = _f1e4c_(this, filename);

          if (!_f1e65_(filename))
            return null;
        }

        try
        {
          int count = 0;
          int percent = 100;
          bool has_included_files = false;

          while (input.Read())
          {
            if (input.NodeType == XmlNodeType.Element)
            {
              // Nested root elements of either name are entered rather than skipped, so the loop
              // below keeps searching inside them.
              if (input.Name == _f1d44_ || input.Name == _f1d45_)
              {
                while (input.Read())
                {
                  if (input.NodeType == XmlNodeType.Element)
                  {
                    if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1d97_)
                    {
                      // The value read here, 100 by default, becomes total_count for progress in
                      // _f1f2d_, and the directory of the file becomes base_dir.
                      percent = _f1e93_(_f1d9b_, percent);
                      circuit._f1bf4_ = _f1f2d_(null, System.IO.Path.GetDirectoryName(filename), currently_opened_cts, set_progress_val, percent, ref count, ref has_included_files, select_subtree);
                    }
                    else if (input.Name != _f1d44_ && input.Name != _f1d45_)
                      _f1f2c_();
                  }
                  else if (input.NodeType == XmlNodeType.EndElement)
                    break;
                }
              }
            }
            else if (input.NodeType == XmlNodeType.EndElement)
              break;
          }

          circuit._fc3c_ = has_included_files;

          try
          {
            if (circuit._f1bf4_ != null)
            {
              foreach (_c5f_ circ in circuit._f1bf4_)
              {
                if (circ._f1244_._f11fe_ != null)
                {
                  // Each other circuit is checked by both of its keys, _f1be0_ and _f1be1_. A
                  // match on either adds its ID, and an exception for one pair only skips that
                  // pair.
                  circ._f1244_._f11ff_ = new List<long>();

                  foreach (_c5f_ other in circuit._f1bf4_)
                  {
                    try
                    {
                      if (circ._f1244_._f11fe_.Contains(circuit._f1bf4_._f1be0_(other)))
                        circ._f1244_._f11ff_.Add(other.ID);
                      else if (circ._f1244_._f11fe_.Contains(circuit._f1bf4_._f1be1_(other)))
                        circ._f1244_._f11ff_.Add(other.ID);
                    }
                    catch { }
                  }
                }
              }
            }
          }
          catch { }
          // Embedded circuits found while parsing need the extra _f1bfd_ step after the tree is
          // complete.
          if (has_included_files)
            circuit._f1bfd_();
        }
        catch
        {
        }

        // Clearing `input` makes the next call open a new reader instead of reusing this closed
        // one.
        this.input.Close();
        this.input = null;
      }
      catch
      {
        return null;
      }
      return circuit;
    }

    /// <summary>
    /// Shorthand for loading without progress reports or section selection.
    /// </summary>
    public _ce9_ _f1f33_(string filename, _c5f_[] currently_opened_cts) { return _f1f33_(filename, currently_opened_cts, null, false); }

    /// <summary>
    /// Builds a _ce6_ tree from a folder and its subfolders, loading every .CT, .CIRC or .XML file
    /// as a circuit. A pending cancellation returns null, and any subfolder whose call returns null
    /// is left out of its parent.
    /// </summary>
    public _ce6_ _f1f36_(string path, _ce5_.SetProgressBarValueDelegate set_progress_val, int total_count, ref int count, BackgroundWorker worker)
    {
      if (worker != null && worker.CancellationPending) return null;

      if (!Directory.Exists(path)) return null;
      _ce6_ result = new _ce6_(null);
      result.text = Path.GetFileName(path);

      string[] circs = Directory.GetFiles(path);
      result.Circuits = new List<_c5f_>(circs.Length);

      foreach (string file in circs)
      {
        // These two fields are cleared before each file so values from the previous file don't
        // carry over.
        _f1e47_ = null;
        _f1e48_ = null;

        if (worker != null && worker.CancellationPending)
          return null;

        // Same progress step as in _f1f2d_: a report on every tenth file, using the shared count.
        if (set_progress_val != null)
        {
          if ((count++) % 10 == 0)
          {
            int percent = total_count < 1 ? 0 : count * 100 / total_count;
            set_progress_val((percent));
          }
        }

        _c5f_ child_circuit = null;
        string extension = Path.GetExtension(file).ToUpperInvariant();
        // The extension test ignores case because the extension is upper-cased first; files with
        // other extensions are ignored.
        if (extension == ".CT")
          child_circuit = new _c5f_(file, _f4fd_);
        else if (extension == ".CIRC" || extension == ".XML")
          child_circuit = _f1f13_(file, null);

        if (child_circuit != null)
        {
          // automatically generated dirinfo-file
          if (string.Compare(Path.GetFileNameWithoutExtension(file), "dirinfo", true) == 0)
          {
            if (child_circuit.description != null && child_circuit.description.Length > 0)
              result.text = child_circuit.description;
          }
          else
          {
            // Each loaded circuit is scaled with factor 1 before it is added.
            child_circuit._f125f_(1);
            result._f1bed_(child_circuit);
          }
        }
      }

      string[] dirs = Directory.GetDirectories(path);
      result._f1bba_ = new List<_ce6_>(dirs.Length);

      foreach (string dir in dirs)
      {
        // Each subfolder gets its own node, linked back to this one through Parent.
        _ce6_ child = _f1f36_(dir, set_progress_val, total_count, ref count, worker);
        if (child != null)
        {
          result._f1bba_.Add(child);
          child.Parent = result;
        }
      }
      return result;
    }


    public bool _f1f38_()
    {
      return Clipboard.ContainsData(_f1e43_);
    }

    /// <summary>
    /// Reads components copied to the clipboard and scales them to new_basic_scale. Returns null
    /// when no clipboard data of this format exists, when the text is shorter than 5 characters or
    /// when parsing yields no circuit. Otherwise it returns the list, which is empty when nothing
    /// suitable is found or when an error is swallowed.
    /// </summary>
    public _c5f_._c60_<FTComponent> _f1f39_(double new_basic_scale)
    {
      if (!_f1f38_())
        return null;

      _c5f_._c60_<FTComponent> copy_list = new _c5f_._c60_<FTComponent>();

      try
      {
        string str = (string)Clipboard.GetData(_f1e43_);
        if (str == null || str.Length < 5)
          return null;

        // Only text starting with an XML declaration gets a new reader; otherwise the reader
        // already in `input` is used.
        if (str.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
        {
          StringReader sr = new StringReader(str);
          input = XmlReader.Create(sr);
        }

        try
        {
          while (input.Read())
          {
            if (input.NodeType == XmlNodeType.Element)
            {
              if (input.Name == _f1d44_ || input.Name == _f1d45_)
              {
                while (input.Read())
                {
                  if (input.NodeType == XmlNodeType.Element)
                  {
                    if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1d61_)
                    {
                      // The integer read from _f1d33_ is compared with _c81_._f148e_, and the
                      // result is kept in _f1e46_ for the steps below.
                      _f1e46_ = _f1e93_(_f1d33_, 0) == _c81_._f148e_;

                      // Without the _f1d3e_ marker in the text, nothing is parsed for this element
                      // and the loop goes on reading from inside it.
                      if (!str.Contains(_f1d3e_))
                        continue;

                      _c5f_ result = _f1f13_(null, null);
                      if (result == null) return null;

                      result._f125f_(new_basic_scale);
                      // The read positions are also the start of the paste move, which keeps
                      // the copied layout.
                      result._f12c8_();
                      if (!_f1e46_)
                        if (result._f336_.Count > 10)
                          result._f336_.RemoveAt(5);
                      copy_list.AddRange(result._f336_);
                      // The pasted circuit is cleared of its file name so it isn't tied to any
                      // file on disk.
                      result.file_name = "";
                      return copy_list;
                    }
                    else
                      _f1f2c_();
                  }
                  else if (input.NodeType == XmlNodeType.EndElement)
                    break;
                }
              }
            }
            else if (input.NodeType == XmlNodeType.EndElement)
              break;
          }
        }
        finally
        {
          // Runs on every exit from the inner try, including the early returns, so the clipboard
          // reader never stays in `input`.
          input.Close();
          input = null;
        }
      }
      catch { }

      return copy_list;
    }

    /// <summary>
    /// Reads clipboard content as a loose list. When the text has the _f1d3e_ marker, it returns
    /// the items of the first circuit found. Otherwise each matching section is parsed into a
    /// temporary layer, and that layer's elements and cloned controls are appended to the list.
    /// </summary>
    public System.Collections.ArrayList _f1f3a_()
    {
      if (!_f1f38_())
        return null;

      System.Collections.ArrayList list = new System.Collections.ArrayList();

      try
      {
        string str = (string)Clipboard.GetData(_f1e43_);
        if (str == null || str.Length < 5)
          return null;

        if (str.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
        {
          StringReader sr = new StringReader(str);
          input = XmlReader.Create(sr);
        }

        try
        {
          while (input.Read())
          {
            if (input.NodeType == XmlNodeType.Element)
            {
              if (input.Name == _f1d44_ || input.Name == _f1d45_)
              {
                while (input.Read())
                {
                  if (input.NodeType == XmlNodeType.Element)
                  {
                    if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1d61_)
                    {
                      if (str.Contains(_f1d3e_))
                      {
                        _c5f_ result = _f1f13_(null, null);
                        if (result == null) return null;

                        list.AddRange(result._f336_);
                        result.file_name = "";
                        return list;
                      }

                      FTComponent._c8e_ new_component_prototype = new FTComponent._c8e_();
                      FTComponent._c8e_._c90_ new_layer = new_component_prototype._f15d0_("tmp");
                      List<_cf4_._s3a_> level = new List<_cf4_._s3a_>();

                      // Parses the section's drawing into the temporary prototype and its "tmp"
                      // layer.
                      _f1e9f_(new_component_prototype, new_layer, level, null);

                      System.Collections.ArrayList new_controls = new System.Collections.ArrayList();
                      if (new_layer._f16d5_ != null)
                      {
                        foreach (_ca3_ con in new_layer._f16d5_)
                        {
                          _ca3_ new_con = con.Clone(true);
                          // For example, if control 7 is cloned as control 12, the first path
                          // point whose _f6d0_ is 7 is changed to 12. The break means only that
                          // first point is remapped.
                          if (new_layer._f16ef_ > 0)
                          {
                            // set a mapping for the path points
                            for (int i = 0; i < new_layer._f16f1_.Length; i++)
                              if (new_layer._f16f1_[i]._f6d0_ == con.ID)
                              {
                                new_layer._f16f1_[i]._f6d0_ = new_con.ID;
                                break;
                              }
                          }
                          new_controls.Add(new_con);
                        }
                      }

                      // we can't pass the original elements because that will destory the structure of the clipboard contents
                      // so we clone the lists we can change
                      if (new_layer._f16f1_ != null) list.AddRange(new_layer._f16f1_);
                      // Further matching sections keep appending, because this branch doesn't
                      // return.
                      list.AddRange(new_controls);
                    }
                    else
                      _f1f2c_();
                  }
                  else if (input.NodeType == XmlNodeType.EndElement)
                    break;
                }
              }
            }
            else if (input.NodeType == XmlNodeType.EndElement)
              break;
          }
        }
        finally
        {
          input.Close();
          input = null;
        }
      }
      catch { }
      return list;
    }

    /// <summary>
    /// Copies the raw bytes of a double array; byte_count is a number of bytes, so three doubles
    /// need 24. Buffer.BlockCopy throws if byte_count is larger than the source's byte length.
    /// </summary>
    private byte[] _f1f3c_(double[] values, int byte_count)
    {
      // Block Copy   
      byte[] byteArray = new byte[byte_count];
      Buffer.BlockCopy(values, 0, byteArray, 0, byte_count);
      return byteArray;
    }

    /// <summary>
    /// Reverse copy; offset and count are in doubles, so offset 2 and count 3 copy bytes 16 to 39.
    /// </summary>
    private double[] _f1f3d_(byte[] buffer, int count, int offset)
    {
      // Block Copy   
      double[] doubleArray = new double[count];
      Buffer.BlockCopy(buffer, offset * sizeof(double), doubleArray, 0, count * sizeof(double));
      return doubleArray;
    }

    /// <summary>
    /// Writes an XML document into a memory stream, with one element per label component and a
    /// child for each of its connectors that has _f1853_ data. XmlWriterSettings leaves CloseOutput
    /// false, so the stream stays open after the writer closes. Its position is at the end, so a
    /// reader must seek back to 0 first. A pending cancellation returns null.
    /// </summary>
    public System.IO.MemoryStream _f1f3e_(FTComponent[] all_label_comps, BackgroundWorker worker)
    {
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Indent = true;

      MemoryStream stream = new MemoryStream();
      this.output = XmlWriter.Create(stream, settings);
      this.output.WriteStartDocument();
      _f1e81_(_cf4_._f1d44_);


      // save the relevant elements
      foreach (FTComponent comp in all_label_comps)
      {
        if (worker != null && worker.CancellationPending)
          return null;

        try
        {
          FTComponent._c94_ symbol = comp._f1830_;
          // A component without a symbol is written using a new instance's values.
          if (symbol == null) symbol = new FTComponent._c94_();

          if (symbol != null)
          {
            _f1e81_(_cf4_._f1d21_);
            _f1e74_(_cf4_._f1d63_, comp.ID);

            // The type is "solenoid-coil" when _f17ad_ is set, otherwise the symbol's type name,
            // and "_unknown" when that name is empty.
            if (symbol._f17ad_)
              _f1e7f_(_cf4_._f1d27_, "solenoid-coil");
            else if (!string.IsNullOrEmpty(symbol._f17ac_))
              _f1e7f_(_cf4_._f1d27_, symbol._f17ac_);
            else
              _f1e7f_(_cf4_._f1d27_, "_unknown");

            if (!string.IsNullOrEmpty((comp.designation)))
              _f1e7f_(_cf4_._f1d84_, comp.designation);
            else
              _f1e7f_(_cf4_._f1d84_, "");

            if (comp._f17ae_)
              _f1e67_(_cf4_._f1d90_, comp._f17ae_);

            foreach (_ca3_ con in comp)
            {
              if (con._f1853_ != null)
              {
                _f1e81_(_cf4_._f1d20_);
                _f1e74_(_cf4_._f1d63_, con.ID);
                // For a connector with _f184c_ set, only the element and its ID are written.
                if (!con._f1853_._f184c_)
                {
                  if (!string.IsNullOrEmpty(con._f1853_._f184b_))
                    _f1e7f_(_cf4_._f1d27_, con._f1853_._f184b_);
                  if (!string.IsNullOrEmpty(con.designation))
                    _f1e7f_(_cf4_._f1d84_, con.designation);
                  else
                    _f1e7f_(_cf4_._f1d84_, "");
                }
                output.WriteEndElement();
              }
            }
            output.WriteEndElement();
          }
        }
        catch
        { }
      }

      output.WriteEndElement(); // evvivan //
      output.WriteEndDocument();
      output.Flush();
      output.Close();
      return stream;
    }

    /// <summary>
    /// Writes a connector as a circle element: its centre from _f1850_, and a radius of half the
    /// extent width, so a width of 4 gives r = 2. The id and the selection ID are only written when
    /// id is above 0.
    /// </summary>
    private void _f1f3f_(_ca3_ con, int id, bool save_selection_flag)
    {
      double radius = (con._f1539_.extent.Width / 2);

      _f1e81_(_cf4_._f1d20_);
      _f1e7a_(_cf4_._f1d27_, con._f102f_);

      if (id > 0)
      {
        _f1e6a_(_cf4_._f1d62_, id);
        if (save_selection_flag) _f1e74_(_cf4_._f1d63_, con.ID);
      }

      if (con.label != null)
        _f1e7f_(_cf4_._f1d35_, con.label);
      if (con.designation != null)
        _f1e7f_(_cf4_._f1d84_, con.designation);

      _f1e66_(_cf4_._f1d0c_, con._f1539_._f1850_.X);
      _f1e66_(_cf4_._f1d0d_, con._f1539_._f1850_.Y);
      _f1e66_("r", radius);

      // The visibility and selection flags are written only when they differ from the visible,
      // unselected case.
      if (!con._f1539_.visible)
        _f1e67_(_cf4_._f1db2_, false);
      if (save_selection_flag && con._f1539_.state == _ca3_._ca5_.State.Selected)
        _f1e67_(_cf4_._f1db3_, true);

      // The linked connector is referred to by its ID with an "O" prefix.
      if (con._f1854_ != null)
        output.WriteAttributeString(_cf4_._f1d66_, "O" + con._f1854_.ID);

      output.WriteEndElement();
    }

    /// <summary>
    /// Writes a connector that belongs to a component layer. It gives the connector a mapping name
    /// that is unique in id_map, and adds a property block when the _f1853_ data has a type name,
    /// is editable or has _f184c_ set.
    /// </summary>
    private void _f1f40_(_ca3_ con, int id, System.Collections.Hashtable id_map, bool save_selection_flag)
    {
      FTComponent comp = con.component;
      if (comp != null)
      {
        FTComponent._c8e_._c90_ layer = con.layer;
        if (layer != null)
        {
          _f1e81_(_cf4_._f1d20_);

          // A missing name is built as layer name plus a counter that starts at id and rises until
          // the name is free. For layer "pin" and id 3, when "pin.3" is taken, the name becomes
          // "pin.4".
          if (con._f1859_ == null || con._f1859_.Length < 1)
          {
            int count = id;
            do
            {
              con._f1859_ = layer.name + "." + count++;
            }
            while (id_map.ContainsKey(con._f1859_));
          }
          // A name that was set earlier and is already in the map is not added again; an error is
          // logged instead.
          if (!id_map.ContainsKey(con._f1859_))
            id_map.Add(con._f1859_, con);
          else
            _cd5_.Error("con.MoGateMapping");

          _f1e7f_(_cf4_._f1d62_, con._f1859_);
          // This reference always uses id, even when the mapping name above had to move on to a
          // higher number.
          _f1e7f_(_cf4_._f1d67_, layer.name + "." + id);

          if (con._f1853_ != null)
          {
            if (con._f1853_._f184b_ != null || con._f1853_.editable || con._f1853_._f184c_)
            {
              _f1e81_(_cf4_._f1d94_);

              if (con._f1853_._f184b_ != null)
              {
                output.WriteStartElement(_cf4_._f1d27_);
                _f1e7f_(_cf4_._f1d72_, con._f1853_._f184b_);
                output.WriteEndElement();
              }

              // _f184f_ and _f13b0_ are written only when false, editable and _f184c_ only when
              // true. None of these is written unless the block was entered by the condition
              // above.
              if (!con._f1853_._f184f_)
              {
                output.WriteStartElement(_cf4_._f1cdb_);
                _f1e7f_(_cf4_._f1d72_, _cf4_._f1cde_);
                output.WriteEndElement();
              }

              if (con._f1853_.description != null)
              {
                output.WriteStartElement(_cf4_._f1d96_);
                _f1e7f_(_cf4_._f1d72_, con._f1853_.description);
                output.WriteEndElement();
              }

              if (con._f1853_.editable)
              {
                output.WriteStartElement(_cf4_._f1db1_);
                _f1e67_(_cf4_._f1d72_, con._f1853_.editable);
                output.WriteEndElement();
              }

              if (con._f1853_._f184c_)
              {
                output.WriteStartElement(_cf4_._f1d95_);
                _f1e67_(_cf4_._f1d72_, con._f1853_._f184c_);
                output.WriteEndElement();
              }

              if (!con._f1853_._f13b0_)
              {
                output.WriteStartElement(_cf4_._f1d86_);
                _f1e67_(_cf4_._f1d72_, con._f1853_._f13b0_);
                output.WriteEndElement();
              }

              if (con._f1853_._f6f_ != null)
              {
                output.WriteStartElement(_cf4_._f1e3c_);
                if (con._f1853_._f6f_ != null)
                  output.WriteAttributeString(_cf4_._f1d72_, con._f1853_._f6f_);
                // The number and the reference are only written when above 0, and the reference
                // takes the same "O" prefix as other connector links.
                if (con._f1853_._f6c_ > 0)
                  _f1e74_(_cf4_._f1e3a_, con._f1853_._f6c_);
                if (con._f1853_._f184d_ > 0)
                  _f1e7f_(_cf4_._f1e3d_, "O" + con._f1853_._f184d_);
                output.WriteEndElement();
              }

              output.WriteEndElement();
            }
          }
          output.WriteEndElement();
        }
      }
    }
  }
}
