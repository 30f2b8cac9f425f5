/*
 * Group of panes that share one dock side, stored as an XML attribute.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace Velmelia.Affinity.Workspaces;

[Serializable]
public class PaneGroup
{
    public PaneGroup()
    {
        // The list is created here so Panes is non-null after construction, since its setter is
        // private.
        Panes = new List<Pane>();
    }

    [XmlAttribute("dock")]
    public Dock Dock { get; set; }

    public List<Pane> Panes { get; private set; }
}
