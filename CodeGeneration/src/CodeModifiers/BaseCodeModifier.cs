using System.CodeDom;
using System.Xml;
using System.Xml.Serialization;

namespace CodeGeneration.CodeModifiers
{
    /// <summary>
    /// Base class for code modifiers, which a code generator applies to the code it generated
    /// </summary>
    public abstract class BaseCodeModifier
    {
        /// <summary>
        /// The options handed in by the code generator, as the root element of an options document
        /// </summary>
        public XmlElement XmlOptions { get; set; }

        /// <summary>
        /// Modifies the generated code in the namespace
        /// </summary>
        /// <param name="codeNamespace"></param>
        public abstract void Execute(CodeNamespace codeNamespace);

        /// <summary>
        /// Reads the options into T; null while no options are set
        /// </summary>
        protected T GetOptions<T>() where T : class
        {
            if (XmlOptions == null)
            {
                return null;
            }
            return (T)new XmlSerializer(typeof(T)).Deserialize(new XmlNodeReader(XmlOptions));
        }
    }
}
