using System.ComponentModel;
using Infragistics.Windows.Behaviors;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Windows.Design.Interaction;

class AssemblyRef
{
  internal const string AssemblyName="InfragisticsWP8.Controls.Editors.XamSlider.v15.1.Design";
  internal const string AssemblyProduct="Infragistics Ultimate";
  internal const string AssemblyDescriptionBase="Slider Component for WP8 - Design Assembly";
  internal const string ProductTitleSuffix=
#if DEBUG
    " Debug"
#else
    ""
#endif
    ;

    const string DesignAssemblyNameSuffix = ".Design";
}
