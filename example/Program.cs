/*
 * Stands in for a code generator: it builds classes from the command line, applies a code modifier
 * chosen by name with options read from an XML file, and prints the namespace as C#. The first
 * argument names the modifier, the second is the options file, and each later one adds a property.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Xml;
using CodeGeneration.CodeModifiers;
using Microsoft.CSharp;
using PrideLix.XmlLibrary.CodeModifiers;

namespace Example
{
    /// <summary>
    /// Does a code generator's part: builds classes, applies a code modifier to them and prints them as C#
    /// Usage: example VirtualProperty|OverrideProperty options.xml Class.Property...
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            CodeNamespace codeNamespace = new CodeNamespace("Generated");
            // Each argument has the form Class.Property; one without a dot throws when names[1] is
            // read.
            for (int i = 2; i < args.Length; i++)
            {
                string[] names = args[i].Split('.');
                CodeTypeDeclaration type = null;
                // Reuses a class made by an earlier argument, so Order.Id Order.Name yield one
                // class with two properties.
                foreach (CodeTypeDeclaration existing in codeNamespace.Types)
                {
                    if (existing.Name == names[0])
                    {
                        type = existing;
                    }
                }
                if (type == null)
                {
                    type = new CodeTypeDeclaration(names[0]);
                    codeNamespace.Types.Add(type);
                }
                CodeMemberProperty property = new CodeMemberProperty();
                property.Name = names[1];
                property.Type = new CodeTypeReference(typeof(string));
                property.Attributes = MemberAttributes.Public | MemberAttributes.Final;
                property.GetStatements.Add(new CodeMethodReturnStatement(new CodePrimitiveExpression(null)));
                type.Members.Add(property);
            }

            // Passing true to GetType makes it throw when the modifiers' namespace holds no class
            // of that name.
            BaseCodeModifier modifier = (BaseCodeModifier)Activator.CreateInstance(typeof(VirtualProperty).Assembly.GetType("PrideLix.XmlLibrary.CodeModifiers." + args[0], true));
            XmlDocument options = new XmlDocument();
            options.Load(args[1]);
            // This must be set before Execute, because GetOptions reads XmlOptions.
            modifier.XmlOptions = options.DocumentElement;
            modifier.Execute(codeNamespace);
            new CSharpCodeProvider().GenerateCodeFromNamespace(codeNamespace, Console.Out, new CodeGeneratorOptions());
        }
    }
}
