using System;
using System.Xml.Serialization;

namespace PrideLix.XmlLibrary.CodeModifiers.Schemas
{
    //the options of OverrideProperty: the properties to change
    [Serializable]
    [XmlRoot(Namespace = "http://PrideLix.ca/CodeGeneration/CodeModifiers/Common")]
    public class OverridePropertyOptions
    {
        [XmlElement]
        public PropertyTypeCollection Property { get; set; }
    }
}
