/*
 * Runs VirtualProperty and OverrideProperty over the same three generated classes and checks which
 * property attributes changed. Options are built as an XML document in the shared options
 * namespace and set as XmlOptions before Execute. With empty options or none at all, every
 * property is expected to keep Public plus Final.
 */
using System.CodeDom;
using System.Xml;
using CodeGeneration.CodeModifiers;
using PrideLix.XmlLibrary.CodeModifiers;
using Xunit;

namespace Tests
{
    public class PropertyModifierTests
    {
        private const MemberAttributes Generated = MemberAttributes.Public | MemberAttributes.Final;

        /// <summary>
        /// A null root leaves XmlOptions unset, so the modifier runs with no options at all.
        /// </summary>
        private static CodeNamespace Run(BaseCodeModifier modifier, string root, string entries)
        {
            if (root != null)
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<" + root + " xmlns=\"http://PrideLix.ca/CodeGeneration/CodeModifiers/Common\">" + entries + "</" + root + ">");
                modifier.XmlOptions = document.DocumentElement;
            }
            CodeNamespace codeNamespace = new CodeNamespace("Generated");
            // Ord and Order.d sit next to the named entries: Ord is a prefix of Order and d is a
            // suffix of Id. Both must stay unchanged, so class and property names have to match
            // whole.
            codeNamespace.Types.Add(Class("Order", "Id", "Name", "d"));
            codeNamespace.Types.Add(Class("Ord", "Id"));
            codeNamespace.Types.Add(Class("Customer", "Id"));
            modifier.Execute(codeNamespace);
            return codeNamespace;
        }

        private static CodeTypeDeclaration Class(string name, params string[] properties)
        {
            CodeTypeDeclaration type = new CodeTypeDeclaration(name);
            foreach (string property in properties)
            {
                type.Members.Add(new CodeMemberProperty { Name = property, Attributes = Generated });
            }
            return type;
        }

        private static MemberAttributes Attributes(CodeNamespace codeNamespace, int type, int member)
        {
            return codeNamespace.Types[type].Members[member].Attributes;
        }

        /// <summary>
        /// Positions follow Run: Order.Id, Order.Name and Customer.Id are named by Entries and must
        /// equal changed, while Order.d and Ord.Id must keep Generated.
        /// </summary>
        private static void AssertChanged(CodeNamespace codeNamespace, MemberAttributes changed)
        {
            Assert.Equal(changed, Attributes(codeNamespace, 0, 0));
            Assert.Equal(changed, Attributes(codeNamespace, 0, 1));
            Assert.Equal(Generated, Attributes(codeNamespace, 0, 2));
            Assert.Equal(Generated, Attributes(codeNamespace, 1, 0));
            Assert.Equal(changed, Attributes(codeNamespace, 2, 0));
        }

        private const string Entries = "<Property QualifiedName=\"Order.Id\" /><Property QualifiedName=\"Order.Name\" /><Property QualifiedName=\"Customer.*\" />";

        [Fact]
        public void VirtualPropertyMakesTheNamedPropertiesVirtual()
        {
            // Virtual means dropping Final, which leaves only Public.
            AssertChanged(Run(new VirtualProperty(), "VirtualPropertyOptions", Entries), MemberAttributes.Public);
        }

        [Fact]
        public void OverridePropertyMakesTheNamedPropertiesOverride()
        {
            // Override replaces Final with Override and keeps Public.
            AssertChanged(Run(new OverrideProperty(), "OverridePropertyOptions", Entries), MemberAttributes.Public | MemberAttributes.Override);
        }

        [Fact]
        public void MissingOptionsLeaveEveryPropertyAsItWas()
        {
            // An options element with no Property entries must change nothing, the same as having
            // no options.
            AssertChanged(Run(new VirtualProperty(), "VirtualPropertyOptions", ""), Generated);
            AssertChanged(Run(new OverrideProperty(), "OverridePropertyOptions", ""), Generated);
            AssertChanged(Run(new VirtualProperty(), null, null), Generated);
            AssertChanged(Run(new OverrideProperty(), null, null), Generated);
        }
    }
}
