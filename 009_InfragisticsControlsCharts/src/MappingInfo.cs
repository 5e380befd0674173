using System.Windows;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// One value a mapper set on an element: enough to put the element's own value back.
    /// </summary>
    internal class MappingInfo
    {
        private readonly DependencyObject _target;
        private readonly DependencyProperty _property;
        private readonly object _oldValue;

        internal MappingInfo(ValueMapper mapper, DependencyObject target, DependencyProperty property)
        {
            this.Mapper = mapper;
            this._target = target;
            this._property = property;
            this._oldValue = target.ReadLocalValue(property);
        }

        internal ValueMapper Mapper { get; private set; }

        /// <summary>
        /// Restores the local value the element had before the mapping, or clears it if it had none.
        /// </summary>
        internal void Reset()
        {
            if (this._oldValue == DependencyProperty.UnsetValue)
            {
                this._target.ClearValue(this._property);
            }
            else
            {
                this._target.SetValue(this._property, this._oldValue);
            }
        }
    }
}
