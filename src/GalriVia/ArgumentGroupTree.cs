/*
 * Keeps a tree of named groups, each holding typed parameters (double, int, string, bool) and
 * loosely typed arguments, with reads that fall back to ancestor groups when a name is absent
 * locally. The outer class registers groups in a hashtable under dotted paths built from the
 * parent's name, and finds them by path or by alias. Parameters convert values through unit
 * objects, and once given a history they record timed values, collapsing flat runs and folding
 * older points into compressed blocks that are fitted by a degree-5 polynomial or kept as raw
 * points. GetAllParameters merges a group's parameters with its ancestors' and hands out shallow
 * copies.
 */
using System;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using ArgumentGroupTree = GalriVia._cba_;
using ArgumentGroup = GalriVia._cba_._cbb_;
using SimpleParameter = GalriVia._cba_._cbb_._cc3_;
using History = GalriVia._cba_._cbb_._cc3_._cc4_;
using DataType = GalriVia._cba_._cbb_._cc3_._f19d0_;
using SimpleParameter_Double = GalriVia._cba_._cbb_._cc5_;
using SimpleParameter_Int = GalriVia._cba_._cbb_._cc6_;
using SimpleParameter_String = GalriVia._cba_._cbb_._cc7_;
using SimpleParameter_Bool = GalriVia._cba_._cbb_._cc8_;

#region type: ArgumentGroupTree

namespace GalriVia {
	/// <summary>
	/// Owns the registry of groups: root is the top of the tree, and every group created through
	/// GetGroup is also stored in argument_groups under its dotted name, which is what the name and
	/// alias lookups search.
	/// </summary>
	public class _cba_ {

		public Dictionary<string, FTComponent> components;
		public Dictionary<string, FTComponent> _fdcd_ { get { return components; } set { components = value; } }
		/// <summary>
		/// These short-named members forward to the named methods below without adding behaviour.
		/// </summary>
		public ArgumentGroup _f1a07_(string ident, ArgumentGroup father, bool create) { return GetGroup(ident, father, create); }
		public ArgumentGroup _f1a07_(string name) { return GetGroup(name); }
		public ArgumentGroup _f1a08_(string alias) { return GetGroupByAlias(alias); }

		/// <summary>
		/// An existing group under the key is returned even when create is true; a new one is built
		/// and registered only when create is set, otherwise the result is null. father must not be
		/// null, since its ident and name are read.
		/// </summary>
		public ArgumentGroup GetGroup(string ident, ArgumentGroup father, bool create) {
			// The key follows the same rule as the group constructor's name: a child of root uses
			// its bare ident, any deeper group prefixes its parent's dotted name, so ident
			// "Port_3" under a group named "Outlet" gives "Outlet.Port_3".
			string key = (father.ident != "root") ? father.name + "." + ident : ident;
			// A Hashtable indexer returns null for a missing key instead of throwing, which is
			// what makes the null test below the not-found check.
			ArgumentGroup argument_group = (ArgumentGroup)argument_groups[key];
			if(argument_group != null)
				return argument_group;
			if(create) {
				// The constructor links the new group into father's children; storing it under key
				// here keeps the hashtable and the tree in step, since a group built with new
				// directly is never registered.
				argument_group = new ArgumentGroup(ident, father);
				argument_groups[key] = argument_group;
				return argument_group;
			}
			return null;
		}
		/// <summary>
		/// Looks up by the full dotted name such as "Outlet.Port_3"; the null check is needed
		/// because a Hashtable throws on a null key.
		/// </summary>
		public ArgumentGroup GetGroup(string name) {
			if(name == null)
				return null;
			return (ArgumentGroup)argument_groups[name];
		}
		/// <summary>
		/// Searches in two passes so that a group whose whole alias equals the argument wins over
		/// one that only lists it among space-separated aliases: with aliases "A B" and "B",
		/// looking up "B" returns the second group even if the first is enumerated earlier. Any
		/// exception during the search ends it with null, as does finding no match.
		/// </summary>
		public ArgumentGroup GetGroupByAlias(string alias) {
			try {
				foreach(ArgumentGroup argument_group in argument_groups.Values) {
					if(argument_group.alias == alias)
						return argument_group;
				}
				foreach(ArgumentGroup argument_group in argument_groups.Values) {
					// Groups without an alias are skipped, since Split cannot be called on null.
					if(argument_group.alias != null) {
						string[] as_array = argument_group.alias.Split(' ');
						foreach(string alias_ in as_array) {
							if(alias_ == alias)
								return argument_group;
						}
					}
				} 
			} catch {}
			return null;
		}

		/// <summary>
		/// The root is built with no parent, so its children take their bare ident as name; it is
		/// never stored in argument_groups.
		/// </summary>
		public ArgumentGroup root = new ArgumentGroup("root", null);
		/// <summary>
		/// Maps dotted group names to groups; filled only by GetGroup with create set.
		/// </summary>
		Hashtable argument_groups = new Hashtable();

		#region nested type: ArgumentGroup

		/// <summary>
		/// A node of the tree with two separate stores: arguments, loosely typed values in Argument
		/// objects, and parameters, typed SimpleParameter objects. Reads of either store walk up
		/// the parent chain when a name is absent locally, while writes always create or change the
		/// entry in this group, so a value set on a child shadows the same name in its ancestors.
		/// </summary>
		public class _cbb_ {
			public string ident;
			/// <summary>
			/// Full dotted path below root, equal to the key GetGroup stores the group under.
			/// </summary>
			public string name;
			public string preset;	// value from XML file (chosen preset)
			public string alias;   // alias for compatibility with saved layouts using the original name (later replaced by an ident)
			public string display_name;	// e.g. "Outlet.Port_3", used e.g. in printed logs

			public ArgumentGroup	            parent;
			public List<ArgumentGroup>          children;
			public Dictionary<string, Argument>  arguments = new Dictionary<string, Argument>();     // Local data structure for storing component type specific arguments
			public Dictionary<string, SimpleParameter>  parameters = new Dictionary<string, SimpleParameter>();     // Local data structure for storing component type specific parameters
			public string _f19b2_ { get { return preset; } set { preset = value; } }
			public string _fb64_ { get { return alias; } set { alias = value; } }
			public string _fc71_ { get { return display_name; } set { display_name = value; } }
			public List<ArgumentGroup> _f19b4_ { get { return children; } set { children = value; } }
			/// <summary>
			/// Forwarders to the named methods below, like those of the outer class.
			/// </summary>
			public void _f19ec_(string param_name, Dictionary<string, int> mo_value_mapping) { SetValueMapping(param_name, mo_value_mapping); }
			public bool _f19e5_(string param_name, string tag_str, bool store_history) { return SetParameterType(param_name, tag_str, store_history); }
			public bool _f19ed_(string param_name, int index) { return SetHistoryIndex(param_name, index); }
			public SimpleParameter[] _f19f7_() { return GetAllParameters(); }
			public void _f1a02_(string arg_name, string value) { SetStringArgument(arg_name, value); }
			public void _f1a03_(string arg_name, string value) { AddStringArgument(arg_name, value); }
			public void _f1a04_(string arg_name, int value) { SetIntArgument(arg_name, value); }
			public void _f1a05_(string arg_name, bool value) { SetBoolArgument(arg_name, value); }
			public void _f17ab_(string param_name, string old_param_name, double value, double min, double max) { AddParameter(param_name, old_param_name, value, min, max); }
			public void _f17ab_(string param_name, string old_param_name, double value, double min, double max, double start_value) { AddParameter(param_name, old_param_name, value, min, max, start_value); }
			public void _f17ab_(string param_name, string old_param_name, int value, int min, int max) { AddParameter(param_name, old_param_name, value, min, max); }
			public void _f17ab_(string param_name, string old_param_name, int value, int min, int max, int start_value) { AddParameter(param_name, old_param_name, value, min, max, start_value); }
			public void _f17ab_(string param_name, string old_param_name, string value) { AddParameter(param_name, old_param_name, value); }
			public void _f17ab_(string param_name, string old_param_name, string value, string start_value) { AddParameter(param_name, old_param_name, value, start_value); }
			public void _f17ab_(string param_name, string old_param_name, bool value) { AddParameter(param_name, old_param_name, value); }
			public void _f17ab_(string param_name, string old_param_name, bool value, bool start_value) { AddParameter(param_name, old_param_name, value, start_value); }

			/// <summary>
			/// A group of parameters
			/// </summary>
			public _cbb_(string id, ArgumentGroup parent_group) {
				// The group adds itself to its parent's children, creating that list on first use,
				// so a leaf group keeps children null rather than empty; nothing here registers it
				// in the outer hashtable.
				ident = id;
				parent = parent_group;
				// Same naming rule as GetGroup: ident "Port_3" under parent "Outlet" gives
				// "Outlet.Port_3", while a child of root keeps just "Port_3".
				name = (parent_group != null && parent_group.ident != "root") ? parent_group.name + "." + ident : ident;
				if(parent_group != null) {
					if(parent_group.children == null)
						parent_group.children = new List<ArgumentGroup>();
					parent_group.children.Add(this);
				}
			}

			/// <summary>
			/// Only this group's own parameters are searched, not its ancestors'; the Dictionary
			/// indexer throws for an unknown name and the empty catch turns that into doing
			/// nothing.
			/// </summary>
			public void SetValueMapping(string param_name, Dictionary<string, int> mo_value_mapping) {  // used for associating mo_values to certain values (name of the value -> index of the value)
				try {
					SimpleParameter simple_param = parameters[param_name];
					if(simple_param != null) {
						simple_param.mo_value_mapping = mo_value_mapping;
					}
				} catch {}
			}
			/// <summary>
			/// Like SetValueMapping it sees only local parameters; returns false when param_name is
			/// not in this group, true after setting the data type from tag_str and the
			/// store_history flag.
			/// </summary>
			public bool SetParameterType(string param_name, string tag_str, bool store_history) {
				try {
					SimpleParameter simple_param = parameters[param_name];
					if(simple_param != null) {
						simple_param.SetDataType(tag_str);
						simple_param.store_history = store_history;
						return true;
					}
				} catch {}
				return false;
			}
			/// <summary>
			/// A non-negative index makes the parameter's ResetValue create a fresh History, which
			/// is what turns recording on; returns false when the name is not local.
			/// </summary>
			public bool SetHistoryIndex(string param_name, int index) {
				try {
					SimpleParameter simple_param = parameters[param_name];
					if(simple_param != null) {
						simple_param.history_index = index;
						return true;
					}
				} catch {}
				return false;
			}

			/// <summary>
			/// Resolves in three steps: a local entry of that name is returned if it is a double
			/// and yields null otherwise, without looking further; a missing name is created here
			/// with value, min and max 0 when create is set; else the search moves to the parent
			/// with create forced off, so creation only ever happens in the starting group.
			/// old_param_name becomes the alias only of a newly created parameter.
			/// </summary>
			SimpleParameter_Double GetDoubleParameter(string param_name, string old_param_name, bool create) {
				if(parameters.ContainsKey(param_name)) {
					if(parameters[param_name] is SimpleParameter_Double)
						return (SimpleParameter_Double)parameters[param_name];
					return null;
				} else if(create) {
					SimpleParameter_Double simple_param = new SimpleParameter_Double(param_name, old_param_name, 0, 0, 0);
					parameters.Add(param_name, simple_param);
					return simple_param;
				} else if(parent != null)
					return parent.GetDoubleParameter(param_name, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Same lookup rules as GetDoubleParameter for int parameters; a new one starts with
			/// value, min and max 0.
			/// </summary>
			SimpleParameter_Int GetIntParameter(string param_name, string old_param_name, bool create) {
				if(parameters.ContainsKey(param_name)) {
					if(parameters[param_name] is SimpleParameter_Int)
						return (SimpleParameter_Int)parameters[param_name];
					return null;
				} else if(create) {
					SimpleParameter_Int simple_param = new SimpleParameter_Int(param_name, old_param_name, 0, 0, 0);
					parameters.Add(param_name, simple_param);
					return simple_param;
				} else if(parent != null)
					return parent.GetIntParameter(param_name, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Same lookup rules for strings; a new one starts with an empty string.
			/// </summary>
			SimpleParameter_String GetStringParameter(string param_name, string old_param_name, bool create) {
				if(parameters.ContainsKey(param_name)) {
					if(parameters[param_name] is SimpleParameter_String)
						return (SimpleParameter_String)parameters[param_name];
					return null;
				} else if(create) {
					SimpleParameter_String simple_param = new SimpleParameter_String(param_name, old_param_name, "");
					parameters.Add(param_name, simple_param);
					return simple_param;
				} else if(parent != null)
					return parent.GetStringParameter(param_name, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Same lookup rules for bools; a new one starts false.
			/// </summary>
			SimpleParameter_Bool GetBoolParameter(string param_name, string old_param_name, bool create) {
				if(parameters.ContainsKey(param_name)) {
					if(parameters[param_name] is SimpleParameter_Bool)
						return (SimpleParameter_Bool)parameters[param_name];
					return null;
				} else if(create) {
					SimpleParameter_Bool simple_param = new SimpleParameter_Bool(param_name, old_param_name, false);
					parameters.Add(param_name, simple_param);
					return simple_param;
				} else if(parent != null)
					return parent.GetBoolParameter(param_name, old_param_name, false);
				return null;
			}

			/// <summary>
			/// Fills param_list from this group first and then from each ancestor in turn; because
			/// existing keys are skipped, a parameter defined nearer the group hides a same-named
			/// one higher up, so a local "Gain" hides the parent's "Gain". Entries are keyed by
			/// each parameter's name, which matches its dictionary key for parameters created
			/// through AddParameter.
			/// </summary>
			Dictionary<string, SimpleParameter> CollectParams(Dictionary<string, SimpleParameter> param_list) {
				if(parameters.Count>0) {
					foreach(SimpleParameter s_param in parameters.Values) {
						if(!param_list.ContainsKey(s_param.name))
							param_list.Add(s_param.name, s_param);
					}
				}
				if(parent != null)
					parent.CollectParams(param_list);
				return param_list;
			}
			/// <summary>
			/// Each returned parameter is a MemberwiseClone, so its value fields are independent of
			/// the stored one, while reference fields such as history, unit and mo_value_mapping
			/// still point at the same objects as the originals.
			/// </summary>
			public SimpleParameter[] GetAllParameters() { // Returns array of all simple parameters (including those of the parent groups)
				Dictionary<string, SimpleParameter> all_params = new Dictionary<string, SimpleParameter>();
				CollectParams(all_params);
				SimpleParameter[] result = new SimpleParameter[all_params.Count];
				int ifield = 0;
				foreach(SimpleParameter s_param in all_params.Values) {
					SimpleParameter cloned_param = s_param.Clone();
					result[ifield++] = cloned_param;
				}
				return result;
			}

			/// <summary>
			/// Same shadowing rule as the parameter lookups: a local argument wins, create adds an
			/// empty one here, and otherwise ancestors are searched without creating. The setters
			/// below always pass create, so they never modify an ancestor's argument.
			/// </summary>
			public Argument GetArgument(string arg_name, bool create) {
				if(arguments.ContainsKey(arg_name))
					return arguments[arg_name];
				if(create) {
					Argument argument = new Argument(arg_name);
					arguments.Add(arg_name, argument);
					return argument;
				} else if(parent != null)
					return parent.GetArgument(arg_name, false);
				return null;
			}
			/// <summary>
			/// Returns null both when no group in the chain has the argument and when the nearest
			/// one found is not of type STRING; it does not go on to ancestors after a type
			/// mismatch.
			/// </summary>
			public string GetStringArgument(string arg_name) {
				Argument arg = GetArgument(arg_name, false);
				if(arg != null && arg.type == Argument.ArgumentType.STRING)
					return arg.StringVal;
				return null;
			}
			/// <summary>
			/// A missing argument and one of another type both read as false, so false cannot tell
			/// absence from a stored false.
			/// </summary>
			public bool GetBoolArgument(string arg_name) {
				Argument arg = GetArgument(arg_name, false);
				if(arg != null && arg.type == Argument.ArgumentType.BOOLEAN)
					return arg.BoolVal;
				return false;
			}
			/// <summary>
			/// Reads the n-th entry of a multi-valued string argument built by AddStringArgument; n
			/// outside 0..Count-1 gives null instead of an exception.
			/// </summary>
			public string GetStringArgument(string arg_name, int n) {
				Argument arg = GetArgument(arg_name, false);
				if(arg != null && arg.type == Argument.ArgumentType.STRING && n >= 0 && n < arg.values.Count)
					return (string)arg.values[n];
				return null;
			}
			/// <summary>
			/// Replaces whatever the local argument held with this single string, also overwriting
			/// a previous non-string type.
			/// </summary>
			public void SetStringArgument(string arg_name, string value) {
				Argument arg = GetArgument(arg_name, true);
				arg.type = Argument.ArgumentType.STRING; arg.StringVal = value;
			}
			/// <summary>
			/// Appends instead of replacing, so repeated calls build a list: after adding "a" then
			/// "b", GetStringArgument(name, 1) returns "b"; a later SetStringArgument collapses it
			/// back to one entry.
			/// </summary>
			public void AddStringArgument(string arg_name, string value) {
				Argument arg = GetArgument(arg_name, true);
				arg.type = Argument.ArgumentType.STRING; arg.values.Add(value);
			}
			/// <summary>
			/// Retypes the local argument and leaves exactly one boxed value in it.
			/// </summary>
			public void SetIntArgument(string arg_name, int value) {
				Argument arg = GetArgument(arg_name, true);
				arg.type = Argument.ArgumentType.INT;  arg.IntVal = value;
			}
			/// <summary>
			/// As with the other setters, GetBoolArgument sees this value only while the type stays
			/// BOOLEAN.
			/// </summary>
			public void SetBoolArgument(string arg_name, bool value) {
				Argument arg = GetArgument(arg_name, true);
				arg.type = Argument.ArgumentType.BOOLEAN;  arg.BoolVal = value;
			}

			/// <summary>
			/// Creates the local parameter if needed, then overwrites value, min and max; an
			/// existing start value and has_start_value are left as they were. param_name must not
			/// already name a parameter of another type in this group, because the lookup then
			/// returns null.
			/// </summary>
			public void AddParameter(string param_name, string old_param_name, double value, double min, double max) {
				SimpleParameter_Double simple_param = GetDoubleParameter(param_name, old_param_name, true);
				simple_param.real_val = value; simple_param.min = min; simple_param.max = max;
			}
			/// <summary>
			/// Also records start_value and marks it present, which is what lets ResetValue restore
			/// it later.
			/// </summary>
			public void AddParameter(string param_name, string old_param_name, double value, double min, double max, double start_value) {
				SimpleParameter_Double simple_param = GetDoubleParameter(param_name, old_param_name, true);
				simple_param.real_val = value; simple_param.min = min; simple_param.max = max; simple_param.real_start_val = start_value; simple_param.has_start_value = true;
			}
			/// <summary>
			/// Int counterpart of the double overloads, with the same rules.
			/// </summary>
			public void AddParameter(string param_name, string old_param_name, int value, int min, int max) {
				SimpleParameter_Int simple_param = GetIntParameter(param_name, old_param_name, true);
				simple_param.int_val = value; simple_param.min = min; simple_param.max = max;
			}
			public void AddParameter(string param_name, string old_param_name, int value, int min, int max, int start_value) {
				SimpleParameter_Int simple_param = GetIntParameter(param_name, old_param_name, true);
				simple_param.int_val = value; simple_param.min = min; simple_param.max = max; simple_param.int_start_val = start_value; simple_param.has_start_value = true;
			}
			/// <summary>
			/// String counterpart; only the text is set, since strings carry no range.
			/// </summary>
			public void AddParameter(string param_name, string old_param_name, string value) {
				SimpleParameter_String simple_param = GetStringParameter(param_name, old_param_name, true);
				simple_param.string_val = value;
			}
			public void AddParameter(string param_name, string old_param_name, string value, string start_value) {
				SimpleParameter_String simple_param = GetStringParameter(param_name, old_param_name, true);
				simple_param.string_val = value; simple_param.string_start_val = start_value; simple_param.has_start_value = true;
			}
			/// <summary>
			/// Bool counterpart; only the value is set.
			/// </summary>
			public void AddParameter(string param_name, string old_param_name, bool value) {
				SimpleParameter_Bool simple_param = GetBoolParameter(param_name, old_param_name, true);
				simple_param.bool_val = value;
			}
			public void AddParameter(string param_name, string old_param_name, bool value, bool start_value) {
				SimpleParameter_Bool simple_param = GetBoolParameter(param_name, old_param_name, true);
				simple_param.bool_val = value; simple_param.bool_start_val = start_value; simple_param.has_start_value = true;
			}

			#region nested type: Unit

			/// <summary>
			/// Basic unit class
			/// </summary>
			public class Unit {
				/// <summary>
				/// Base unit that every parameter starts with: it offers no unit names and
				/// GetUnitValue returns the value unchanged, so conversions only happen once unit
				/// is replaced by a subclass.
				/// </summary>
				public virtual string[] GetUnitStrings() {
					return null;
				}
				public virtual string GetUnitString() {
					return null;
				}
				/// <summary>
				/// Ignored in the base class, so SetValue overloads that pass a unit name change
				/// nothing about units unless unit is a subclass.
				/// </summary>
				public virtual void SetUnit(string unit_name) {
				}
				public virtual double GetUnitValue(double value, string unit_name) {
					return value;
				}

				#region nested type: UndefinedUnit

				/// <summary>
				/// Unit class for parameters with undefined unit
				/// </summary>
				public class UndefinedUnit : Unit {
					/// <summary>
					/// Starts at _f14f9_._e58_ until SetUnit picks another; every method delegates
					/// to _cd4_ with the stored enum value.
					/// </summary>
					public _f14f9_ undefined_unit = _f14f9_._e58_;
					public override void SetUnit(string unit_name) {
						undefined_unit = _cd4_._f1b2a_(unit_name);
					}
					public override string[] GetUnitStrings() {
						return _cd4_._f1b27_();
					}
					public override string GetUnitString() {
						return _cd4_._f1b2b_(undefined_unit);
					}
						public override double GetUnitValue(double value, string unit_name) {
						return _cd4_._f1b25_(value, undefined_unit, unit_name);
					}
				}

				#endregion
				#region nested type: TemperatureUnit

				/// <summary>
				/// Unit class for temperature
				/// </summary>
				public class TemperatureUnit : Unit {
					/// <summary>
					/// Has no initializer, so it holds the enum's default value until SetUnit runs.
					/// </summary>
					public _f14fa_ temperature_unit;
					public override void SetUnit(string unit_name) {
						temperature_unit = _cd4_._f1b21_(unit_name);
					}
					public override string[] GetUnitStrings() {
						return _cd4_._f1b1f_();
					}
					public override string GetUnitString() {
						return _cd4_._f1b22_(temperature_unit);
					}
					public override double GetUnitValue(double value, string unit_name) {
					  return _cd4_._f1b25_(value, temperature_unit, unit_name);
				  }
				}

				#endregion
				#region nested type: PressureUnit

				/// <summary>
				/// Unit class for pressure
				/// </summary>
				public class PressureUnit : Unit {
					/// <summary>
					/// Starts at _f14fb_._e5f_; like the other unit classes it parses unit names
					/// and converts values through _cd4_.
					/// </summary>
					public _f14fb_ pressure_unit = _f14fb_._e5f_;

					public override void SetUnit(string unit_name) {
					  pressure_unit = _cd4_._f1b2c_(unit_name);
				  }
					public override string[] GetUnitStrings() {
					  return _cd4_._f1b28_();
				  }
					public override string GetUnitString() {
					  return _cd4_._f1b2d_(pressure_unit);
				  }
					public override double GetUnitValue(double value, string unit_name) {
					  return _cd4_._f1b25_(value, pressure_unit, unit_name);
				  }
				}

				#endregion
			}

			#endregion
			#region nested type: SimpleParameter

			/// <summary>
			/// Simple parameter is the base class from which parameters with different data types inherit (e.g. SimpleParameter_Double)
			/// </summary>
			public class _cc3_ {
				/// <summary>
				/// Left at Var, the enum's first member, until SetDataType is called.
				/// </summary>
				public DataType data_type;
				public string name;
				public string alias;
				public string switch_sound;
				public bool has_start_value = false;  // True if a starting value is defined for the parameter. Used when resetting.
				public bool store_history = true;
				public int history_index = -1;      // If non-negative, the parameter's values are recorded in a history
				public Dictionary<string, int> mo_value_mapping = null; // Used for  mapping: value of related mo_proc slot -> value of this string in GUI
				/// <summary>
				/// Stays null until ResetValue runs with history_index &gt;= 0; while it is null,
				/// the timed SetValue overloads record nothing.
				/// </summary>
				public History history;
				/// <summary>
				/// Each parameter gets its own base Unit instance.
				/// </summary>
				public ArgumentGroup.Unit unit = new ArgumentGroup.Unit();
				public DataType _f19d1_ { get { return data_type; } set { data_type = value; } }
				public string _f19e6_() { return GetDataTypeString(); }


				public override string ToString() {
					return name.ToString();
				}

				/// <summary>
				/// Performs shallow copy of the parameter
				/// </summary>
				/// <returns></returns>
				public SimpleParameter Clone() { // Returns copy of this parameter (does a shallow copy in C# terms)
					// The copy keeps the runtime subclass, so a cloned double parameter is still a
					// SimpleParameter_Double.
					return (SimpleParameter)MemberwiseClone();
				}

				/// <summary>
				/// Set parameter's data type
				/// </summary>
				public void SetDataType(string tag_str) {
					// Tags are matched exactly and case-sensitively; any other text, including
					// null or "VAR", selects Var.
					if(tag_str == "output")
						data_type = DataType.Output;
					else if(tag_str == "const")
						data_type = DataType.Const;
					else if(tag_str == "parameter")
						data_type = DataType.Parameter;
					else if(tag_str == "state")
						data_type = DataType.State;
					else data_type = DataType.Var;
				}

				/// <summary>
				/// Prints the current data type of the parameter to a string
				/// </summary>
				public string GetDataTypeString() {
					// Var is reported as upper-case "VAR", which SetDataType maps back to Var
					// through its fallback, so the string round-trips.
					if(data_type == DataType.Output) return "output";
					if(data_type == DataType.Const) return "const";
					if(data_type == DataType.Parameter) return "parameter";
					if(data_type == DataType.State) return "state";
					return "VAR";
				}

				/// <summary>
				/// Resets the parameter values to its initial state. Returns true if the value was changed, false otherwise
				/// </summary>
				public virtual bool ResetValue() {
					// The base ResetValue and SetValue overloads do nothing and report no change;
					// subclasses override the overloads they support, and any overload a subclass
					// does not override falls back to this no-op.
					return false;
				}

				/// <summary>
				/// Sets the parameter's value from an integer. Returns true if the value was changed, false otherwise
				/// </summary>
				public virtual bool SetValue(int value, string unit_name) {
					return false;
				}

				/// <summary>
				/// Sets the parameter's value from a double. Returns true if the value was changed, false otherwise
				/// </summary>
				public virtual bool SetValue(double value, string unit_name) {
					return false;
				}
				/// <summary>
				/// Sets the parameter's value from a double. Returns true if the value was changed, false otherwise
				/// </summary>
				public virtual bool SetValue(double time, double value) {
					return false;
				}
				/// <summary>
				/// Sets the parameter's value from an integer. Returns true if the value was changed, false otherwise
				/// </summary>
				public virtual bool SetValue(double time, int value) {
					return false;
				}

				/// <summary>
				/// Discards TryAddToHistory's result, so a caller that needs to know whether a
				/// point was stored must call TryAddToHistory.
				/// </summary>
				public void AddToHistory(double time, double value) {
					TryAddToHistory(time, value);
				}
				/// <summary>
				/// Returns true only when a new point is appended. With fewer than three points
				/// every value is appended, repeats included; from three on, an exact repeat of the
				/// last time and value is dropped. With (0.9, 4), (1.0, 5), (1.02, 5) stored,
				/// adding (1.05, 5) turns the last point into (1.05, 5) and returns false, so a
				/// flat run keeps just its first and latest points.
				/// </summary>
				public bool TryAddToHistory(double time, double value) {
					if(history != null) {
            // Locks on the history object itself, so other code locking it excludes concurrent
            // appends; the locked flag is a separate switch checked inside.
            lock(history) { 
							if(history.locked)		// If the history is locked
							  return false;
						int count = history.Count;
						if(count > 2) {
							double last_t = history.t(count-1);
							double last_v = history.v(count-1);
							if(Math.Abs(time-last_t) < 0.00000001 && Math.Abs(value-last_v) < 0.00000001)
							  return false;
							if(Math.Abs(value-last_v) < 0.00000001 && (int)(time*10) == (int)(history.t(count-1)*10)) { // If the value equals the last two values within the same tenth of a second, only move the time of the last one
								double last2_v = history.v(count-2);
								if(Math.Abs(value-last2_v) < 0.00000001) {
									history.SetTime(count-1, time);
								  return false;
								}
							}
						}
						history.Add(time, value); return true;
						}
					} else
						return false;
				}

				/// <summary>
				/// Sets the parameter's value from a string. Returns true if the value was changed, false otherwise
				/// </summary>
				public virtual bool SetValue(string value) {
					return false;
				}
				/// <summary>
				/// Sets the parameter's value from a string.
				/// </summary>
				public virtual void SetValue(string value, string unit_name) {
				}
				/// <summary>
				/// Sets the parameter's value from a bool. Does not return any boolean value.
				/// </summary>
				public virtual void SetValue(bool value) {
				}

				/// <summary>
				/// Gets a string representation of the parameter's value
				/// </summary>
				public virtual string GetValueString() {
					return null;
				}
				/// <summary>
				/// Subclasses that do not override this ignore decimals and return their plain
				/// value string.
				/// </summary>
				public virtual string GetValueString(int decimals) {
					return GetValueString();
				}

				/// <summary>
				/// Gets a string representation of the minimal and maximal values of the parameter
				/// </summary>
				public virtual string GetMinMaxString(string unit_name) {
					return null;
				}

				/// <summary>
				/// Gets double value of the parameter
				/// </summary>
				public virtual double GetValue(string unit_name) {
					return 0.0;
				}
				/// <summary>
				/// Gets previous double value of the parameter
				/// </summary>
				public virtual double GetPreviousValue(string unit_name) {
					return 0.0;
				}
				/// <summary>
				/// Gets minimal double value of the parameter
				/// </summary>
				public virtual double GetMinValue(string unit_name) {
					return 0.0;
				}
				/// <summary>
				/// Gets maximal double value of the parameter
				/// </summary>
				public virtual double GetMaxValue(string unit_name) {
					return 0.0;
				}

				#region nested type: History

				/// <summary>
				/// Recorded (time, value) pairs for one parameter. Recent points stay in values; as
				/// time advances, Add moves older points into compressed_blocks, so values holds
				/// only the newest part and indices into it shift whenever a block is cut.
				/// min_value and max_value track values passed to Add and Set, including ones later
				/// compressed.
				/// </summary>
				public class _cc4_ : IEnumerable {

					public bool locked = false;        // Lock flag - while set, no values are added to the history
					public struct HistoryPoint { // A single point
						public double t;
						public double v;
						public HistoryPoint(double x, double y) {
							t = x; v = y;
						}
						public HistoryPoint(PointD p) {
							t = p.X; v = p.Y;
						}
						public override string ToString() {
							return string.Format("{0:G} ; {1:G}", t, v);
						}
					}

					public List<HistoryPoint> values = new List<HistoryPoint>();

					#region Compressed part of data

					/// <summary>
					/// Add sets exactly one of points and coefficients: coefficients when a
					/// degree-5 polynomial matches every raw point within 0.01, points otherwise.
					/// start_time and end_time are filled only for polynomial blocks.
					/// </summary>
					public struct CompressedBlock {  // A compressed block of points
						public PointD[] points;
						public double[] coefficients;  // polynomial approximations of the data

						public double start_time;  // Start time
						public double end_time;  // End time
						public double min_value;  // Min value of the sequence (approximated)
						public double max_value;  // Max value of the sequence (approximated)
					}
					public List<CompressedBlock> compressed_blocks = new List<CompressedBlock>();
					/// <summary>
					/// These start at opposite extremes so the first added value sets both.
					/// </summary>
					public double min_value = double.MaxValue;    // Minimal value in the history
					public double max_value = double.MinValue;    // Maximal value in the history

					public double length_minutes = 1;     // Length of the history in minutes

					#endregion

					/// <summary>
					/// Returns the value at the given index
					/// </summary>
					public HistoryPoint Value(int index) {
						return values[index];
					}

					/// <summary>
					/// Returns the time value (in seconds) at the given index
					/// </summary>
					public double t(int index) {
						return values[index].t;
					}
					/// <summary>
					/// Returns the value at the given index
					/// </summary>
					public double v(int index) {
						return values[index].v;
					}


					/// <summary>
					/// Builds Newton divided differences of the points in place, then expands the
					/// Newton form into plain power coefficients, so coeff[i] multiplies x^i as
					/// EvaluatePolynomial expects. For points (0, 1) and (1, 3) the divided
					/// differences are 1 and 2 and the result is [1, 2], that is 1 + 2x. The X
					/// values must be distinct, since their differences are divisors.
					/// </summary>
					private double[] ComputeCoefficients(PointD[] points) {
						int n = points.Length - 1;
						double[] divDiff = new double[n + 1];
						for(int i=0; i<=n; i++)
							divDiff[i] = points[i].Y;
						for(int j=1; j<=n; j++) {
							for(int i=n; i>=j; i--) divDiff[i] = (divDiff[i] - divDiff[i-1]) / (points[i].X - points[i-j].X);
						}
						double[] coeff = new double[n + 1];
						for(int i=0; i<=n; i++) coeff[i] = divDiff[i];
						for(int k=0; k<=n-1; k++)	for(int i=n-1; i>=k; i--) coeff[i] -= points[i-k].X * coeff[i+1];
						return coeff;
					}
					/// <summary>
					/// Sums coeff[i]·x^i term by term, keeping the running power in xn; coeff [1,
					/// 2, 3] at x = 2 gives 1 + 4 + 12 = 17.
					/// </summary>
					public static double EvaluatePolynomial(double x, double[] coeff) {
						double result = coeff[0];
						double xn = x;
						for(int i=1; i<coeff.Length; i++, xn *= x)
							result += xn * coeff[i];
						return result;
					}

					/// <summary>
					/// Adds a new value to the history
					/// </summary>
					public void Add(double t, double value) {
						if(value < min_value) min_value = value;
						if(value > max_value) max_value = value;
						time = t;
						// A block is cut when the current time's tenth-of-a-second index, less
						// one, exceeds the number of blocks so far: with no blocks and t = 0.25,
						// (int)2.5 - 1 = 1 > 0, so points earlier than t = 0.1 are compressed.
						// Only one block is added per call, so after a jump in time the block
						// count catches up over several later calls.
						if((int)(t*10)-1 > compressed_blocks.Count) {
							CompressedBlock compressed_block;

							List<PointD> points = new List<PointD>(values.Count);
							double min_val = double.MaxValue;
							double max_val = double.MinValue;
							for(int i=0; i<=values.Count; i++) {
								// The first point whose tenth-of-a-second index reaches
								// (int)(t*10)-1 ends the block. Every point before it goes into
								// the block and is then dropped from values. If no stored point
								// reaches it, all stored points go into the block.
								if(i == values.Count || values[i].t * 10 >= (int)(t*10) - 1) {
				// Every field of the local struct is assigned before it is added to the list,
				// because C# requires a struct local to be definitely assigned before it is passed
				// by value.
				compressed_block.points = null;
				compressed_block.coefficients = null;
				compressed_block.start_time = 0;
				compressed_block.end_time = 0;
				compressed_block.min_value = 0;
				compressed_block.max_value = 0;

									// Removes exactly the points copied into points, so the first
									// point at or after the cut and everything later stay in
									// values.
									values.RemoveRange(0, i);
									int loc_degree = 5;
									bool is_polynomial = false;
									// A fit is tried only with at least eight points; fewer are
									// always stored raw, including an empty block when no point
									// falls before the cut, whose min and max stay at
									// double.MaxValue and double.MinValue.
									if(points.Count > loc_degree + 2) {
										PointD[] interp_points = new PointD[loc_degree+1];
										// Times are shifted by the block's index in tenths of a
										// second and scaled by 10 before fitting, so block k must
										// be evaluated as EvaluatePolynomial((t - k / 10) * 10,
										// coefficients); k is the block's position in
										// compressed_blocks, which equals Count at this point.
										double min_t = compressed_blocks.Count / 10f;
										interp_points[0] = new PointD((points[0].X - min_t)*10, points[0].Y);
										// The six interpolation nodes are the first point, the
										// points at Count*j/5 for j = 1..4, and the last point;
										// with 10 points that picks indices 0, 2, 4, 6, 8 and 9.
										for(int j=1; j<loc_degree; j++) {
											PointD pt = points[(points.Count * j) / loc_degree];
											interp_points[j] = new PointD((pt.X-min_t)*10, pt.Y);
										}   
										PointD last_pt = points[points.Count-1];
										interp_points[loc_degree] = new PointD((last_pt.X-min_t)*10, last_pt.Y);
										double[] coeff = ComputeCoefficients(interp_points);
										is_polynomial = true;
										// The polynomial is accepted only if it reproduces every
										// raw point within 0.01; the first miss ends the check and
										// the block falls back to raw points.
										for(int i1=0; i1<points.Count; i1++) {
											PointD pt = points[i1];
											double y = EvaluatePolynomial((pt.X-min_t)*10, coeff);
											if(Math.Abs(y - points[i1].Y) > 0.01) {
												is_polynomial = false;
												break;
											} else {
												if(i1 > 0) { // For flat segments, also check the error between the two neighbouring points
													if(Math.Abs((points[i1].Y - points[i1-1].Y)) < 0.000001) {
														if(points[i1].X - points[i1-1].X > 0.01) {
															PointD pt1 = points[i1-1];
															// The curve is sampled every 0.005 s between the two
															// equal neighbours, so a curve that matches both
															// ends but swings more than 0.01 away from the flat
															// value in between is rejected.
															for(double x=pt1.X; x<points[i1].X; x += 0.005) { 
																y = EvaluatePolynomial((x-min_t)*10, coeff);
																if(Math.Abs(y - points[i1].Y) > 0.01) {
																	is_polynomial = false;
																	break;
																}
															}
															if(!is_polynomial) {
																break;
															}
														}
													}
												}
											}
										}
										if(is_polynomial) {
											compressed_block.coefficients = coeff;
											compressed_block.start_time = points[0].X;
											compressed_block.end_time = points[points.Count-1].X;
										}
									}
									if(!(is_polynomial)) // If not polynomial, just store the points.
										compressed_block.points = points.ToArray();
									// min and max come from the raw values even for a polynomial
									// block, so they bound the stored samples rather than the
									// fitted curve.
									compressed_block.min_value = min_val;
									compressed_block.max_value = max_val;
									compressed_blocks.Add(compressed_block);
									break;
								}
								double pt_value = values[i].v;
								if(pt_value < min_val) min_val = pt_value;
								if(pt_value > max_val) max_val = pt_value;
								points.Add(new PointD(values[i].t, pt_value));
							}
						}
						// The new point is appended after any compression, so it never belongs to
						// the block cut during this call.
						values.Add(new HistoryPoint(t, value));
					}
					/// <summary>
					/// Sets the value directly 
					/// </summary>
					public void Set(int index, double t, double value) {
						// Overwrites a point in the uncompressed part and widens min and max as
						// Add does; index counts from the oldest point still in values.
						if(value < min_value) min_value = value;
						if(value > max_value) max_value = value;
						time = t;
						values[index] = new HistoryPoint(t, value);
					}
					/// <summary>
					/// Changes the time of the value at the given index
					/// </summary>
					public void SetTime(int index, double t) {
						// Only the time changes and min and max are untouched because the value is
						// kept; TryAddToHistory uses this to stretch a flat run.
						time = t;
						values[index] = new HistoryPoint(t, values[index].v);
					}
					/// <summary>
					/// Changes a given value of the history
					/// </summary>
					public void SetValueAt(int index, double value) {
						// Unlike Set, this leaves time unchanged.
						if(value < min_value) min_value = value;
					  else if(value > max_value) max_value = value;
						values[index] = new HistoryPoint(values[index].t, value);
					}

					/// <summary>
					/// Time of the most recently added or changed value
					/// </summary>
					public double time;
					public double current_value;

					/// <summary>
					/// The total number of values in the history
					/// </summary>
					public int Count {
						get { return values.Count; }
					}

					/// <summary>
					/// Enumerates only the uncompressed points in values, boxed as HistoryPoint;
					/// compressed blocks are not included.
					/// </summary>
					IEnumerator IEnumerable.GetEnumerator() {
						foreach(HistoryPoint point in values)
							yield return point;
					}
				}

				#endregion
				/// <summary>
				/// Var is the first member and therefore the default value of a data_type field.
				/// </summary>
				public enum _f19d0_ { Var, Parameter, Const, State, Output }
			}

			#endregion
			#region nested type: SimpleParameter_Double

			/// <summary>
			/// previous_real_val keeps the value from before the latest SetValue or ResetValue and
			/// is read by GetPreviousValue; min and max are stored for reporting, and SetValue does
			/// not clamp to them.
			/// </summary>
			public class _cc5_ : SimpleParameter {
	  		public double real_val;

				public double min, max;  // Permitted range of the parameter
				public double real_start_val;
				public double previous_real_val;

				public static NumberFormatInfo number_format = (new CultureInfo("en-US", false)).NumberFormat; // To ensure number parsing with a dot as decimal separator

				/// <summary>
				/// A parameter that represent a double value
				/// </summary>
				/// <param name="value">Current value</param>
				/// <param name="min_value">Minimal value</param>
				/// <param name="max_value">Maximal value</param>

			  public _cc5_(string param_name, string old_slot_name, double value, double min_value, double max_value, double start_value) {
			  	name = param_name; alias = old_slot_name; real_val = value; min = min_value; max = max_value;
						real_start_val = start_value; has_start_value = true;
			  }
			  public _cc5_(string param_name, string old_slot_name, double value, double min_value, double max_value) {
			  	name = param_name; alias = old_slot_name; real_val = value; min = min_value; max = max_value;
			  }
			  /// <summary>
			  /// Starts a fresh, empty History whenever history_index is non-negative, even when
			  /// the value does not change, dropping points recorded so far. The value is restored
			  /// only if a start value exists and _cd2_._f1b01_ reports it as unequal to the
			  /// current one; previous_real_val is set too, so GetPreviousValue then equals the
			  /// current value.
			  /// </summary>
			  public override bool ResetValue() {
				  if(history_index >= 0)
					  history = new History();
			  	if(has_start_value && !_cd2_._f1b01_(real_val, real_start_val)) {
					  real_val = previous_real_val = real_start_val;
					  return true;
				  } else
			  		return false;
			  }
			  /// <summary>
			  /// The only double overload that records history, and only once ResetValue has
			  /// created one; the change flag is computed before the assignment and does not depend
			  /// on whether the history kept the point.
			  /// </summary>
			  public override bool SetValue(double time, double value) {
				  bool changed = !_cd2_._f1b01_(real_val, value);
				  previous_real_val = real_val;
				  real_val = value;
				  if(history != null) AddToHistory(time, value);
				  return changed;
			  }
			  public override bool SetValue(int value, string unit_name) {
				  // Compares against the value cast to float, then stores the full int.
				  bool changed = !_cd2_._f1b01_(real_val, (float)value);
					unit.SetUnit(unit_name);
				  previous_real_val = real_val;
				  real_val = value;
				  return changed;
			  }
			  public override bool SetValue(double value, string unit_name) {
				  bool changed = !_cd2_._f1b01_(real_val, value);
					unit.SetUnit(unit_name);
				  previous_real_val = real_val;
				  real_val = value;
				  return changed;
			  }
			  /// <summary>
			  /// A comma is first turned into a dot, so "3,5" parses as 3.5; text such as "1,234.5"
			  /// becomes "1.234.5", fails to parse, and the exception is swallowed, leaving the
			  /// value unchanged.
			  /// </summary>
			  public override void SetValue(string value, string unit_name) {
				  try {
					  SetValue(double.Parse(value.Replace(',', '.'), number_format), unit_name);
				  } catch {}
			  }

			  /// <summary>
			  /// Rounds to four decimals, then keeps at most five significant digits: 3.14159265
			  /// shows as "3.1416" and 12345.678 as "12346".
			  /// </summary>
			  public override string GetValueString() {
				  return string.Format(number_format, "{0:G5}", Math.Round(real_val, 4));
			  }
				/// <summary>
				/// decimals sets decimal places for rounding but significant digits for formatting:
				/// with decimals 2, 3.14159 gives "3.14", while 123.456 rounds to 123.46 and prints
				/// as "123". A negative count prints the unrounded value in the default G format.
				/// </summary>
				public override string GetValueString(int decimals) {
					if(decimals < 0)
						return string.Format(number_format, "{0:G}", real_val);
					else
						return string.Format(number_format, "{0:G" + (decimals+1) + "}", Math.Round(real_val, decimals));
			  }

			  /// <summary>
			  /// Converts min and max with the same unit object as values and appends unit_name:
			  /// with the base Unit, min 0, max 100 and unit_name "K" give "(0 .. 100 K)".
			  /// </summary>
			  public override string GetMinMaxString(string unit_name) {
				  return string.Format(number_format, "({0:G5} .. {1:G5} {2})", unit.GetUnitValue(min, unit_name), unit.GetUnitValue(max, unit_name), unit_name);
			  }
			  /// <summary>
			  /// Each getter passes the stored number through unit.GetUnitValue, which returns it
			  /// unchanged for the base Unit.
			  /// </summary>
			  public override double GetValue(string unit_name) {
					return unit.GetUnitValue(real_val, unit_name);
			  }
			  public override double GetPreviousValue(string unit_name) {
					return unit.GetUnitValue(previous_real_val, unit_name);
			  }
			  public override double GetMinValue(string unit_name) {
					return unit.GetUnitValue(min, unit_name);
			  }
			  public override double GetMaxValue(string unit_name) {
					return unit.GetUnitValue(max, unit_name);
			  }
			}

			#endregion
			#region nested type: SimpleParameter_Int

			/// <summary>
			/// Int counterpart of the double parameter; values arrive as ints or rounded doubles
			/// and are compared exactly.
			/// </summary>
			public class _cc6_ : SimpleParameter {
	  		public int int_val;

				public int min, max;  // Permitted range of the parameter
				public int int_start_val;
				public int previous_int_val;

				/// <summary>
				/// A parameter that represent an int value
				/// </summary>
				/// <param name="value">Current value</param>
				/// <param name="min_value">Minimal value</param>
				/// <param name="max_value">Maximal value</param>

			  public _cc6_(string param_name, string old_slot_name, int value, int min_value, int max_value, int start_value) {
			  	name = param_name; alias = old_slot_name; int_val = value; min = min_value; max = max_value;
						int_start_val = start_value; has_start_value = true;
			  }
			  public _cc6_(string param_name, string old_slot_name, int value, int min_value, int max_value) {
			  	name = param_name; alias = old_slot_name; int_val = value; min = min_value; max = max_value;
			  }
			  /// <summary>
			  /// Same reset rules as the double parameter, with an exact int comparison.
			  /// </summary>
			  public override bool ResetValue() {
				  if(history_index >= 0)
					  history = new History();
			  	if(has_start_value && int_val != int_start_val) {
					  int_val = previous_int_val = int_start_val;
					  return true;
				  } else
			  		return false;
			  }
			  /// <summary>
			  /// Records the int into history as a double when a history exists.
			  /// </summary>
			  public override bool SetValue(double time, int value) {
				  bool changed = int_val != value;
				  previous_int_val = int_val;
				  int_val = value;
				  if(history != null) AddToHistory(time, value);
				  return changed;
			  }
			  public override bool SetValue(int value, string unit_name) {
				  bool changed = int_val != value;
					unit.SetUnit(unit_name);
				  previous_int_val = int_val;
				  int_val = value;
				  return changed;
			  }
			  public override bool SetValue(double value, string unit_name) {
				  // Math.Round rounds halves to the even neighbour by default, so 2.5 becomes 2
				  // and 3.5 becomes 4.
				  int vali = (int)Math.Round(value);
				  bool changed = int_val != vali;
					unit.SetUnit(unit_name);
				  previous_int_val = int_val;
				  int_val = vali;
				  return changed;
			  }
			  /// <summary>
			  /// Parses with the current culture's integer rules; text that does not parse leaves
			  /// the value unchanged.
			  /// </summary>
			  public override void SetValue(string value, string unit_name) {
				  try {
					  SetValue(int.Parse(value), unit_name);
				  } catch {}
			  }

			  public override string GetValueString() {
					return int_val.ToString();
			  }
			  public override double GetValue(string unit_name) {
					return unit.GetUnitValue(int_val, unit_name);
			  }
			  public override double GetPreviousValue(string unit_name) {
					return unit.GetUnitValue(previous_int_val, unit_name);
			  }
			  /// <summary>
			  /// Reports the raw min and max without unit conversion and ignores unit_name.
			  /// </summary>
			  public override string GetMinMaxString(string unit_name) {
				  return string.Format("({0:D} .. {1:D})", min, max);
			  }
			}

			#endregion
			#region nested type: SimpleParameter_String

			/// <summary>
			/// Text parameter that can also be driven by integer codes, translated through
			/// mo_value_mapping from name to index.
			/// </summary>
			public class _cc7_ : SimpleParameter {
	  		public string string_val;
				public string string_start_val;

				/// <summary>
				/// A parameter that represent a string value
				/// </summary>
			  public _cc7_(string param_name, string old_slot_name, string value) {
			  	name = param_name; alias = old_slot_name; string_val = value;
			  }
			  public _cc7_(string param_name, string old_slot_name, string value, string start_value) {
			  	name = param_name; alias = old_slot_name; string_val = value;
						string_start_val = start_value; has_start_value = true;
			  }
			  /// <summary>
			  /// Same reset rules as the other parameters, using ordinal string equality.
			  /// </summary>
			  public override bool ResetValue() {
				  if(history_index >= 0)
					  history = new History();
			  	if(has_start_value && string_val != string_start_val) {
					  string_val = string_start_val;
					  return true;
				  } else
			  		return false;
			  }
			  public override bool SetValue(string value) {
				  if(string_val != value) {
				  	string_val = value;
				  	return true;
				  }
				  return false;
			  }
			  /// <summary>
			  /// With a mapping, the first key whose index equals value is taken, so {"LOW": 0,
			  /// "HIGH": 1} with 1 gives "HIGH"; when no key matches, string_val stays as it was
			  /// and the result is false. unit_name is not used.
			  /// </summary>
			  public override bool SetValue(int value, string unit_name) {
					string old_value = string_val;
					if(mo_value_mapping != null) {
						foreach(string s_opt in mo_value_mapping.Keys) {
							if(mo_value_mapping[s_opt] == value) {
								string_val = s_opt;   break;
							}
						}
					} 
					else
						string_val = (value == 0)? "OPEN" : "CLOSED"; // For backward compatibility (before 5.0)
				  return old_value != string_val;
			  }
			  /// <summary>
			  /// Same translation as the overload above, plus recording the raw integer code, not
			  /// the text, in the history.
			  /// </summary>
			  public override bool SetValue(double time, int value) {
					string old_value = string_val;
					if(mo_value_mapping != null) {
						foreach(string s_opt in mo_value_mapping.Keys) {
							if(mo_value_mapping[s_opt] == value) {
								string_val = s_opt;   break;
							}
						}
					} 
					else
						string_val = (value == 0)? "OPEN" : "CLOSED"; // For backward compatibility (before 5.0)
				  if(history != null) AddToHistory(time, value);
				  return old_value != string_val;
			  }

			  /// <summary>
			  /// Sets the text without reporting a change; SetValue(string) is the overload that
			  /// says whether it differed.
			  /// </summary>
			  public override void SetValue(string value, string unit_name) {
				  string_val = value;
			  }
			  public override string GetValueString() {
				  return string_val;
			  }
			}

			#endregion
			#region nested type: SimpleParameter_Bool

			/// <summary>
			/// Bool parameter whose setters neither report a change nor record history.
			/// </summary>
			public class _cc8_ : SimpleParameter {
	  		public bool bool_val;
				public bool bool_start_val;

				/// <summary>
				/// A parameter that represent a boolean value
				/// </summary>
			  public _cc8_(string param_name, string old_slot_name, bool value) {
			  	name = param_name; alias = old_slot_name; bool_val = value;
			  }
			  public _cc8_(string param_name, string old_slot_name, bool value, bool start_value) {
			  	name = param_name; alias = old_slot_name; bool_val = value;
						bool_start_val = start_value; has_start_value = true;
			  }
			  public override bool ResetValue() {
			  	if(history_index >= 0)
			  		history = new History();
			  	if(has_start_value && bool_val != bool_start_val) {
					  bool_val = bool_start_val;
					  return true;
				  } else
			  		return false;
			  }
			  public override void SetValue(bool value) {
				  bool_val = value;
			  }
				/// <summary>
				/// bool.Parse accepts "true" or "false" in any letter case with surrounding
				/// whitespace; anything else throws and is swallowed, leaving bool_val as it was.
				/// </summary>
				public override void SetValue(string value, string unit_name) {
					try {
						SetValue(bool.Parse(value));
					} catch {}
				}
				/// <summary>
				/// Produces "True" or "False", which SetValue(string, string) parses back.
				/// </summary>
				public override string GetValueString() {
				  return bool_val.ToString();
			  }

			}

			#endregion
			#region nested type: Argument

			/// <summary>
			/// Simple parameter of an undefined data type
			/// </summary>
			public class Argument {
				/// <summary>
				/// All data lives in values; type is set by the group's setters, not by these
				/// properties.
				/// </summary>
				public string name;
				public ArgumentType type;

				/// <summary>
				/// Each typed getter casts values[0], which needs at least one entry of exactly
				/// that boxed type; each setter replaces a single entry in place or else clears the
				/// list so exactly one value remains, so three strings added by AddStringArgument
				/// become one int after IntVal = 7.
				/// </summary>
				public int IntVal {
					get { return (int)values[0]; }
					set {
						if(values.Count == 1)
							values[0] = value;
						else {
							values.Clear();
							values.Add(value);
						}
					}
				}
				public double DoubleVal {
					get { return (double)values[0]; }
					set {
						if(values.Count == 1)
							values[0] = value;
						else {
							values.Clear(); values.Add(value);
						}
					}
				}
				public string StringVal {
					get { return (string)values[0]; }
					set {
						if(values.Count == 1)
							values[0] = value;
						else {
							values.Clear(); values.Add(value);
						}
					}
				}
				public bool BoolVal {
					get { return (bool)values[0]; }
					set {
						if(values.Count == 1)
							values[0] = value;
						else {
							values.Clear(); values.Add(value);
						}
					}
				}

				public ArgumentGroup SymbolVal { // Only used for type SYMBOL loaded from saved ProcessBlocks
					get { return (ArgumentGroup)values[0]; }
					set {
						if(values.Count == 1)
							values[0] = value;
						else {
							values.Clear(); values.Add(value);
						}
					}
				}
				/// <summary>
				/// Boxed values of mixed kinds; more than one entry only arises through appending,
				/// as AddStringArgument does.
				/// </summary>
				public ArrayList values = new ArrayList();

				/// <summary>
				/// An argument (an undefined type of a simple parameter)
				/// </summary>
				public Argument(string arg_name) {
					name = arg_name;
				}

				/// <summary>
				/// Of these, only INT, STRING and BOOLEAN are assigned by the group's setters.
				/// </summary>
				public enum ArgumentType { INT, FLOAT, STRING, BOOLEAN, SYMBOL, OBJECT }

			}

			#endregion

		}

		#endregion

	}

	#endregion
}
