using System;
using System.Collections.Generic;

namespace FTDomainTools {
    /// <summary>
    /// Permitted links knowledge base (PermittedLinks.xml): which connector types are linked to one net.
    /// &lt;permitted-links&gt;&lt;link&gt;&lt;connector type="..." count="2"/&gt;...&lt;/link&gt;...&lt;/permitted-links&gt;
    /// count (default 1) is the number of pins of that type the link takes.
    /// </summary>
    public class _c118_ {
        /// <summary>
        /// Links keyed by connector type, each value a List&lt;Connection&gt;
        /// </summary>
        public System.Collections.Hashtable _f2108_ { get { return connectionsByType; } }
        /// <summary>
        /// Number of links; Connection.Index is below it
        /// </summary>
        public int _f2109_ { get { return connections.Count; } }
        /// <summary>
        /// Number of link connectors; Connector.Index is below it
        /// </summary>
        public int _f2102_ { get { return connectorCount; } }

        System.Collections.Hashtable connectionsByType = new System.Collections.Hashtable();
        List<Connection> connections = new List<Connection>();
        int connectorCount = 0;

        /// <summary>
        /// Read the knowledge base, return 0 on success
        /// </summary>
        public int _f210a_(System.IO.Stream stream) {
            try {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(stream);
                foreach (System.Xml.XmlNode node in doc.DocumentElement.SelectNodes("link")) {
                    List<Connector> list = new List<Connector>();
                    foreach (System.Xml.XmlElement e in node.SelectNodes("connector")) {
                        Connector con = new Connector(e.GetAttribute("type"));
                        if (e.HasAttribute("count")) con._f20ff_ = int.Parse(e.GetAttribute("count"));
                        con.Index = connectorCount++;
                        list.Add(con);
                    }
                    list.Sort();
                    Connection cn = new Connection(connections.Count, list.ToArray());
                    connections.Add(cn);
                    foreach (Connector con in list) {
                        List<Connection> conns = (List<Connection>)connectionsByType[con._f20f7_];
                        if (conns == null) {
                            conns = new List<Connection>();
                            connectionsByType[con._f20f7_] = conns;
                        }
                        // a type listed twice in one link counts the link once
                        if (!conns.Contains(cn)) conns.Add(cn);
                    }
                }
            }
            catch {
                return -1;
            }
            return 0;
        }
    }

    public class FTKeyBook : _c118_ { }

    /// <summary>
    /// A permitted link: the connectors that share one net
    /// </summary>
    public class Connection {
        public int Index;
        /// <summary>
        /// The linked connectors, sorted by type
        /// </summary>
        public Connector[] _f2103_;

        public Connection(int index, Connector[] connectors) {
            Index = index;
            _f2103_ = connectors;
        }
    }
}
