/*
 * Marks generated CodeDom properties as public overrides when a configured qualified name picks
 * out their class and property. For each type in the namespace it reads the lazily loaded options
 * and skips the class unless some entry begins with the class name and a dot. It then rewrites the
 * attributes of each property named exactly or covered by a wildcard entry.
 */
using System;
using System.CodeDom;
using CodeGeneration.CodeModifiers;
using PrideLix.XmlLibrary.CodeModifiers.Schemas;

namespace PrideLix.XmlLibrary.CodeModifiers
{
    public class OverrideProperty : BaseCodeModifier
    {
        /// <summary>
        /// Cache for the options; if GetOptions returns null it stays null and is fetched again on
        /// the next read.
        /// </summary>
        private OverridePropertyOptions m_options;
        public OverridePropertyOptions Options
        {
            get
            {
                if (m_options == null)
                {
                    m_options = GetOptions<OverridePropertyOptions>();
                }
                return m_options;
            }
        }

        public override void Execute(CodeNamespace codeNamespace)
        {
            foreach (CodeTypeDeclaration type in codeNamespace.Types)
            {
                // This check sits inside the loop, so an empty option list returns at the first
                // type.
                if (Options == null || Options.Property == null || Options.Property.Count == 0)
                {
                    return;
                }

                PropertyTypeCollection properties = Options.Property;
                // Skip the class unless an entry's qualified name begins with "Class.".
                PropertyType propOption = properties.Find(x => x.QualifiedName.StartsWith(type.Name + "."));
                //Find Properties that needs to be Overrided

                if (propOption != null)
                {
                    foreach (CodeTypeMember member in type.Members)
                    {
                        if (member is CodeMemberProperty)
                        {
                            CodeMemberProperty prop = member as CodeMemberProperty;
                            // Any entry that names "Class.Property" exactly, or "Class.*", applies.
                            if (properties.Exists(x => x.QualifiedName == type.Name + "." + prop.Name || x.QualifiedName == type.Name + ".*"))
                            {
                                // Assignment replaces every earlier flag, so Public|Final becomes
                                // Public|Override.
                                prop.Attributes = MemberAttributes.Public | MemberAttributes.Override;
                            }
                        }
                    }
                }
            }
        }
    }
}
