using System.Collections.Generic;

namespace Infragistics
{
	/// <summary>
	/// Tells a property-persistence manager which properties of a control to skip, which to restore first,
	/// and when loading has finished.
	/// </summary>
	public interface IProvidePropertyPersistenceSettings
	{
		/// <summary>
		/// The properties that are not saved or loaded.
		/// </summary>
		List<string> PropertiesToIgnore { get; }

		/// <summary>
		/// The properties that are loaded before all others.
		/// </summary>
		List<string> PriorityProperties { get; }

		/// <summary>
		/// Called when the persistence manager has finished loading the control.
		/// </summary>
		void FinishedLoadingPersistence();
	}
}
