/*
 * Writes a tree of _cfa_ nodes as nested XML and reshapes the slot lists those nodes carry.
 * _f1f7b_ walks the tree depth-first. For each non-root node it writes one element holding a child
 * element per slot, a "facet" element per slot facet, and, when a two-state switch slot is found,
 * generated event-handler markup. _f1f88_ moves slot names that recur across all children up into
 * the parent's _f1fb9_, working bottom-up. _f1f89_ deletes unwanted slots from every node. Both
 * reshaping methods edit the _f1fb9_ list that _f1f7b_ reads, so they change the output only if
 * they run before it. Two delegate types for callbacks are declared at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Text;

namespace GalriVia
{
  public partial class _cf4_
  {
	  private partial class _cfa_
	  {
		  /// <summary>
		  /// Writes this node and then its subtree to output. A node named "root" writes no element
		  /// of its own, so its children become siblings at the writer's current level. The
		  /// switch-related locals below are shared by all slots of one node: if several slots
		  /// match, the last match wins.
		  /// </summary>
		  public void _f1f7b_(XmlWriter output)
		  {
			  // Real values are formatted with the invariant en-US number format, so 1.5 is always
			  // written as "1.5" and never "1,5" on machines with other regional settings.
			  NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;
			  if (name != "root")
			  {
				  Dictionary<string, string> pictures = new Dictionary<string, string>();
				  Dictionary<string, int> modeValues = new Dictionary<string, int>();
				  string switchVar = null;
				  bool isTouchSwitch = false;
				  bool isUserSwitch = false;
				  string activeValue = null;
				  string switchSound = null;
				  output.WriteStartElement(_f1d6c_);
				  output.WriteAttributeString(_f1d62_, name);
				  if (_fb64_ != null && _fb64_.Length > 0)
					  output.WriteAttributeString(_f1d7b_, _fb64_);
				  if (_fc71_ != null && _fc71_.Length > 0)
					  output.WriteAttributeString(_f1d6d_, _fc71_);
				  // Slots are written in list order. Companion slots (_MIN, _MAX, _RESET) are read
				  // by searching the whole list, so their position does not matter.
				  foreach (_cda_._cdb_._cdc_ slot in _f1fb9_)
				  {
					  bool isSimVar = true;
					  // Slots ending in _MIN, _MAX, _FEST or _RESET are never written on their
					  // own. _MIN and _MAX feed the range attributes of their base Real slot, and
					  // _RESET changes the element name of its base slot.
					  if (!slot.name.EndsWith("_MIN") &&
						  !slot.name.EndsWith("_MAX") &&
						  !slot.name.EndsWith("_FEST") &&
						  !slot.name.EndsWith("_RESET"))
					  {
						  string elementName = "VAR";
						  // The element name is settled by checks that each overwrite the last. A
						  // slot with a MoName attribute starts as _f1d79_. It becomes _f1d6e_ if
						  // listed in all_mo_params, then _f1d6f_ if listed in all_mo_const, then
						  // _f1d78_ if a "<name>_RESET" sibling exists.
						  if (slot._f1a00_("MoName") != null)
						  {

							  elementName = _f1d79_;
							  _cda_._cdb_._cdc_ moParams = this._f19ff_("all_mo_params");
							  if (moParams != null)
								  foreach (string paramName in moParams._f19f9_)
									  if (paramName == slot.name)
									  {
										  elementName = _f1d6e_;
										  break;
									  }
							  _cda_._cdb_._cdc_ moConsts = this._f19ff_("all_mo_const");
							  if (moConsts != null)
								  foreach (string constName in moConsts._f19f9_)
									  if (constName == slot.name)
									  {
										  elementName = _f1d6f_;
										  break;
									  }
							  foreach (_cda_._cdb_._cdc_ other in _f1fb9_)
								  if (other.name == slot.name + "_RESET")
								  {
									  elementName = _f1d78_;
									  break;
								  }
						  }

						  // Any VALUECLASS attribute forces the name _f1d78_, except on the slot
						  // named PRESSURE, whose value class is dropped here and also not written
						  // as an attribute later.
						  string valueClass = slot._f1a00_("VALUECLASS");
						  if (slot.name == "PRESSURE")
							  valueClass = null;
						  if (valueClass != null)
							  elementName = _f1d78_;

						  // Each value of MoGateMapping becomes its own _f1d20_ element with a
						  // 1-based index. For example, values ["A","B"] give index "1" and "2",
						  // both with -1 in _f1d7e_ and _f1d7f_.
						  if (slot.name == "MoGateMapping")
						  {
							  for (int i = 0; i < slot._f19f9_.Count; i++)
							  {
								  output.WriteStartElement(_f1d20_);
								  output.WriteAttributeString(_f1d62_, (string)slot._f19f9_[i]);
								  output.WriteAttributeString(_f1d7b_, String.Format("{0:D}", i + 1));
								  output.WriteAttributeString(_f1d7e_, "-1");
								  output.WriteAttributeString(_f1d7f_, "-1");
								  output.WriteEndElement();
							  }
						  }
						  else if (slot.name == "MoLabelMapping")
						  {
							  for (int i = 0; i < slot._f19f9_.Count; i++)
							  {
								  output.WriteStartElement(_f1d20_);
								  output.WriteAttributeString(_f1d62_, (string)slot._f19f9_[i]);
								  output.WriteAttributeString(_f1d7b_, String.Format("{0:D}", i + 1));
								  // The label attributes come from this node's label_type and
								  // label_comp values, not from the slot. They are therefore the
								  // same for every mapped entry.
								  output.WriteAttributeString(_f1d7e_, String.Format("{0:D}-label", this._f1f78_("label_type")));
								  // With compCount 3 and components 4, 7, 9, the loop writes "4 7
								  // 9" into _f1d7f_: space-separated with no trailing space. With
								  // compCount 0 the attribute is left out.
								  int compCount = this._f1f79_("label_comp");
								  if (compCount > 0)
								  {
									  StringBuilder comps = new StringBuilder(compCount * 20);
									  for (int k = 0; k < compCount; k++)
									  {
										  comps.AppendFormat("{0:D}", this._f1f78_("label_comp", k));
										  if (k < compCount - 1)
											  comps.Append(" ");
									  }
									  output.WriteAttributeString(_f1d7f_, comps.ToString());
								  }
								  output.WriteEndElement();
							  }
						  }
						  else if (slot._f1b5f_())
						  {
							  string moName = slot._f1a00_("MoName");

							  // The slot named "picture" is always written as a _f1d6e_ element
							  // whose name attribute is "picture". Its isSimVar is cleared so a
							  // String picture gets sim-var="False".
							  if (slot.name == "picture")
							  {
								  elementName = _f1d6e_;
								  isSimVar = false;
								  moName = slot.name;
							  }

							  output.WriteStartElement(elementName);
							  // The name attribute is written only when the slot has a MoName, or
							  // for "picture". Slots without either get just _f1d7c_ and the type
							  // and value.
							  if (moName != null)
								  output.WriteAttributeString(_f1d62_, moName);
							  output.WriteAttributeString(_f1d7c_, slot.name);
							  switch (slot.type)
							  {
							  case _cda_._cdb_._cdc_._f1b5e_.INT:
								  output.WriteAttributeString(_f1d27_, "Integer");
								  output.WriteAttributeString(_f1d72_, slot._f19fa_.ToString());
								  break;
							  case _cda_._cdb_._cdc_._f1b5e_.FLOAT:
								  output.WriteAttributeString(_f1d27_, "Real");
								  output.WriteAttributeString(_f1d72_, String.Format(numberFormat, "{0:G}", slot._f19fb_));
								  // Min and max come from sibling slots named "<name>_MIN" and
								  // "<name>_MAX". The first match is used, and a missing sibling
								  // leaves that attribute out.
								  foreach (_cda_._cdb_._cdc_ minSlot in _f1fb9_)
									  if (minSlot.name == slot.name + "_MIN")
									  {
										  output.WriteAttributeString(_f1d75_, String.Format(numberFormat, "{0:G}", minSlot._f19fb_));
										  break;
									  }
								  foreach (_cda_._cdb_._cdc_ maxSlot in _f1fb9_)
									  if (maxSlot.name == slot.name + "_MAX")
									  {
										  output.WriteAttributeString(_f1d76_, String.Format(numberFormat, "{0:G}", maxSlot._f19fb_));
										  break;
									  }
								  break;
							  case _cda_._cdb_._cdc_._f1b5e_.BOOLEAN:
								  output.WriteAttributeString(_f1d27_, "Boolean");
								  // bool.ToString() writes "True" or "False" with capital first
								  // letters. The touch_switch slot also records whether later
								  // switch handlers are momentary.
								  output.WriteAttributeString(_f1d72_, slot._f19fd_.ToString());
								  if (slot.name == "touch_switch")
									  isTouchSwitch = slot._f19fd_;
								  break;
							  case _cda_._cdb_._cdc_._f1b5e_.STRING:
								  // Multiple string values are joined with commas and no spaces.
								  // For example, ["a","b"] gives "a,b". An empty list gives "".
								  StringBuilder values = new StringBuilder(slot._f19f9_.Count * 20);
								  for (int i = 0; i < slot._f19f9_.Count; i++)
								  {
									  values.Append((string)slot._f19f9_[i]);
									  if (i < slot._f19f9_.Count - 1)
										  values.Append(",");
								  }

								  // ACTIVE_VALUE and switch_sound are remembered for the event
								  // handlers written after all slots.
								  if (slot.name == "ACTIVE_VALUE")
									  activeValue = values.ToString();
								  if (slot.name == "switch_sound")
									  switchSound = values.ToString();

								  bool isMode = false;
								  string resetValue = slot._f1a00_("RESET");
								  StringBuilder domain = new StringBuilder();
								  // A SWITCH_SLOT whose first value names this slot marks it as
								  // the node's switch variable. Its MoName becomes switchVar, and
								  // its USER_SWITCH flag chooses the mouse handlers.
								  foreach (_cda_._cdb_._cdc_ switchSlot in _f1fb9_)
									  if (switchSlot.name == "SWITCH_SLOT" && (string)switchSlot._f19f9_[0] == slot.name)
									  {
										  switchVar = moName;
										  isUserSwitch = switchSlot._f1a01_("USER_SWITCH");

										  if (!String.IsNullOrEmpty(valueClass) &&
											  valueClass.Length > 0)
										  {
											  string[] states = valueClass.Split(" ".ToCharArray(),
												  StringSplitOptions.RemoveEmptyEntries);

											  // The slot becomes a Mode only when VALUECLASS has
											  // exactly two tokens and both are OPEN or CLOSED.
											  // States already stored before a non-matching token
											  // stay in modeValues even though isMode ends false.
											  if (states.Length == 2)
											  {
												  isMode = true;
												  foreach (string state in states)
													  if (state != "OPEN" &&
														  state != "CLOSED")
														  isMode = false;
													  else
													  {
													  // OPEN defaults to 0 and CLOSED to 1. A facet whose
													  // name parses as an integer and whose first value
													  // equals the state overrides this. For example, a
													  // facet "5" with value "OPEN" gives OPEN:5, which
													  // counts as "Active" because only 0 maps to
													  // "Inactive".
													  int stateValue = (state == "OPEN") ? 0 : 1;
													  int parsed;
													  foreach (_cda_._cdb_._cdc_._cdd_ stateFacet
															  in slot._f1b60_)
														  if (stateFacet._f19f9_[0] is string &&
															  (string)stateFacet._f19f9_[0] == state &&
															  Int32.TryParse(stateFacet.name, out parsed))
														  {
															  stateValue = parsed;
															  break;
														  }
													  string stateName = stateValue == 0 ? "Inactive" : "Active";
													  modeValues.Add(state, stateValue);
													  // The domain lists each state with its number, such
													  // as "OPEN:0 CLOSED:1 " for the defaults. The
													  // trailing space is trimmed when written.
													  domain.Append(state + ":" + stateValue.ToString() + " ");

													  // The current value is renamed only when the whole
													  // joined value equals the state. For example,
													  // "CLOSED" becomes "Active" under the default
													  // numbering, and a RESET of "OPEN" becomes
													  // "Inactive".
													  if (values.ToString() == state)
														  values = new StringBuilder(stateName);
													  if (resetValue == state)
														  resetValue = stateName;

													  // A PICTURE_<state> attribute is stored under the
													  // state's Active or Inactive name, for use in the
													  // handlers below.
													  string picture = slot._f1a00_("PICTURE_" + state);
													  if (!String.IsNullOrEmpty(picture))
														  pictures[stateName] = picture;
													  }
											  }
										  }
										  break;
									  }
								  output.WriteAttributeString(_f1d27_, isMode ? "Mode" : "String");
								  output.WriteAttributeString(_f1d72_, values.ToString());
								  if (valueClass != null)
									  output.WriteAttributeString(_f1d7d_, valueClass);
								  if (isMode)
								  {
									  if (!String.IsNullOrEmpty(resetValue))
										  output.WriteAttributeString(_f1d10_, resetValue);
									  string domainText = domain.ToString().TrimEnd(' ');
									  output.WriteAttributeString("fs4-domain", domainText);
								  }
								  if (!isSimVar)
									  output.WriteAttributeString("sim-var", false.ToString());
								  break;
							  case _cda_._cdb_._cdc_._f1b5e_.SYMBOL:
								  output.WriteAttributeString(_f1d27_, "Symbol");
								  StringBuilder symbols = new StringBuilder(slot._f19f9_.Count * 20);
								  for (int i = 0; i < slot._f19f9_.Count; i++)
								  {
									  symbols.Append((string)slot._f19f9_[i]);
									  if (i < slot._f19f9_.Count - 1)
										  symbols.Append(",");
								  }
								  output.WriteAttributeString(_f1d72_, symbols.ToString());
								  break;
							  }
							  output.WriteEndElement();
							  // Facets are written after the slot's element is closed, so they are
							  // siblings rather than children. Each points back through its "slot"
							  // attribute.
							  if (slot._f1b60_ != null)
							  {
								  foreach (_cda_._cdb_._cdc_._cdd_ facet in slot._f1b60_)
								  {
									  output.WriteStartElement("facet");
									  output.WriteAttributeString(_f1d7c_, facet.name);
									  output.WriteAttributeString("slot", slot.name);
									  switch (facet.type)
									  {
									  case _cda_._cdb_._cdc_._f1b5e_.INT:
										  output.WriteAttributeString(_f1d27_, "Integer");
										  output.WriteAttributeString(_f1d72_, facet._f19fa_.ToString());
										  break;
									  case _cda_._cdb_._cdc_._f1b5e_.FLOAT:
										  output.WriteAttributeString(_f1d27_, "Real");
										  output.WriteAttributeString(_f1d72_, String.Format(numberFormat, "{0:G}", facet._f19fb_));
										  break;
									  case _cda_._cdb_._cdc_._f1b5e_.BOOLEAN:
										  output.WriteAttributeString(_f1d27_, "Boolean");
										  output.WriteAttributeString(_f1d72_, facet._f19fd_.ToString());
										  break;
									  case _cda_._cdb_._cdc_._f1b5e_.STRING:
										  output.WriteAttributeString(_f1d27_, "String");
										  StringBuilder facetValues = new StringBuilder(facet._f19f9_.Count * 20);
										  for (int i = 0; i < facet._f19f9_.Count; i++)
										  {
											  facetValues.Append((string)facet._f19f9_[i]);
											  if (i < facet._f19f9_.Count - 1)
												  facetValues.Append(",");
										  }
										  output.WriteAttributeString(_f1d72_, facetValues.ToString());
										  // String facets repeat the parent slot's value class,
										  // including the null that PRESSURE forces.
										  if (valueClass != null)
											  output.WriteAttributeString(_f1d7d_, valueClass);
										  break;
									  case _cda_._cdb_._cdc_._f1b5e_.SYMBOL:
										  output.WriteAttributeString(_f1d27_, "Symbol");
										  StringBuilder facetSymbols = new StringBuilder(facet._f19f9_.Count * 20);
										  for (int i = 0; i < facet._f19f9_.Count; i++)
										  {
											  facetSymbols.Append((string)facet._f19f9_[i]);
											  if (i < facet._f19f9_.Count - 1)
												  facetSymbols.Append(",");
										  }
										  output.WriteAttributeString(_f1d72_, facetSymbols.ToString());
										  break;
									  }
									  output.WriteEndElement();
								  }
							  }
						  }
					  }
				  } // foreach

				  // Handlers are generated only when a switch slot was found and at least one
				  // OPEN/CLOSED state was recorded in modeValues.
				  if (switchVar != null && modeValues.Count > 0)
				  {
					  // For a user switch, MouseDown sets the variable to Active when it is
					  // Inactive. For a non-touch switch it otherwise sets it back to Inactive, so
					  // each click toggles. For a touch switch the else branch is left out and
					  // MouseUp below returns it to Inactive.
					  if (isUserSwitch)
					  {
						  output.WriteStartElement("eventhandler");
						  output.WriteAttributeString(_f1d27_, "MouseDown");
						  output.WriteStartElement("if");
						  output.WriteStartElement("equal");
						  output.WriteAttributeString("var", switchVar);
						  output.WriteAttributeString(_f1d72_, "Inactive");
						  output.WriteEndElement();
						  output.WriteEndElement();
						  output.WriteStartElement("then");
						  output.WriteStartElement(_f1df0_);
						  output.WriteAttributeString("var", switchVar);
						  output.WriteAttributeString(_f1d72_, "Active");
						  output.WriteEndElement();
						  if (pictures.ContainsKey("Active"))
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", "picture");
							  output.WriteAttributeString(_f1d72_, pictures["Active"]);
							  output.WriteEndElement();
						  }
						  // active-arrow is "True" in the Active branch when ACTIVE_VALUE's state
						  // number is 1. For example, ACTIVE_VALUE "CLOSED" with default numbering
						  // gives "True" here and "False" in the Inactive branches, which compare
						  // against 0.
						  if (activeValue != null && modeValues.ContainsKey(activeValue))
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", "active-arrow");
							  output.WriteAttributeString(_f1d72_, (modeValues[activeValue] == 1).ToString());
							  output.WriteEndElement();
						  }
						  if (switchSound != null)
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("play-sound", switchSound);
							  output.WriteEndElement();
						  }
						  output.WriteEndElement();
						  if (!isTouchSwitch)
						  {
							  output.WriteStartElement("else");
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", switchVar);
							  output.WriteAttributeString(_f1d72_, "Inactive");
							  output.WriteEndElement();
							  if (pictures.ContainsKey("Inactive"))
							  {
								  output.WriteStartElement(_f1df0_);
								  output.WriteAttributeString("var", "picture");
								  output.WriteAttributeString(_f1d72_, pictures["Inactive"]);
								  output.WriteEndElement();
							  }
							  if (activeValue != null && modeValues.ContainsKey(activeValue))
							  {
								  output.WriteStartElement(_f1df0_);
								  output.WriteAttributeString("var", "active-arrow");
								  output.WriteAttributeString(_f1d72_, (modeValues[activeValue] == 0).ToString());
								  output.WriteEndElement();
							  }
							  if (switchSound != null)
							  {
								  output.WriteStartElement(_f1df0_);
								  output.WriteAttributeString("play-sound", switchSound);
								  output.WriteEndElement();
							  }
							  output.WriteEndElement();
						  }
						  output.WriteEndElement();
						  // The MouseUp handler for a touch switch undoes the MouseDown change
						  // only when the variable is Active, restoring the Inactive picture,
						  // arrow and sound.
						  if (isTouchSwitch)
						  {
							  output.WriteStartElement("eventhandler");
							  output.WriteAttributeString(_f1d27_, "MouseUp");
							  output.WriteStartElement("if");
							  output.WriteStartElement("equal");
							  output.WriteAttributeString("var", switchVar);
							  output.WriteAttributeString(_f1d72_, "Active");
							  output.WriteEndElement();
							  output.WriteEndElement();
							  output.WriteStartElement("then");
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", switchVar);
							  output.WriteAttributeString(_f1d72_, "Inactive");
							  output.WriteEndElement();
							  if (pictures.ContainsKey("Inactive"))
							  {
								  output.WriteStartElement(_f1df0_);
								  output.WriteAttributeString("var", "picture");
								  output.WriteAttributeString(_f1d72_, pictures["Inactive"]);
								  output.WriteEndElement();
							  }
							  if (activeValue != null && modeValues.ContainsKey(activeValue))
							  {
								  output.WriteStartElement(_f1df0_);
								  output.WriteAttributeString("var", "active-arrow");
								  output.WriteAttributeString(_f1d72_, (modeValues[activeValue] == 0).ToString());
								  output.WriteEndElement();
							  }
							  if (switchSound != null)
							  {
								  output.WriteStartElement(_f1df0_);
								  output.WriteAttributeString("play-sound", switchSound);
								  output.WriteEndElement();
							  }
							  output.WriteEndElement();
							  output.WriteEndElement();
						  }  
					  }
					  // When the switch variable equals _f1dd6_, a ValueChanged handler keeps the
					  // picture, arrow and sound in step with value changes. Pictures are set only
					  // if both Active and Inactive pictures exist.
					  if (switchVar == _f1dd6_)
					  {
						  output.WriteStartElement("eventhandler");
						  output.WriteAttributeString(_f1d27_, "ValueChanged");
						  output.WriteStartElement("if");
						  output.WriteStartElement("equal");
						  output.WriteAttributeString("var", switchVar);
						  output.WriteAttributeString(_f1d72_, "Inactive");
						  output.WriteEndElement();
						  output.WriteEndElement();
						  output.WriteStartElement("then");
						  if (pictures.ContainsKey("Inactive") &&
							  pictures.ContainsKey("Active"))
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", "picture");
							  output.WriteAttributeString(_f1d72_, pictures["Inactive"]);
							  output.WriteEndElement();
						  }
						  if (activeValue != null && modeValues.ContainsKey(activeValue))
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", "active-arrow");
							  output.WriteAttributeString(_f1d72_, (modeValues[activeValue] == 0).ToString());
							  output.WriteEndElement();
						  }
						  if (switchSound != null)
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("play-sound", switchSound);
							  output.WriteEndElement();
						  }
						  output.WriteEndElement();
						  output.WriteStartElement("else");
						  if (pictures.ContainsKey("Active") &&
							  pictures.ContainsKey("Inactive"))
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", "picture");
							  output.WriteAttributeString(_f1d72_, pictures["Active"]);
							  output.WriteEndElement();
						  }
						  if (activeValue != null && modeValues.ContainsKey(activeValue))
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("var", "active-arrow");
							  output.WriteAttributeString(_f1d72_, (modeValues[activeValue] == 1).ToString());
							  output.WriteEndElement();
						  }
						  if (switchSound != null)
						  {
							  output.WriteStartElement(_f1df0_);
							  output.WriteAttributeString("play-sound", switchSound);
							  output.WriteEndElement();
						  }
						  output.WriteEndElement();
						  output.WriteEndElement();
					  }
				  }
			  } // root
			  
			  // Children are written while this node's element is still open, so their elements
			  // nest inside it. The closing call follows the recursion.
			  if (_f1f75_.Count > 0)
			  {
				  foreach (_cfa_ child in _f1f75_)
					 child._f1f7b_(output);
			  }

			  if (name != "root") 
				  output.WriteEndElement();
		  }
		  
		  /// <summary>
		  /// Works bottom-up: each child is processed before its parent counts slot names. Hoisted
		  /// names can therefore rise further, one level per ancestor.
		  /// </summary>
		  public void _f1f88_()
		  {
			  if (_f1f75_.Count > 0)
			  {
				  foreach (_cfa_ child in _f1f75_)
					  child._f1f88_();

				  List<_cda_._cdb_._cdc_> removed = new List<_cda_._cdb_._cdc_>();
				  Dictionary<string, int> counts = new Dictionary<string, int>();

				  // Counts how often each slot name occurs across all children's lists, one count
				  // per occurrence.
				  foreach (_cfa_ child in _f1f75_) 
				  {
					  foreach (_cda_._cdb_._cdc_ item in child._f1fb9_)
						  if (!counts.ContainsKey(item.name))
							  counts.Add(item.name, 1);
						  else
							  counts[item.name]++;
				  }
				  foreach (_cfa_ child in _f1f75_)
				  {
					  foreach (_cda_._cdb_._cdc_ item in child._f1fb9_)
						  if (counts[item.name] == _f1f75_.Count)
						  {
							  bool found = false;
							  foreach (_cda_._cdb_._cdc_ existing in _f1fb9_)
								  if (existing.name == item.name)
								  {
									  found = true; break;
								  }
							  if (!found)
								  _f1fb9_.Add(item);
						  }
				  }

				  List<_cda_._cdb_._cdc_> kept = new List<_cda_._cdb_._cdc_>();
				  foreach (_cda_._cdb_._cdc_ item in _f1fb9_)
					  if (!removed.Contains(item))
						  kept.Add(item);
				  _f1fb9_ = kept;
			  }
		  }
		  
		  /// <summary>
		  /// Children are cleaned first. Then this node drops every slot whose name is in _f1f76_
		  /// or starts with "con_descr".
		  /// </summary>
		  public void _f1f89_()
		  {
			  if (_f1f75_.Count > 0)
			  {
				  foreach (_cfa_ child in _f1f75_)
					  child._f1f89_();
			  }

			  bool done = false;
			  while (!done)
			  {
				  done = true;
				  // Removing from a list inside its own foreach would break the enumerator. So
				  // each pass removes at most one item, breaks out, and the while loop rescans
				  // until a full pass finds nothing to remove.
				  foreach (_cda_._cdb_._cdc_ item in _f1fb9_)
					  if (_f1f76_.Contains(item.name) ||
						  item.name.StartsWith("con_descr"))
					  {
						  _f1fb9_.Remove(item);
						  done = false;
						  break;
					  }
			  }
		  }
	  }

    /// <summary>
    /// Callback type that takes the _cf4_ instance and a file name and returns a string.
    /// </summary>
    public delegate string AskForPasswordDelegate(_cf4_ xml, string filename);
    /// <summary>
    /// Callback type that takes a file name, a width and height, and a BackgroundWorker, and
    /// returns a Bitmap.
    /// </summary>
    public delegate System.Drawing.Bitmap GetBitmapFromFileDelegate(string filename, int w, int h, System.ComponentModel.BackgroundWorker _f165f_);
  }
}
