using System;
using System.Collections.Generic;

namespace FTDomainTools {
    /// <summary>
    /// Analyze netlists, find mergeable connectors and mixed group ids
    /// </summary>
    public class _c119_ {
        /// <summary>
        /// get hash of connector groups, key is composite designation
        /// </summary>
        public System.Collections.Hashtable _f2114_ { get { return connectorGroups; } }
        /// <summary>
        /// List of all components
        /// </summary>
        public List<_c117_> _f336_ { get { return components; } }
        /// <summary>
        /// Connector groups keyed by designation; each value is a List&lt;Connector&gt;, sorted
        /// only after a parse that succeeds.
        /// </summary>
        System.Collections.Hashtable connectorGroups = new System.Collections.Hashtable(1000);
        List<_c117_> components = new List<_c117_>(1000);
        /// <summary>
        /// Holds both components and connectors under their internal ID, so a lookup must check the
        /// type of what it gets.
        /// </summary>
        System.Collections.Hashtable elementsById = new System.Collections.Hashtable(1000); //key= internal ID
        System.Collections.Hashtable connectorsByType = new System.Collections.Hashtable(1000); //key= connector type, value= list of Connector

        #region public methods
        public _c119_() {
        }
        /// <summary>
        /// Parse a file, return 0 on success
        /// </summary>
        public int _f210a_(string filename) {
            // Any failure, including the file failing to open, yields -1 rather than an exception.
            int retcode = 0;
            System.IO.FileStream stream = null;
            try {
                stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                retcode = _f210a_(stream);
                // The stream is closed and set to null here so the finally block does not close it
                // a second time.
                stream.Close();
                stream = null;
            }
            catch {
                retcode = -1;
            }
            finally {
                if (stream != null) stream.Close();
            }
            return retcode;
        }
        /// <summary>
        /// Parse a file, return 0 on success
        /// </summary>
        public int _f210a_(System.IO.Stream stream) {
            int retcode = 0;
            System.Xml.XmlReader reader = null;
            try {
                reader = System.Xml.XmlReader.Create(stream);
                retcode = ReadNetlist(reader);
            }
            catch {
                retcode = -1;
            }
            finally {
                if (reader != null) reader.Close();
            }
            // Groups are sorted only after a successful read; a failed read leaves them in
            // insertion order.
            if (retcode == 0) {
                foreach (System.Collections.DictionaryEntry d in connectorGroups) {
                    ((System.Collections.Generic.List<Connector>)d.Value).Sort();
                }
            }
            return retcode;
        }
        /// <summary>
        /// see if we can merge connectors in a group to one, and tell which connections then need to be rerouted   
        /// 1. count how often a pin is used amongst connectors
        /// 2. foreach connector, foreach connection:
        ///    if count == number of connectors, ckeck if all connector ids are included in connection (can connect to another EN2 pin)
        /// </summary>
        ///<param name="kb">circuit model connections</param>
        /// <returns></returns>        
        private static int CanMerge(_c118_ kb, System.Collections.Generic.List<Connector> connectors) {
            // n is the group size; a pin qualifies only if all n connectors in the group use it.
            int n = connectors.Count;
            // cnt is indexed by Connection.Index and cnt2 by Connector.Index, so both sizes must
            // cover the highest index kb can return.
            int[] cnt = new int[kb._f2109_];
            int[] cnt2 = new int[kb._f2102_];

            List<Connection> conns;
            //count usage of each pin
            foreach (Connector con in connectors) {
                // A connector with no entry in kb contributes no counts and is skipped.
                conns = (List<Connection>)kb._f2108_[con._f20f7_];
                if (conns != null) {
                    foreach (Connection cn in conns) {
                        cnt[cn.Index]++;
                    }
                }
            }
            //if another connector does not connect to given pin, return -1
            //otherwise ok to merge
            foreach (Connector con in connectors) {//for each connector in list
                conns = (List<Connection>)kb._f2108_[con._f20f7_];
                if (conns != null) {
                    foreach (Connection cn in conns) {//for each connection of the connector
                        //cn is a connectivity information, say A1.1 is connected to B2.3
                        //found cn with all connectors, all packs then are checked in cnt2
                        bool found = false;
                        // Example: in a group of 3 connectors, only a connection counted 3 times
                        // is checked further.
                        if (cnt[cn.Index] == n) {//usage count of pin== declared number (n) of connectors
                            Array.Clear(cnt2, 0, cnt2.Length);
                            int n1 = connectors.Count;
                            int n2 = cn._f2103_.Length;
                            // j is not reset for each declared connector, so the search goes on
                            // from the last match. The connectors must appear in _f2103_ in the
                            // same relative order as in the group.
                            int j = 0;
                            for (int i = 0; i < n1; i++) {//for each declared connector
                                Connector c = connectors[i];
                                found = false;
                                Connector c2;
                                do {
                                    c2 = cn._f2103_[j];//another connector node we're connected to
                                    if (c2._f20f7_ == c._f20f7_) { found = true; break; }
                                    j++;
                                } while (j < n2);
                                // One declared connector not found in this connection rules the
                                // connection out.
                                if (!found) break;
                                // c2 is the matching entry in the connection, so its pack gets one
                                // more use.
                                cnt2[c2.Index]++;
                            }
                            if (found) {//all connectors of this pin are listed in cn
                                found = true;
                                // A pack used more times than its _f20ff_ capacity rejects this
                                // connection.
                                foreach (Connector c3 in cn._f2103_) {//pack is filled if it contained n pins
                                    if (cnt2[c3.Index] > c3._f20ff_) { found = false; break; }
                                }
                                // The first connection that passes every check accepts the whole
                                // group.
                                if (found) return 0;//merge is acceptable
                            }
                        }
                    }
                }//for each connection
            }//for each connector
            // Also returned for an empty group, or when no connector has any connections.
            return -1;
        }


        /// <summary>
        /// get the list of connector ids to perform merges, checking for each group of connectors whether it can be merged
        /// </summary>
        /// <returns>array of ids or null in case of error</returns>
        public long[] _f2115_(_c118_ kb) {
            try {
                List<long> list = new List<long>();
                System.Collections.Hashtable groups = this._f2114_;
                foreach (System.Collections.DictionaryEntry entry in groups) {
                    string name1 = (string)entry.Key;
                    // ReadConnector stores connectors without any designation under "", so that
                    // bucket is never merged.
                    if (name1 == "") {
                        //no designation, this shouldn't ever occur
                        continue;
                    }
                    System.Collections.Generic.List<Connector> ldcs = (System.Collections.Generic.List<Connector>)entry.Value;
                    // All ids of a group that cannot be merged are collected. Groups that can be
                    // merged add nothing.
                    int retcode = CanMerge(kb, ldcs);
                    if (retcode < 0) {
                        foreach (Connector c in ldcs) list.Add(c._f20f8_);
                    }
                }
                long[] ret = list.ToArray();
                return ret;
            }
            catch {
                // Any exception, for example a failed cast or an index out of range in CanMerge,
                // makes the whole result null.
                return null;
            }
        }
        /// <summary>
        /// get the list of connector ids to perform merges, merge components whenever same designation (use only for plugin)
        /// </summary>
        /// <returns>array of ids or null in case of error</returns>
        public long[] _f211d_() {
            try {
                List<long> list = new List<long>();
                // seen first holds the component; after a second hit it holds the marker 1, so the
                // first id is added only once. Example: three components named X give all three
                // ids, each once.
                System.Collections.Hashtable seen = new System.Collections.Hashtable(10000);
                object o;
                foreach (_c117_ c in _f336_) {
                    // Components with no designation and secondary elements never take part in a
                    // merge.
                    if (c.Designation == "") continue;
                    if (c._f20f9_) continue;
                    o = seen[c.Designation];
                    if (o == null) {
                        seen[c.Designation] = c;
                    } else {
                        if (o.GetType() == typeof(_c117_)) {
                            list.Add(((_c117_)o)._f20f8_);
                            list.Add(c._f20f8_);
                            seen[c.Designation] = 1;
                        } else {
                            list.Add(c._f20f8_);
                        }
                    }
                }
                long[] ret = list.ToArray();
                return ret;
            }
            catch {
                return null;
            }
        }
        /// <summary>
        /// get the list of connector ids that should receive the connector's net (if it is one of several with same flag value and others are not routed)
        /// </summary>
        /// <returns>array of connector internal ids or null if no corresponding id is found</returns>
        /// <param name="kb">circuit model connections</param>
        public long[] _f2120_(long connectorId, _c118_ kb) {
            try {
                List<long> list = new List<long>();
                object o = elementsById[connectorId];
                // Unknown ids and component ids both return null; only connector ids are handled.
                if (o == null || o.GetType() != typeof(Connector)) {
                    return null;
                }
                string name1 = ((Connector)o)._f20f7_;
                System.Collections.Generic.List<Connection> lst = (System.Collections.Generic.List<Connection>)kb._f2108_[name1];
                // A connector without connections gives an empty array, not null.
                if (lst == null) {
                    return list.ToArray();
                }
                foreach (Connection cnx in lst) {
                    foreach (Connector c in cnx._f2103_) {
                        //don't look for connections between the connector and itself
                        if (c._f20f7_ == name1 && c._f20ff_ == 1) continue;
                        System.Collections.Generic.List<Connector> ldcs = (System.Collections.Generic.List<Connector>)connectorsByType[c._f20f7_];
                        if (ldcs != null) {
                            foreach (Connector c2 in ldcs) {
                                // The queried connector is left out, but an id reached through
                                // several connections is added once per connection.
                                if (c2._f20f8_ != connectorId) list.Add(c2._f20f8_);
                            }
                        }
                    }
                }
                return list.ToArray();
            }
            catch {
                return null;
            }
        }
        #endregion

        #region private methods
        private int ReadNetlist(System.Xml.XmlReader reader) {
            int retcode = 0;
            // The depth of the starting node; reading ends at the first end element found at that
            // depth.
            int depth = reader.Depth;

            while (reader.Read()) {
                if (reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    if (depth == reader.Depth) {
                        //we are at the closing </netlist> element
                        return 0;//finished reading all
                    }
                }
                // Only component elements are read here; other elements are passed over.
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) && (reader.Name == "component")) {
                    retcode = ReadComponent(reader);
                    if (retcode != 0) return retcode;
                }
            }
            // The stream ended before the closing element at the starting depth was reached.
            return -1;//"missing closing tag"
        }
        private int ReadComponent(System.Xml.XmlReader reader) {
            int retcode = 0;
            _c117_ comp = null;
            // Type and internal-ID are both required; if either is missing the whole parse fails.
            string str = reader.GetAttribute("type");
            if (str == null)//"missing component type"
                return -1;
            string str2 = reader.GetAttribute("internal-ID");
            if (str2 != null) {
                comp = new _c117_(str, Tools._f20f1_(str2));
                components.Add(comp);
            } else {
                return -1;
            }

            // The component is registered before its connectors are read, so it stays registered
            // even if a later connector fails.
            elementsById[comp._f20f8_] = comp;

            str2 = reader.GetAttribute("is-secondary-element");
            if (str2 == "true") comp._f20f9_ = true;
            str2 = reader.GetAttribute("designation");
            if (str2 != null) comp.Designation = str2;

            // A self-closed component has no connectors; reading on past it would consume its
            // sibling elements.
            if (reader.IsEmptyElement == true) {
                return 0;//go to next node if the tag immediately closes (shouldn't happen?)
            }
            int depth = reader.Depth;
            while (reader.Read()) {
                if (reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    // End elements of nested children are skipped; only the one at this element's
                    // depth ends the component.
                    if (depth == reader.Depth) {
                        //we are at closing tag
                        return 0;
                    }
                    continue;
                }

                if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "connector") {
                    retcode= ReadConnector(reader, ref comp);
                    if (retcode != 0) return retcode;
                }
            }
            return -1;
        }
        private int ReadConnector(System.Xml.XmlReader reader, ref _c117_ comp) {
            string design = comp.Designation;
            // A connector without its own type attribute takes the component's _f20f7_.
            string str3 = comp._f20f7_;
            string str = reader.GetAttribute("type");
            if (str != null) str3 = str;
            if (str3 == null)
                return -1;//;"missing connector type"
            Connector con = new Connector(str3);
            str = reader.GetAttribute("internal-ID");
            if (str != null) con._f20f8_ = Tools._f20f1_(str);
            else return -1;

            // The connector is registered by id and by type before its designation is read, so a
            // failure further on cannot undo that.
            elementsById[con._f20f8_] = con;
            List<Connector> x = (List<Connector>)connectorsByType[str3];
            if (x == null) {
                x = new List<Connector>();
                connectorsByType[str3] = x;
            }
            x.Add(con);

            str = reader.GetAttribute("designation");
            // Designation falls back to the component's, then to "", so it is never null as a
            // group key.
            if (str != null) design = str;
            if (design == null) design = "";
            con.Designation = design;

            comp._f20fa_(con);
            con._f2101_ = comp;

            x = (List<Connector>)connectorGroups[design];
            if (x == null) {
                x = new List<Connector>();
                connectorGroups[design] = x;
            }
            x.Add(con);


            if (reader.IsEmptyElement == true) {
                return 0;//go to next node if the tag immediately closes (shouldn't happen?)
            }
            int depth = reader.Depth;
            // The connector's child content is read and discarded until its own end tag.
            while (reader.Read()) {
                if (reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    if (depth == reader.Depth) {
                        //we are at closing tag
                        return 0;
                    }
                    continue;
                }
            }
            return -1;
        }
        #endregion



    }
}
