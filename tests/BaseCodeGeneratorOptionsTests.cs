/*
 * Checks that BaseCodeGeneratorOptions raises PropertyChanged for each assignment, in order. It
 * also checks that XmlSerializer round-trips the options and leaves out an option whose Specified
 * flag is false.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CodeGeneration.Generators;
using Xunit;

namespace Tests
{
    public class BaseCodeGeneratorOptionsTests
    {
        [Fact]
        public void SerializesSpecifiedOptionsAndNotifiesEachChange()
        {
            BaseCodeGeneratorOptions options = new BaseCodeGeneratorOptions();
            List<string> changed = new List<string>();
            options.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            options.GenerateCodeString = true;
            options.GenerateObjects = true;
            options.GenerateObjectsSpecified = true;
            options.CompileAssembly = true;
            // The expected list requires a notification here even though the value set is false.
            options.CompileAssemblySpecified = false;
            Assert.Equal(new[] { "GenerateCodeString", "GenerateObjects", "GenerateObjectsSpecified", "CompileAssembly", "CompileAssemblySpecified" }, changed);

            XmlSerializer serializer = new XmlSerializer(typeof(BaseCodeGeneratorOptions));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, options);
            // Because CompileAssemblySpecified is false, CompileAssembly is left out of the XML,
            // so it reads back false though it was set true.
            Assert.DoesNotContain("CompileAssembly", writer.ToString());
            BaseCodeGeneratorOptions read = (BaseCodeGeneratorOptions)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.True(read.GenerateCodeString);
            Assert.True(read.GenerateObjects);
            Assert.False(read.CompileAssembly);
        }
    }
}
