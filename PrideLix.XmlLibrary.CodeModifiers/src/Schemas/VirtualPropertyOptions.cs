using System;
using System.Xml.Serialization;

namespace PrideLix.XmlLibrary.CodeModifiers.Schemas
{
    //the options of VirtualProperty: the properties to change
    [Serializable]
    [XmlRoot(Namespace = "http://PrideLix.ca/CodeGeneration/CodeModifiers/Common")]
    public class VirtualPropertyOptions
    {
        [XmlElement]
        public PropertyTypeCollection Property { get; set; }
    }
}
