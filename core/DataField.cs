using System;

namespace Infragistics
{
    /// <summary>
    /// Describes one field (property) of the records of a data source.
    /// </summary>
    public class DataField
    {
        /// <summary>
        /// Creates a field with the given name and type.
        /// </summary>
        public DataField(string name, Type fieldType)
        {
            this.Name = name;
            this.FieldType = fieldType;
        }

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        public Type FieldType { get; private set; }
    }
}
