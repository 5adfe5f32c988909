using System;
using System.Collections.Generic;
using System.Xml;
using System.CodeDom;
using CodeGeneration.CodeModifiers;
using PrideLix.XmlLibrary.CodeModifiers.Schemas;

namespace PrideLix.XmlLibrary.CodeModifiers
{
    public class VirtualProperty : BaseCodeModifier
    {
        private VirtualPropertyOptions m_options;
        public VirtualPropertyOptions Options
        {
            get
            {
                // Options are loaded once and cached; a null result is fetched again on each
                // access.
                if (m_options == null)
                {
                    m_options = GetOptions<VirtualPropertyOptions>();
                }
                return m_options;
            }
        }

        public override void Execute(CodeNamespace codeNamespace)
        {
            foreach (CodeTypeDeclaration type in codeNamespace.Types)
            {
                // Missing or empty options end the whole run, so no later type is touched either.
                if (Options == null || Options.Property == null || Options.Property.Count == 0)
                {
                    return;
                }

                PropertyTypeCollection properties = Options.Property;
                // Skip the class unless an entry's qualified name begins with "Class.".
                PropertyType propOption = properties.Find(x => x.QualifiedName.StartsWith(type.Name + "."));
                //Find Properties that needs to be virtual


                //search the options for the qualified name of the class.property
                //since the properties all belong to this class, they are all a part of the search criteria.
                //if found, evaluate the property.

                //detect if the property is to be virtual based on what is given or wildcard.
                if(propOption!=null)
                {
                    foreach (CodeTypeMember member in type.Members)
                    {
                        if (member is CodeMemberProperty)
                        {
                            CodeMemberProperty prop = member as CodeMemberProperty;
                            // Any entry that names "Class.Property" exactly, or "Class.*", applies.
                            if (properties.Exists(x => x.QualifiedName == type.Name + "." + prop.Name || x.QualifiedName == type.Name + ".*"))
                            {
                                // Replacing the attributes drops Final, which CodeDom generators
                                // emit as virtual.
                                prop.Attributes = MemberAttributes.Public;
                            }
                        }
                    }
                }
            }
        }
    }
}
namespace PrideLix.XmlLibrary.CodeModifiers.Schemas
{
    //a wrapper for the Property list
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://PrideLix.ca/CodeGeneration/CodeModifiers/Common")]
    public class PropertyTypeCollection : List<PropertyType>
    { }
}
