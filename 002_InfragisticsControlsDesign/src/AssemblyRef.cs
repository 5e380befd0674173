namespace Infragistics.Controls.Design
{
    using Infragistics.Controls;

	using Microsoft.Windows.Design.Interaction;
	using System.Windows.Interop;
	
	using System.Windows;
	using System.Reflection;
	using Infragistics.Controls.Charts;
	using System.ComponentModel;
	using Microsoft.Windows.Design.Features;
	
	using System.ComponentModel.Design;
	using Microsoft.Windows.Design.Model;
	using Microsoft.Windows.Design.Metadata;
	using Microsoft.Windows.Design.PropertyEditing;
	

	using Infragistics.Windows.Helpers;



	/// <summary>
	/// This class provides reference information about the <see cref="AssemblyRef.AssemblyName"/> assembly.
	/// </summary>
	/// <seealso cref="AssemblyRef.AssemblyName"/>
	internal class AssemblyRef
	{
		/// <summary>
		/// Appended to the base name so AssemblyName ends in ".Design"; changing it changes the
		/// name the designer sees for this assembly.
		/// </summary>
		private const string DesignAssemblyNameSuffix = ".Design";

		/// <summary>
		/// Returns the name of this assembly.
		/// </summary>
		internal const string AssemblyName = "CyviDor.Controls.Charts.XamSparkline.v15.1" + DesignAssemblyNameSuffix;

		/// <summary>
		/// Product line text, kept apart from the description and name so each can change alone.
		/// </summary>
		internal const string AssemblyProduct = "Infragistics Ultimate";
		internal const string AssemblyDescriptionBase = "Sparkline Component for WP8 - Design Assembly";
        /// <summary>
        /// Empty, so adding this suffix to a title leaves it unchanged.
        /// </summary>
        internal const string ProductTitleSuffix = "";

    }
}
