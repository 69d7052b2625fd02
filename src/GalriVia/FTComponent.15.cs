/*
 * Nested data types of FTComponent for drawing and for attribute records. _c91_ holds display
 * switches that draw code reads. The enums name states, error flags, hover states, text alignment,
 * drawing layers and line-end kinds. _c92_ stores one formatted span of a line. _c97_ is an
 * attribute record: it carries an ID, can clone itself into a linked pair, and registers itself in
 * a lookup table. Its static helpers move attribute rows between a DataGridView and the clipboard
 * as tab-separated text, matching pasted rows to existing ones by the first column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AttachmentItem = GalriVia.FTComponent._c97_;
using DisplayOptions = GalriVia.FTComponent._c8e_._c90_._c91_;

namespace GalriVia
{
    // moved from FTComponent.13.cs (scheme B): the attribute record, line format, display options and the drawing enums
    public partial class FTComponent : _c8a_, System.Collections.IEnumerable
    {
        public partial class _c8e_
        {
            public partial class _c90_
            {
                /// <summary>
                /// Display switches for one drawing pass. Each underscore-named property, and each
                /// apply_ property, reads a public field of this class, and the underscore-named
                /// ones also write it, so either name changes the same value.
                /// </summary>
                public class _c91_
                {
                    public bool IsDirty;
                    public bool HasChanges;
                    public bool IsVisible;
                    public bool OffscreenContext;
                    public bool IsPrinting;
                    public Hashtable ComponentIndex;
                    public Hashtable LineIndex;
                    public bool IsModified;
                    public bool ShowLines = true;
                    public bool ShowText = true;
                    public bool LineCaps = true;
                    public bool ScaleEnabled = true;
                    public bool RotationEnabled = true;
                    public bool OffsetEnabled = true;
                    public bool ShowMarkers = true;
                    /// <summary>
                    /// Starts at -1.0 and LineWidthScale at 1.0; the constructor sets neither, so
                    /// every instance starts with these values.
                    /// </summary>
                    public double ZoomLevel = -1.0;
                    public double LineWidthScale = 1.0;
                    public Color GridColor = Color.Transparent;
                    public bool ShowGridLines = true;
                    public bool _f16e0_;
                    public bool _f150_;
                    public bool _f16e1_ { get { return ShowLines; } set { ShowLines = value; } }
                    public bool _f16e2_ { get { return ShowText; } set { ShowText = value; } }
                    public bool _f16e3_ { get { return LineCaps; } set { LineCaps = value; } }
                    public bool _f16e4_ { get { return ScaleEnabled; } set { ScaleEnabled = value; } }
                    public bool _f16e5_ { get { return RotationEnabled; } set { RotationEnabled = value; } }
                    public bool _f16e6_ { get { return OffsetEnabled; } set { OffsetEnabled = value; } }
                    public bool _f16e7_ { get { return OffscreenContext; } set { OffscreenContext = value; } }
                    public bool _f16e8_ { get { return ShowMarkers; } set { ShowMarkers = value; } }
                    public bool _f16ea_ { get { return IsPrinting; } set { IsPrinting = value; } }
                    public Hashtable _f16eb_ { get { return ComponentIndex; } set { ComponentIndex = value; } }
                    /// <summary>A line width drawn instead of the own ones; negative for none.</summary>
                    public double _f16ec_ = -1.0;
                    public bool _f16ed_ { get { return ShowGridLines; } set { ShowGridLines = value; } }
                    public Hashtable _f11e0_ { get { return LineIndex; } set { LineIndex = value; } }
                    public Color _f9c5_ { get { return GridColor; } set { GridColor = value; } }
                    public double _f1190_ { get { return LineWidthScale; } set { LineWidthScale = value; } }
                    /// <summary>
                    /// These three are read-only views of the same flags that _f16e4_, _f16e5_ and
                    /// _f16e6_ can set.
                    /// </summary>
                    public bool apply_rotation { get { return RotationEnabled; } }
                    public bool apply_axis_ratio { get { return ScaleEnabled; } }
                    public bool apply_offset { get { return OffsetEnabled; } }
                    /// <summary>
                    /// Sets only these seven flags. ShowMarkers, ShowGridLines, GridColor,
                    /// ZoomLevel, LineWidthScale and _f16ec_ keep their field initializers, so
                    /// ShowMarkers and ShowGridLines start true.
                    /// </summary>
                    public _c91_(bool showLines, bool showText, bool line_caps, bool scale, bool rotation, bool offset, bool offscreen_context)
                    {
                        ShowLines = showLines;
                        ShowText = showText;
                        LineCaps = line_caps;
                        ScaleEnabled = scale;
                        RotationEnabled = rotation;
                        OffsetEnabled = offset;
                        OffscreenContext = offscreen_context;
                    }
                }
            }
            /// <summary>
            /// _f3d5_ and _f3d6_ share the values of Highlighted and Locked, so they compare equal
            /// to those members everywhere.
            /// </summary>
            public enum State
            {
                Normal = 0,
                Selected = 1,
                Highlighted = 2,
                Locked = 3,
                _f3d5_ = Highlighted, _f3d6_ = Locked,
            }
            /// <summary>
            /// Each member after None is a distinct power of two, so members can be combined with |
            /// and tested with &amp;. For example, Intersect | LostLink gives 5. The type carries
            /// no Flags attribute, so ToString on such a combination gives the number "5".
            /// </summary>
            public enum _f152a_
            {
                None = 0,
                Intersect = 1,
                DoubleIds = 2,
                LostLink = 4,
                AnimatedHighlighted = 8,
                DoubleReferenceLabels = 16,
                Flagged = 32,
                Outside = 64,
                UnassignedTerminal = 128,
                DoubleTerminalReferences = 256,
                CyclicObjectReferences = 512,
                UnassignedCable = 1024,
                MissingTranslation = 2048,
            }
            /// <summary>
            /// _e79_ and _e7a_ are aliases for Hovered and Pressed, with the same values.
            /// </summary>
            public enum _f15b4_
            {
                Normal = 0,
                Hovered = 1,
                Pressed = 2,
                _e79_ = Hovered, _e7a_ = Pressed,
            }
            /// <summary>
            /// Horizontal alignment for text placement; it is the out type of the align_x result of
            /// _f153b_.
            /// </summary>
            public enum _f15b8_ { None = 0, Left, Right, Center }
            /// <summary>
            /// Vertical alignment for text placement; it is the out type of the align_y result of
            /// _f153b_.
            /// </summary>
            public enum _f15b9_ { None = 0, Top, Bottom, Center, Baseline }
            public enum _f15ba_ { Background = 0, Symbols, Foreground }
            /// <summary>
            /// Values count up from 0 in the order of the first list, so NEW is 19 and
            /// TeeEastNorthSouth is 27. The three-letter names and Standard are explicit aliases
            /// and add no new values. Inserting a member into the first list shifts the number of
            /// every member after it.
            /// </summary>
            public enum _f15bc_
            {
                Normal = 0,
                Undefined,
                Small, None,
                INTL, INTR, INTT, INTB,
                BranchSouth, BranchNorth, BranchEast, BranchWest,
                TeeSouthNorthWest, TeeSouthNorthEast, TeeSouthWestEast, TeeSouthEastWest,
                TeeNorthSouthWest, TeeNorthSouthEast, TeeNorthWestEast, NEW,
                TeeWestEastSouth, TeeWestEastNorth, TeeWestSouthNorth, TeeWestNorthSouth,
                TeeEastWestSouth, TeeEastWestNorth, TeeEastSouthNorth, TeeEastNorthSouth,
                BRS = BranchSouth, BRN = BranchNorth, BRE = BranchEast, BRW = BranchWest,
                SNW = TeeSouthNorthWest, SNE = TeeSouthNorthEast, SWE = TeeSouthWestEast, SEW = TeeSouthEastWest,
                NSW = TeeNorthSouthWest, NSE = TeeNorthSouthEast, NWE = TeeNorthWestEast,
                WES = TeeWestEastSouth, WEN = TeeWestEastNorth, WSN = TeeWestSouthNorth, WNS = TeeWestNorthSouth,
                Standard = Normal,
                EWS = TeeEastWestSouth, EWN = TeeEastWestNorth, ESN = TeeEastSouthNorth, ENS = TeeEastNorthSouth,
            }
        }

        /// <summary>
        /// One span of a line drawn with a given colour, style and thickness. _f12b0_ and _f1784_
        /// are other names for StartPosition and Thickness.
        /// </summary>
        private class _c92_
        {
            public long StartPosition, end, Thickness;
            public Color color;
            public LineStyle style;
            public long _f12b0_ { get { return StartPosition; } set { StartPosition = value; } }
            public long _f1784_ { get { return Thickness; } set { Thickness = value; } }
            public _c92_(long b, long e, long w, Color c, LineStyle s)
            {
                StartPosition = b; end = e; Thickness = w; color = c; style = s;
            }
        }

        /// <summary>
        /// A name/value/comment record with an optional textual id, an owner component and a link
        /// to a paired copy.
        /// </summary>
        public class _c97_
        {
            private string recordId;
            public string name;
            public string Kind;
            public string value;
            public string comment;
            /// <summary>
            /// Every instance, from either constructor, takes its ID from _c81_._f14c5_.
            /// </summary>
            public long ID = _c81_._f14c5_;
            public bool inherited;
            public string id { get { return recordId; } }
            /// <summary>
            /// Records built without an id show as "name = value", e.g. "R = 10k". Records with an
            /// id show only the id.
            /// </summary>
            public override string ToString()
            {
                if (string.IsNullOrEmpty(id))
                    return name + " = " + value;
                return id;
            }
            /// <summary>
            /// True only when both name and comment are non-null, the name starts with
            /// _cd0_.SeparatorToken and the comment starts with _cd0_.ParamToken.
            /// </summary>
            public bool IsMetaRecord
            {
                get
                {
                    if (name != null && comment != null && name.StartsWith(_cd0_.SeparatorToken))
                        return comment.StartsWith(_cd0_.ParamToken);
                    return false;
                }
            }
            public FTComponent Owner;
            public AttachmentItem LinkedRecord;
            public bool IsTransient;
            public string _f17b7_ { get { return Kind; } set { Kind = value; } }
            public FTComponent _f17b8_ { get { return Owner; } set { Owner = value; } }
            public bool _f17b9_ { get { return IsTransient; } set { IsTransient = value; } }
            public AttachmentItem _f17ba_ { get { return LinkedRecord; } set { LinkedRecord = value; } }
            /// <summary>
            /// The copy is shallow, so it shares Owner and the strings with the original. With
            /// new_id false it also keeps the same ID. Afterwards the original and the copy point
            /// at each other through LinkedRecord, and any earlier link of the original is
            /// overwritten.
            /// </summary>
            public AttachmentItem Clone(bool new_id)
            {
                AttachmentItem new_rep = (AttachmentItem)MemberwiseClone();
                if (new_id) new_rep.ID = _c81_._f14c5_;
                LinkedRecord = new_rep; new_rep.LinkedRecord = this;
                return new_rep;
            }
            /// <summary>
            /// Leaves recordId null, so id is null. Copying then puts the name, not an id, into a
            /// read-only first column.
            /// </summary>
            public _c97_(string name_str, string value_str, string comment_str)
            {
                name = name_str;
                value = value_str;
                comment = comment_str;
            }
            public _c97_(string id_str, string name_str, string value_str, string comment_str)
            {
                recordId = id_str;
                name = name_str;
                value = value_str;
                comment = comment_str;
            }
            /// <summary>
            /// Every overload stores the record under ID and its container under -ID, both as boxed
            /// long keys. Lookups must therefore use long keys, because a boxed int of the same
            /// number does not match. Hashtable.Add throws on a key already present. This happens
            /// when the same record is registered twice, when a clone kept its ID, or when ID is 0,
            /// because then -ID equals ID.
            /// </summary>
            public void _f124f_(Hashtable table, FTComponent containing_comp)
            {
                table.Add((object)ID, this);
                table.Add((object)-ID, (object)containing_comp);
            }
            public void _f124f_(Hashtable table, _c86_ containing_line)
            {
                table.Add((object)ID, this);
                table.Add((object)-ID, (object)containing_line);
            }
            public void _f124f_(Hashtable table, _ce6_ containing_node)
            {
                table.Add((object)ID, this);
                table.Add((object)-ID, (object)containing_node);
            }
            public void _f124f_(Hashtable table, _c5f_ containing_circ)
            {
                table.Add((object)ID, this);
                table.Add((object)-ID, (object)containing_circ);
            }
            /// <summary>
            /// Copies the selected rows to the clipboard when do_copy is set, then removes them
            /// when do_cut is set. Any exception in either step is swallowed, so a failed copy or
            /// cut leaves no message.
            /// </summary>
            public static void _f17bb_(DataGridView dataGridAttribs, bool do_copy, bool do_cut)
            {
                try
                {
                    if (do_copy)
                    {
                        // Sized to the whole grid and indexed by row index, so output follows grid
                        // order rather than the order in which rows were selected.
                        String[,] cells = new String[dataGridAttribs.RowCount, dataGridAttribs.ColumnCount];
                        System.Text.StringBuilder text = new System.Text.StringBuilder();
                        foreach (DataGridViewRow row in dataGridAttribs.SelectedRows)
                            if (row.Tag != null && row.Tag is AttachmentItem)
                            {
                                AttachmentItem item = (AttachmentItem)row.Tag;
                                for (int col = 0; col < row.Cells.Count; col++)
                                {
                                    DataGridViewCell cell = row.Cells[col];
                                    // A read-only first column shows a label, so the record's id,
                                    // or its name when there is no id, is written instead of the
                                    // displayed text.
                                    if (col == 0 && cell.ReadOnly)
                                    {
                                        if (item.id != null)
                                            cells[row.Index, col] = item.id;
                                        else
                                            cells[row.Index, col] = item.name;
                                    }
                                    else if (cell.Value != null)
                                    {
                                        // A string Tag holds the raw text that was pasted into the
                                        // cell and takes priority over the displayed Value.
                                        if (cell.Tag != null && cell.Tag is String)
                                            cells[row.Index, col] = cell.Tag.ToString();
                                        else
                                            cells[row.Index, col] = cell.Value.ToString();
                                    }
                                }
                            }
                        for (int rowIndex = 0; rowIndex < dataGridAttribs.RowCount; rowIndex++)
                        {
                            // Only rows where every column got text are written. A row with any
                            // cell whose Value is null is left out entirely, e.g. a row with an
                            // empty comment cell.
                            Boolean complete = true;
                            for (int colIndex = 0; colIndex < dataGridAttribs.ColumnCount; colIndex++)
                                if (cells[rowIndex, colIndex] == null)
                                {
                                    complete = false;
                                    break;
                                }
                            if (complete)
                            {
                                for (int colIndex = 0; colIndex < dataGridAttribs.ColumnCount; colIndex++)
                                {
                                    if (cells[rowIndex, colIndex] != null)
                                        text.Append(cells[rowIndex, colIndex]);
                                    // A tab also follows the last cell. A four-column row
                                    // therefore becomes "R1\t10k\tTrue\tnote\t", and PasteRows
                                    // later splits it into five parts, the last one empty.
                                    text.Append("\t");
                                }
                                text.Append(System.Environment.NewLine);
                            }
                        }
                        if (text.Length > 0)
                        {
                            System.Windows.Forms.DataObject dataObject = new DataObject();
                            dataObject.SetText(text.ToString());
                            System.Windows.Forms.Clipboard.Clear();
                            // Passing true keeps the text on the clipboard after the application
                            // exits.
                            System.Windows.Forms.Clipboard.SetDataObject(dataObject, true);
                        }
                    }
                    if (do_cut && dataGridAttribs.SelectedRows.Count > 0)
                    {
                        // The selection is copied to an array first, because removing rows changes
                        // SelectedRows while it is being enumerated. The new-row placeholder is
                        // skipped.
                        DataGridViewRow[] rows = new DataGridViewRow[dataGridAttribs.SelectedRows.Count];
                        dataGridAttribs.SelectedRows.CopyTo(rows, 0);
                        foreach (DataGridViewRow row in rows)
                            if (!row.IsNewRow)
                                dataGridAttribs.Rows.Remove(row);
                    }
                }
                catch { }
            }
            /// <summary>
            /// Reads tab-separated lines from the clipboard. A line whose first field matches the
            /// first cell of an existing row updates that row; any other line adds a new row.
            /// Errors are swallowed.
            /// </summary>
            public static void PasteRows(DataGridView dataGrid)
            {
                try
                {
                    if (System.Windows.Forms.Clipboard.ContainsText())
                    {
                        // Grids with fewer than four columns are taken to hold name, value and
                        // comment only. Wider grids hold name, value, a checkbox and comment.
                        bool narrow = dataGrid.ColumnCount < 4;
                        string text = Clipboard.GetText();
                        if (text.Length > 0)
                        {
                            // Blank lines are dropped, and only Environment.NewLine counts as a
                            // break.
                            string[] lines = text.Split(new string[] { Environment.NewLine },
                                 StringSplitOptions.RemoveEmptyEntries);
                            foreach (string line in lines)
                            {
                                // Only leading tabs are removed, so empty fields in the middle of
                                // a line keep their positions.
                                string trimmed = line.TrimStart('\t');
                                string[] parts = trimmed.Split('\t');
                                // A line with no tab has just a name and is skipped.
                                if (parts.Length > 1)
                                {
                                    bool found = false;
                                    foreach (DataGridViewRow row in dataGrid.Rows)
                                        if (row.Cells[0].Value is string)
                                        {
                                            string key = row.Cells[0].Value.ToString();
                                            // The comparison is exact and case-sensitive. The
                                            // first matching row wins, and later duplicates of the
                                            // same name are not touched.
                                            if (parts[0] == key)
                                            {
                                                found = true;
                                                row.Cells[1].Value = parts[1];
                                                if (parts.Length > 2)
                                                    if (narrow)
                                                    {
                                                        // A narrow grid ignores parts[2] and takes the
                                                        // comment from parts[3], so text copied from a wide
                                                        // grid lines up. A narrow line with only three parts
                                                        // sets no comment.
                                                        if (parts.Length > 3)
                                                            row.Cells[2].Value = parts[3];
                                                    }
                                                    else
                                                    {
                                                        // The checkbox changes only for "true" or "false" in
                                                        // any case. Any other text leaves it as it was.
                                                        if (parts[2].ToLower() == "true")
                                                            row.Cells[2].Value = true;
                                                        else if (parts[2].ToLower() == "false")
                                                            row.Cells[2].Value = false;
                                                        if (parts.Length > 3)
                                                            row.Cells[3].Value = parts[3];
                                                    }
                                                break;
                                            }
                                        }
                                    // The new row's record gets only the name; its value and
                                    // comment stay empty, and the pasted text lives only in the
                                    // cells and their Tags.
                                    if (!found)
                                    {
                                        DataGridViewRow newRow = new DataGridViewRow();
                                        newRow.Tag = new AttachmentItem(parts[0], "", "");
                                        if (narrow)
                                        {
                                            DataGridViewCell[] textCells = new DataGridViewCell[]
                                            {
                                                new DataGridViewTextBoxCell(),
                                                new DataGridViewTextBoxCell(),
                                                new DataGridViewTextBoxCell(),
                                            };
                                            newRow.Cells.AddRange(textCells);
                                            // Setting Tag as well as Value makes a later copy take
                                            // this raw text.
                                            textCells[0].Tag = parts[0];
                                            textCells[0].Value = parts[0];
                                            textCells[1].Tag = parts[1];
                                            textCells[1].Value = parts[1];
                                            if (parts.Length > 3)
                                                textCells[2].Value = parts[3];
                                        }
                                        else
                                        {
                                            DataGridViewCell[] mixedCells = new DataGridViewCell[]
                                            {
                                                new DataGridViewTextBoxCell(),
                                                new DataGridViewTextBoxCell(),
                                                new DataGridViewCheckBoxCell(),
                                                new DataGridViewTextBoxCell(),
                                            };
                                            newRow.Cells.AddRange(mixedCells);
                                            mixedCells[0].Tag = parts[0];
                                            mixedCells[0].Value = parts[0];
                                            mixedCells[1].Tag = parts[1];
                                            mixedCells[1].Value = parts[1];
                                            if (parts.Length > 2)
                                            {
                                                // New rows take the checkbox only from the exact
                                                // text "True". For example, "R1\t10k\tTrue\tnote\t"
                                                // adds R1, 10k, checked and note, while "true"
                                                // leaves the box unset.
                                                if (parts[2] == "True")
                                                    mixedCells[2].Value = true;
                                                if (parts.Length > 3)
                                                    mixedCells[3].Value = parts[3];
                                            }
                                        }
                                        dataGrid.Rows.Add(newRow);
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }
    }
}
