using System;
using System.ComponentModel;

namespace CodeGeneration.Generators
{
    /// <summary>
    /// Base class for generator-specific options classes
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class BaseCodeGeneratorOptions : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds notifications of changes to property values
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies any observers that the value of a property has changed
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool generateCodeStringField;
        private bool generateObjectsField;
        private bool generateObjectsFieldSpecified;
        private bool compileAssemblyField;
        private bool compileAssemblyFieldSpecified;

        /// <remarks/>
        public bool GenerateCodeString
        {
            get
            {
                return this.generateCodeStringField;
            }
            set
            {
                this.generateCodeStringField = value;
                RaisePropertyChanged("GenerateCodeString");
            }
        }

        /// <remarks/>
        public bool GenerateObjects
        {
            get
            {
                return this.generateObjectsField;
            }
            set
            {
                this.generateObjectsField = value;
                RaisePropertyChanged("GenerateObjects");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenerateObjectsSpecified
        {
            get
            {
                return this.generateObjectsFieldSpecified;
            }
            set
            {
                this.generateObjectsFieldSpecified = value;
                RaisePropertyChanged("GenerateObjectsSpecified");
            }
        }

        /// <remarks/>
        public bool CompileAssembly
        {
            get
            {
                return this.compileAssemblyField;
            }
            set
            {
                this.compileAssemblyField = value;
                RaisePropertyChanged("CompileAssembly");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompileAssemblySpecified
        {
            get
            {
                return this.compileAssemblyFieldSpecified;
            }
            set
            {
                this.compileAssemblyFieldSpecified = value;
                RaisePropertyChanged("CompileAssemblySpecified");
            }
        }
    }
}
