namespace Infragistics
{
    /// <summary>
    /// Extended methods and properties for IBindableItem
    /// </summary>
    public interface IBindableItemExtended : IBindableItem
    {
        /// <summary>
        /// Gets/sets the <see cref="DataHelper"/> used to support hooking up properties.
        ///
        /// This dependency object has a <see cref="DataItem"/>, <see cref="DataControl"/> and <see cref="ExtensionData"/>
        /// properties which can be used to configure the behavior of the implementer of this extended interface.
        /// </summary>
        DataHelper DataHelper { get; set; }
    }
}
