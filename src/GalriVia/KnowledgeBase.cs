// The readable names this file uses for its own classes, which callers know as _cda_ (the knowledge
// base), _cdb_ (object), _cdc_ (slot), _cdd_ (facet) and _f1b5e_ (slot type).
using KnowledgeBase = GalriVia._cda_;
using KbObject = GalriVia._cda_._cdb_;
using KbSlot = GalriVia._cda_._cdb_._cdc_;
using KbFacet = GalriVia._cda_._cdb_._cdc_._cdd_;
using SlotType = GalriVia._cda_._cdb_._cdc_._f1b5e_;

namespace GalriVia
{
	/// <summary>
	/// Summary description for KnowledgeBase.
	/// </summary>

	public class _cda_
	{
        //***********************************************************************
        public class _cdb_
        {
            public string name;

            public class _cdc_
            {
                public string name;
                public enum _f1b5e_
                {
                    NONE,
                    INT,
                    FLOAT,
                    STRING,
                    BOOLEAN,
                    SYMBOL,
                    OBJECT
                };

                /// <summary>
                /// Callers set this tag next to the values (SetSlot, AddSlotValue, SetFacet); the
                /// value properties never touch it, so the getters that check it before reading
                /// rely on those callers having set both.
                /// </summary>
                public SlotType type;

                /// <summary>
                /// Holds one entry for a single-valued slot, or several after repeated AddSlotValue
                /// calls, read by position through GetString(slotName, n).
                /// </summary>
                public System.Collections.ArrayList values = new System.Collections.ArrayList();
                /// <summary>
                /// Each typed property views the same list: the getter casts element 0, so an empty
                /// slot throws ArgumentOutOfRangeException and a value of another type throws
                /// InvalidCastException. The setter clears the list and stores one value, so a
                /// multi-valued slot drops back to a single value.
                /// </summary>
                public int IntValue
                    { get { return (int)values[0]; }
                      set { values.Clear(); values.Add(value); }
                }
                public double FloatValue
                    { get { return (double)values[0]; }
                      set { values.Clear(); values.Add(value); }
                }
                public string StringValue
                    { get { return (string)values[0]; }
                      set { values.Clear(); values.Add(value); }
                }
                public bool BoolValue
                    { get { return (bool)values[0]; }
                      set { values.Clear(); values.Add(value); }
                }
                public KbObject ObjectValue
                    { get { return (KbObject)values[0]; }
                      set { values.Clear(); values.Add(value); }
                }

                
                public override string ToString()
                {
                    return name;
                }
                /// <summary>
                /// True as soon as any value is stored, whatever type is set.
                /// </summary>
                public bool HasValue()
                {
                    if (values.Count > 0)
                        return true;
                    return false;
                }

                /// <summary>
                /// Linear search that returns the first facet with this name. Facets are not
                /// inherited: only this slot's own list is searched. With create true, a missing
                /// facet is appended with no type or value yet, so the caller must fill both.
                /// </summary>
                public KbFacet FindFacet(string facetName, bool create)
                {
                    foreach (KbFacet facet in facets)
                        if (facet.name == facetName)
                            return facet;
                    if (create)
                    {
                        KbFacet new_facet = new KbFacet();
                        new_facet.name = facetName;
                        facets.Add(new_facet);
                        return new_facet;
                    }
                    return null;
                }
                /// <summary>
                /// Returns null both when the facet is missing and when it holds a non-string type,
                /// so callers cannot tell the two apart.
                /// </summary>
                public string GetString(string facetName)
                {
                    KbFacet facet;
                    facet = FindFacet(facetName, false);
                    if (facet != null)
                    {
                        if (facet.type == SlotType.STRING)
                            return facet.StringValue;
                    }
                    return null;
                }
                /// <summary>
                /// Returns false for a missing facet, a non-boolean facet and a stored false alike.
                /// </summary>
                public bool GetBool(string facetName)
                {
                    KbFacet facet;
                    facet = FindFacet(facetName, false);
                    if (facet != null)
                    {
                        if (facet.type == SlotType.BOOLEAN)
                            return facet.BoolValue;
                    }
                    return false;
                }
                
                /// <summary>
                /// A facet mirrors a slot's value storage (name, type tag and value list with the
                /// same clear-and-replace setters) but has no facets of its own.
                /// </summary>
                public class _cdd_
                {
                    public string name;
                    public SlotType type;
                    public System.Collections.ArrayList values = new System.Collections.ArrayList();
                    public int IntValue
                        { get { return (int)values[0]; }
                          set { values.Clear(); values.Add(value); }
                    }
                    public double FloatValue
                        { get { return (double)values[0]; }
                          set { values.Clear(); values.Add(value); }
                    }
                    public string StringValue
                        { get { return (string)values[0]; }
                          set { values.Clear(); values.Add(value); }
                    }
                    public bool BoolValue
                        { get { return (bool)values[0]; }
                          set { values.Clear(); values.Add(value); }
                    }
                    public KbObject ObjectValue
                        { get { return (KbObject)values[0]; }
                          set { values.Clear(); values.Add(value); }
                    }
                    // names the library writer uses; _f1ba5_ is the untyped slot that takes the type of the first value
                    public const _f1b5e_ _f1ba5_ = _f1b5e_.NONE;
                    /// <summary>
                    /// Setting this replaces the list object itself, not its contents.
                    /// </summary>
                    public System.Collections.ArrayList _f19f9_ { get { return values; } set { values = value; } }
                    public int _f19fa_ { get { return IntValue; } }
                    public double _f19fb_ { get { return FloatValue; } }
                    public bool _f19fd_ { get { return BoolValue; } }
                };
                /// <summary>
                /// Facets in the order they were first created; FindFacet returns the first match
                /// by name.
                /// </summary>
                public System.Collections.ArrayList facets = new System.Collections.ArrayList();
                /// <summary>
                /// Alternate names that forward to the members above; assigning _f19f9_ swaps in a
                /// new list object.
                /// </summary>
                public System.Collections.ArrayList _f19f9_ { get { return values; } set { values = value; } }
                public System.Collections.ArrayList _f1b60_ { get { return facets; } }
                public int _f19fa_ { get { return IntValue; } }
                public double _f19fb_ { get { return FloatValue; } }
                public bool _f19fd_ { get { return BoolValue; } }
                public bool _f1b5f_() { return HasValue(); }
                public string _f1a00_(string facetName) { return GetString(facetName); }
                public bool _f1a01_(string facetName) { return GetBool(facetName); }
            }
            /// <summary>
            /// Looks in this object's own slots first. With create true, a missing slot is always
            /// made locally and parents are never consulted, so a set on a child shadows the
            /// inherited slot. With create false, the search climbs only through parents[0],
            /// recursively, and returns null once an object has no parent.
            /// </summary>
            private KbSlot FindSlot(string slotName,bool create)
            {
                foreach(KbSlot attr in slots)
                 if(attr.name == slotName)
                  return attr;
                 if(create)
                {
					KbSlot new_attr = new KbSlot();
                    new_attr.name = slotName;
                    slots.Add(new_attr);
                    return new_attr;
                }
                else
                {
                    if(parents.Count>0)
                    {
                        KbObject parent = (KbObject)parents[0];
                        return parent.FindSlot(slotName,false);
                    }
                }
                return null;
            }
            /// <summary>
            /// Reads inherited slots too, since FindSlot climbs the first-parent chain; returns the
            /// first string value, or null when the slot is missing or not a string slot.
            /// </summary>
            public string GetString(string slotName)
            {
                KbSlot slot;
                slot = FindSlot(slotName, false);
                if (slot != null)
				{
                    if(slot.type == SlotType.STRING)
                        return slot.StringValue ;
				}
                return null;
            }
            /// <summary>
            /// Reads the n-th entry of a multi-valued string slot; an out-of-range n returns null
            /// instead of throwing.
            /// </summary>
            public string GetString(string slotName,int n)
            {
                KbSlot slot;
                slot = FindSlot(slotName, false);
                if (slot != null)
				{
                    if(slot.type == SlotType.STRING)
                        if(n>=0 && n<slot.values.Count)
							return (string)slot.values[n] ;
				}
                return null;
            }
            /// <summary>
            /// Each SetSlot overload finds or creates the slot on this object, retags its type and
            /// replaces all its values with the one given; SYMBOL data arrives here too and is
            /// stored with the STRING tag.
            /// </summary>
            public KbSlot SetSlot(string slotName,string value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);
                
                slot.type = SlotType.STRING;
                slot.StringValue = value;

                return slot;
            }
            public KbSlot SetSlot(string slotName,int value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.INT;
                slot.IntValue = value;	

                return slot;
            }
            public KbSlot SetSlot(string slotName,bool value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.BOOLEAN;
                slot.BoolValue = value;
                
				return slot;
            }
            public KbSlot SetSlot(string slotName,double value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.FLOAT;
                slot.FloatValue = value;
                
                return slot;
            }
            public KbSlot SetSlot(string slotName,KbObject value)
			                                              {
					                                          KbSlot slot;
					                                          slot = FindSlot(slotName, true);
					
					                                          slot.type = SlotType.OBJECT;
					                                          slot.ObjectValue =value ;
					
					                                          return slot;
					                                      }

            /// <summary>
            /// Each AddSlotValue overload appends to the slot's existing list instead of replacing
            /// it, but still overwrites the type tag. For example, after one INT add and one FLOAT
            /// add, the list holds an int and a double while the tag reads FLOAT.
            /// </summary>
            public KbSlot AddSlotValue(string slotName,string value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.STRING;
                slot.values.Add(value);

                return slot;
            }
            public KbSlot AddSlotValue(string slotName,int value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.INT;
                slot.values.Add(value);

                return slot;
            }
            public KbSlot AddSlotValue(string slotName,double value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.FLOAT;
                slot.values.Add(value);

                return slot;
            }
            public KbSlot AddSlotValue(string slotName,KbObject value)
            {
                KbSlot slot;
                slot = FindSlot(slotName, true);

                slot.type = SlotType.OBJECT;
                slot.values.Add(value);

                return slot;
            }

            /// <summary>
            /// The slot may be inherited, but the facet is only searched on that slot; null covers
            /// a missing slot, a missing facet and a non-string facet.
            /// </summary>
            public string GetString(string slotName,string facetName)
            {
                KbSlot slot;
                slot = FindSlot(slotName, false);
                if (slot != null)
                {
                    KbFacet facet;
                    facet = slot.FindFacet(facetName, false);
                    if (facet != null && facet.type == SlotType.STRING)
                        return facet.StringValue;
                }
                return null;
            }

            /// <summary>
            /// Each SetFacet overload creates the slot and facet on this object when they are
            /// absent, then replaces the facet's values with the single value and sets its type
            /// tag.
            /// </summary>
            public KbFacet SetFacet(string slotName,string facetName,string value)
			{
                KbSlot slot;
                slot = FindSlot(slotName,true);

                KbFacet my_attr;
                my_attr = slot.FindFacet(facetName,true);

                my_attr.type = SlotType.STRING;
                my_attr.StringValue = value;

                return my_attr;
            }
            public KbFacet SetFacet(string slotName,string facetName,int value)
            {
                KbSlot slot;
                slot = FindSlot(slotName,true);

                KbFacet my_attr;
                my_attr = slot.FindFacet(facetName,true);

                my_attr.type = SlotType.INT;
                my_attr.IntValue = value;

                return my_attr;
            }
            public KbFacet SetFacet(string slotName,string facetName,bool value)
            {
                KbSlot slot;
                slot = FindSlot(slotName,true);

                KbFacet my_attr;
                my_attr = slot.FindFacet(facetName,true);

                my_attr.type = SlotType.BOOLEAN;
                my_attr.BoolValue = value;

                return my_attr;
            }
            public KbFacet SetFacet(string slotName,string facetName,double value)
            {
                KbSlot slot;
                slot = FindSlot(slotName,true);

                KbFacet my_attr;
                my_attr = slot.FindFacet(facetName,true);

                my_attr.type = SlotType.FLOAT;
                my_attr.FloatValue = value;

                return my_attr;
            }
            public KbFacet SetFacet(string slotName,string facetName,KbObject value)
					{
						KbSlot slot;
						slot= FindSlot(slotName,true);

						KbFacet my_attr ;
						my_attr= slot.FindFacet(facetName,true);

						my_attr.type = SlotType.OBJECT;
						my_attr.ObjectValue= value;
						
						return my_attr;
					}
			

            public int tag ;
            /// <summary>
            /// This object's own slots; inherited ones are reached through parents, not copied
            /// here.
            /// </summary>
            public System.Collections.ArrayList slots = new System.Collections.ArrayList();
            /// <summary>
            /// Only element 0 takes part in slot lookup; CreateObject adds exactly one parent.
            /// </summary>
            public System.Collections.ArrayList parents = new System.Collections.ArrayList();
            /// <summary>
            /// Filled by CreateObject; slot lookup does not use it.
            /// </summary>
            public System.Collections.ArrayList children = new System.Collections.ArrayList();
            public System.Collections.ArrayList _f19b3_ { get { return parents; } }
            public System.Collections.ArrayList _f1b63_ { get { return slots; } }
            public string _f1a00_(string slotName) { return GetString(slotName); }
            
        }
        /// <summary>
        /// Every object ever created, ROOT included, in creation order; FindObject scans it from
        /// the start.
        /// </summary>
        public System.Collections.ArrayList objects = new System.Collections.ArrayList();
        public System.Collections.ArrayList _f1b72_ { get { return objects; } }
        /// <summary>
        /// Reads the include files named in Load line by line; Open closes the file read before.
        /// </summary>
        private class IncludeReader
        {
            private System.IO.StreamReader reader;
            /// <summary>
            /// If the file is missing the reader stays null, so _f1a18_ is false, the caller's read
            /// loop does nothing and the include is skipped without error.
            /// </summary>
            public void Open(string file)
            {
                Close();
                if (System.IO.File.Exists(file)) reader = new System.IO.StreamReader(file, System.Text.Encoding.Default);
            }
            // true while the open file has lines left
            public bool _f1a18_ { get { return reader != null && !reader.EndOfStream; } }
            /// <summary>
            /// Callers check _f1a18_ first, because the reader is null when no file is open.
            /// </summary>
            public string ReadLine() { return reader.ReadLine(); }
            public void Close()
            {
                if (reader != null) reader.Close();
                reader = null;
            }
        }
        private IncludeReader In = new IncludeReader();
        /// <summary>
        /// The ROOT object that Load adds first; every object created from the files descends from
        /// it through parents[0].
        /// </summary>
        private KbObject old_fs_root = new KbObject();
        /// <summary>
        /// The first object with a matching name wins, so duplicate names shadow later ones. If
        /// there is no direct match, the name is swapped through the fixed table below and the list
        /// is searched again; a name outside the table is searched a second time unchanged and
        /// yields null.
        /// </summary>
        public KbObject FindObject(string name)
        {
            foreach (KbObject obj in objects)
                if (obj.name == name)
                    return obj;
            // Fixed alias table: each code on the left is replaced by the object name on the right
            // before the second search.
            if (name == "E_S031")
                name = "schalter_schliesser";
            else if (name == "E_S001")
                name = "rschliesser";
            else if (name == "E_S032")
                name = "schalter_oeffner";
            else if (name == "E_S033")
                name = "schalter_wechsler";
            else if (name == "E_S012")
                name = "oeffner";
            else if (name == "E_S013")
                name = "wechsler";
            else if (name == "E_S011")
                name = "schliesser";
            else if (name == "E_S002")
                name = "roeffner";
            else if (name == "E_S003")
                name = "rwechsler";
            else if (name == "E_B002")
                name = "sensor_ind";
            else if (name == "E_B003")
                name = "sensor_kap";
            else if (name == "E_B008")
                name = "sensor_opt";
            else if (name == "E_B001")
                name = "sensor_mag";
            else if (name == "E_Y001")
                name = "magnet";
            else if (name == "E_P010")
                name = "magnet5";
            else if (name == "E_K001")
                name = "magnet2";
            else if (name == "E_K007")
                name = "magnet4";
            else if (name == "E_K008")
                name = "magnet3";

            foreach (KbObject obj in objects)
                if (obj.name == name)
                    return obj;
            return null;
        }
        /// <summary>
        /// With a null father nothing is created or registered and null is returned. This is how an
        /// OCO line whose class is unknown gets dropped. Names are not checked for uniqueness.
        /// </summary>
        public KbObject CreateObject(string name, KbObject father)
        {
            if (father != null)
            {
                KbObject newObj = new KbObject();
                newObj.name = name;
                father.children.Add(newObj);
                newObj.parents.Add(father);

                objects.Add(newObj);
                return newObj;
            }
            return null;
        }

        /// <summary>
        /// Builds ROOT and its two built-in children before the file check, so they exist even when
        /// this returns false. Only lines of the main file that start with #include are acted on.
        /// Each include is read line by line, and its lines create objects or set values in file
        /// order, so an object must be created before a later line refers to it. Returns true once
        /// all includes have been read, whether or not they existed.
        /// </summary>
        public bool Load(string kb_file)
		{
			// Used only for FLOAT values, so that "2.5" parses with a decimal point whatever the
			// machine's culture is. int.Parse still uses the current culture.
			System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

            old_fs_root.name = "ROOT";
            objects.Add(old_fs_root);

            KbObject created;
            created = CreateObject("rechteck", old_fs_root);
            created = CreateObject("linie", old_fs_root);

			// A missing main file returns false after ROOT has already been added to objects.
			if (!System.IO.File.Exists(kb_file))
				return false;
			string[] lines = System.IO.File.ReadAllLines(kb_file,System.Text.Encoding.Default);
			if (lines == null)
				return false;
			// Copies the lines into an array one longer and puts an include of ep.kb in the last
			// place, so that file is always read after every include named in the main file.
			string[] allLines = new string[lines.GetUpperBound(0) + 2];
			lines.CopyTo(allLines, 0);
			allLines[lines.GetUpperBound(0) + 1] = "#include ep.kb";

			// Looks in a fixed absolute directory first and falls back to a relative one when it
			// is absent; include names are joined to it with a backslash.
			string incdir="F:\\FluidSIM3_5.wrk\\AQ_NEW";
			if(!System.IO.Directory.Exists(incdir))
                incdir = "..\\AQ_NEW";

			foreach(string line in allLines)
			{
				// Splits on spaces and tabs. An empty line gives a single empty token and is
				// skipped, while a line that is exactly "#include" with no file name would fail on
				// tokens[1].
				string[] tokens=line.Split(new char[] {' ','\x9'});
				if(tokens[0] == "#include")
				{
                    string includeFile = incdir + "\\" + tokens[1];
					In.Open(includeFile);
					while(In._f1a18_)
					{
						string includeLine=In.ReadLine();
						// Splitting on both brackets turns a line such as "OSV(motor speed INT 5)"
						// into "OSV" and "motor speed INT 5"; lines without a '(' give one part
						// and are ignored.
						string[] parts=includeLine.Split(new char[] {'(',')'});
						if(parts.Length>=2)
						{
                            // OCO creates an object under a class: for "OCO(v1 [linie])" the
                            // second argument splits on the square brackets into "", "linie", "",
                            // so className is "linie" and v1 becomes its child.
                            if (parts[0] == "OCO")
                            {
                                string[] args = parts[1].Split(new char[] { ' ' });
                                string[] classParts = args[1].Split(new char[] { '[', ']' });

                                string className = classParts[1];
                                string objectName = args[0];

                                KbObject parent;
                                parent = FindObject(className);
                                KbObject child;
                                child = CreateObject(objectName, parent);
                            }
                            // OSV sets a whole slot value. Arguments from index 3 on are rejoined
                            // with single spaces, so "OSV(o label STRING two words)" stores "two
                            // words". Runs of spaces in the source collapse to empty tokens, and
                            // each adds an extra space.
                            if (parts[0] == "OSV")
                            {
                                string[] args = parts[1].Split(new char[] { ' ' });
                                string objName = args[0];
                                string slotName = args[1];
                                string typeName = args[2];
                                string valueText = args[3];
                                for (int i = 4; i < args.Length; i++)
                                    valueText = valueText + " " + args[i];

                                KbObject target;
                                target = FindObject(objName);
                                // Lines naming an unknown object are skipped silently; type names
                                // not listed in the switch do nothing.
                                if (target != null)
                                {
                                    switch (typeName)
                                    {
                                        case "INT":
                                            target.SetSlot(slotName, int.Parse(valueText));
                                            break;
                                        case "FLOAT":
                                            // Malformed numbers or booleans throw out of Load,
                                            // leaving the objects read so far in place.
                                            target.SetSlot(slotName, double.Parse(valueText, nfi));
                                            break;
                                        case "STRING":
                                            target.SetSlot(slotName, valueText);
                                            break;
                                        case "SYMBOL":
                                            target.SetSlot(slotName, valueText);
                                            break;
                                        case "BOOLEAN":
                                            target.SetSlot(slotName, bool.Parse(valueText));
                                            break;
                                        case "OBJECT":
                                            // FindObject may return null here, and that null is
                                            // then stored as the slot's value.
                                            target.SetSlot(slotName, FindObject(valueText));
                                            break;
                                    }
                                }
                            }
                            // OAV appends a value to a slot's list, building multi-valued slots;
                            // it needs at least five arguments, and the value text starts at index
                            // 4.
                            if (parts[0] == "OAV")
                            {
                                string[] args = parts[1].Split(new char[] { ' ' });
                                if (args.Length >= 5)
                                {
                                    string objName = args[0];
                                    string slotName = args[1];
                                    string facetName = args[2];
                                    string typeName = args[3];

                                    string valueText = args[4];
                                    for (int i = 5; i < args.Length; i++)
                                        valueText = valueText + " " + args[i];

                                    KbObject target = FindObject(objName);
                                    if (target != null)
                                    {
                                        switch (typeName)
                                        {
                                            case "INT":
                                                target.AddSlotValue(slotName, int.Parse(valueText));
                                                break;
                                            case "FLOAT":
                                                target.AddSlotValue(slotName, double.Parse(valueText, nfi));
                                                break;
                                            case "STRING":
                                                target.AddSlotValue(slotName, valueText);
                                                break;
                                            case "SYMBOL":
                                                target.AddSlotValue(slotName, valueText);
                                                break;
                                            case "OBJECT":
                                                target.AddSlotValue(slotName, FindObject(valueText));
                                                break;
                                        }
                                    }
                                }
                            }
                            // OSFV sets a facet on a slot; unlike OAV it does not check the
                            // argument count, so a short line throws IndexOutOfRangeException.
                            if (parts[0] == "OSFV")
                            {
                                string[] args = parts[1].Split(new char[] { ' ' });
                                string objName = args[0];
                                string slotName = args[1];
                                string facetName = args[2];
                                string typeName = args[3];

                                string valueText = args[4];
                                for (int i = 5; i < args.Length; i++)
                                    valueText = valueText + " " + args[i];

                                KbObject target = FindObject(objName);
                                if (target != null)
                                {
                                    switch (typeName)
                                    {
                                        case "INT":
                                            target.SetFacet(slotName, facetName, int.Parse(valueText));
                                            break;
                                        case "FLOAT":
                                            target.SetFacet(slotName, facetName, double.Parse(valueText, nfi));
                                            break;
                                        case "STRING":
                                            target.SetFacet(slotName, facetName, valueText);
                                            break;
                                        case "SYMBOL":
                                            target.SetFacet(slotName, facetName, valueText);
                                            break;
                                        case "BOOLEAN":
												target.SetFacet(slotName, facetName, bool.Parse(valueText));
                                            break;
                                        case "OBJECT":
                                            target.SetFacet(slotName, facetName, FindObject(valueText));
                                            break;
                                    }
                                }
                            }
						}
					}
				}
				// Runs for every main-file line, so the reader opened for an include is released
				// before the next line is handled.
				In.Close();
			}

			return true;
		}       
        
	}
}
