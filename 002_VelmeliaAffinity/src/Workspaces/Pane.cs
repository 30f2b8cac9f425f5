/*
 * Pane entry serialized to XML, with its name and floating flag as attributes.
 */
using System;
using System.Xml.Serialization;

namespace Velmelia.Affinity.Workspaces;

[Serializable]
public class Pane
{
    [System.ComponentModel.DefaultValue(false)]
    [XmlAttribute("floating")]
    public bool Floating { get; set; }

    [XmlAttribute("name")]
    public string Name { get; set; }
}
