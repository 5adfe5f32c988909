using System;
using System.Xml.Serialization;

namespace PrideLix.XmlLibrary.CodeModifiers.Schemas
{
    //a property to change, named "Class.Property", or "Class.*" for every property of the class
    [Serializable]
    [XmlType(Namespace = "http://PrideLix.ca/CodeGeneration/CodeModifiers/Common")]
    public class PropertyType
    {
        [XmlAttribute]
        public string QualifiedName { get; set; }
    }
}
