/*
 * Builds the design-time metadata for the gauge controls: one property getter fills an attribute
 * table with description, display-name, toolbox-visibility and category attributes for dozens of
 * types, each found by full name in the controls' assembly. The getter first checks whether the
 * host process's main module is devenv.exe. It then takes the assembly from one known type and
 * passes it to Utility.SendWebRequest before registering anything. After that it runs a fixed
 * sequence of blocks; each block reassigns one shared Type variable, then attaches attributes to
 * that type and to named properties, with description text read from SR resources keyed by type
 * and property name. The four top-level controls get extra toolbox, telemetry and category
 * attributes, a private hook receives the filled builder, and the table is then created and
 * returned.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.XamGaugeDesign
{
	/// <summary>
	/// Implements the designer's IProvideAttributeTable, whose AttributeTable property gives
	/// attribute metadata to the design host without those attributes being declared on the runtime
	/// types. The class has no fields, so everything it returns is rebuilt inside the getter.
	/// </summary>
	internal class MetadataStore : IProvideAttributeTable
	{
		/// <summary>
		/// Receives the same builder after every block in the getter has run and just before
		/// CreateTable, so anything added here ends up in the returned table. Its body adds
		/// nothing, so the table's contents come from the getter's blocks alone.
		/// </summary>
		private void AddCustomAttributes(AttributeTableBuilder builder)
		{
		}

		#region IProvideAttributeTable Members

		/// <summary>
		/// Rebuilds the whole table on every read: each read makes a new builder, fills it and
		/// calls CreateTable. Repeated reads therefore repeat the process check, the SendWebRequest
		/// call and every resource lookup, and each caller gets a new table rather than a cached
		/// one.
		/// </summary>
		public AttributeTable AttributeTable
		{
			get
			{
				// Compares only the file name of the process's main module with devenv.exe, using
				// String.Equals without a comparer, which is ordinal and case-sensitive. A host
				// whose module name differs in case or spelling counts as not the designer. The
				// result feeds every ToolboxBrowsableAttribute below, for the supporting types and
				// the controls alike.
				var isDesigner = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");

				// One local builder collects every registration in this read. It must exist before
				// the first AddCustomAttributes call, and it becomes a table only at the end
				// through CreateTable.
				var builder = new AttributeTableBuilder();

				// The compile-time typeof reference anchors the lookups. Its Assembly is the one
				// that every later GetType call searches, so every full type name below must
				// belong to that same assembly.
				var type_lc = typeof(LabelAddingEventArgs);
				Assembly asm = type_lc.Assembly;
				// Called with the assembly and a fixed label, once per read and before any
				// attribute is registered. If this call throws, the getter throws before building
				// anything.
				Utility.SendWebRequest(new RequestData(asm, "Read attributes"));

				// type_lc is reassigned at the start of every block, and each AddCustomAttributes
				// call that follows uses whatever type it holds at that moment. Moving a property
				// line above or below a reassignment attaches it to a different type.
				// Assembly.GetType(string) matches on the full name and returns null when nothing
				// matches, so the namespace in each string must be exact.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LabelAddingEventArgs");
				// Every type that is not one of the four top-level controls gets a
				// ToolboxBrowsableAttribute built from this same expression, which combines
				// isDesigner with a string test. The controls use a different expression that
				// reads the asset-library resource.
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// Each property entry follows one pattern: the property-name string, a
				// DescriptionAttribute whose text comes from SR.GetString with the key
				// TypeName_PropertyName_Property, and a DisplayNameAttribute equal to the property
				// name. For example, Text here reads the key LabelAddingEventArgs_Text_Property
				// and displays as Text. To rename a property, change the name string, the resource
				// key and the display name together.
				builder.AddCustomAttributes(type_lc, "Text"
					, new DescriptionAttribute(SR.GetString("LabelAddingEventArgs_Text_Property"))
					, new DisplayNameAttribute("Text"));
				builder.AddCustomAttributes(type_lc, "Context"
					, new DescriptionAttribute(SR.GetString("LabelAddingEventArgs_Context_Property"))
					, new DisplayNameAttribute("Context"));
				// ValueChangedEventArgs gets a single entry, NewValue. As in every block, the key
				// prefix is the short type name with the namespace left off.
				type_lc = asm.GetType("Infragistics.Controls.Charts.ValueChangedEventArgs");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "NewValue"
					, new DescriptionAttribute(SR.GetString("ValueChangedEventArgs_NewValue_Property"))
					, new DisplayNameAttribute("NewValue"));
				// LinearGaugeScale registers nine properties, including ActualInterval, which
				// GaugeScaleBase, RadialGaugeScale and QuantitativeScale also register further
				// down. Attributes attach to each type separately, so each of those four entries
				// reads its own resource key, and their description texts can differ.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeScale");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "StartValue"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_StartValue_Property"))
					, new DisplayNameAttribute("StartValue"));
				builder.AddCustomAttributes(type_lc, "EndValue"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_EndValue_Property"))
					, new DisplayNameAttribute("EndValue"));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				builder.AddCustomAttributes(type_lc, "BarMarkers"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_BarMarkers_Property"))
					, new DisplayNameAttribute("BarMarkers"));
				builder.AddCustomAttributes(type_lc, "Needles"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_Needles_Property"))
					, new DisplayNameAttribute("Needles"));
				builder.AddCustomAttributes(type_lc, "TickMarkGroups"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_TickMarkGroups_Property"))
					, new DisplayNameAttribute("TickMarkGroups"));
				builder.AddCustomAttributes(type_lc, "LabelGroups"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_LabelGroups_Property"))
					, new DisplayNameAttribute("LabelGroups"));
				builder.AddCustomAttributes(type_lc, "Ranges"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_Ranges_Property"))
					, new DisplayNameAttribute("Ranges"));
				builder.AddCustomAttributes(type_lc, "ActualInterval"
					, new DescriptionAttribute(SR.GetString("LinearGaugeScale_ActualInterval_Property"))
					, new DisplayNameAttribute("ActualInterval"));
				// GaugeScaleBase gets five entries. Interval, ActualInterval and RootElement are
				// registered again for RadialGaugeScale under the RadialGaugeScale_ prefix.
				// Orientation appears again on RadialGaugeLabelGroup.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeScaleBase");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Orientation"
					, new DescriptionAttribute(SR.GetString("GaugeScaleBase_Orientation_Property"))
					, new DisplayNameAttribute("Orientation"));
				builder.AddCustomAttributes(type_lc, "IsReversed"
					, new DescriptionAttribute(SR.GetString("GaugeScaleBase_IsReversed_Property"))
					, new DisplayNameAttribute("IsReversed"));
				builder.AddCustomAttributes(type_lc, "Interval"
					, new DescriptionAttribute(SR.GetString("GaugeScaleBase_Interval_Property"))
					, new DisplayNameAttribute("Interval"));
				builder.AddCustomAttributes(type_lc, "ActualInterval"
					, new DescriptionAttribute(SR.GetString("GaugeScaleBase_ActualInterval_Property"))
					, new DisplayNameAttribute("ActualInterval"));
				builder.AddCustomAttributes(type_lc, "RootElement"
					, new DescriptionAttribute(SR.GetString("GaugeScaleBase_RootElement_Property"))
					, new DisplayNameAttribute("RootElement"));
				// Automation peer types sit in the AutomationPeers sub-namespace, so their GetType
				// strings carry that extra segment. Their resource keys still use only the short
				// name, for example GaugeAutomationPeer_Gauge_Property.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.GaugeAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Gauge"
					, new DescriptionAttribute(SR.GetString("GaugeAutomationPeer_Gauge_Property"))
					, new DisplayNameAttribute("Gauge"));
				// RadialGaugeScale has eleven entries, the most of any block here, and adds
				// StartAngle and EndAngle. Needles, TickMarkGroups, LabelGroups, Ranges,
				// StartValue, EndValue and ActualInterval overlap LinearGaugeScale's list, but
				// each is keyed under RadialGaugeScale.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeScale");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Needles"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_Needles_Property"))
					, new DisplayNameAttribute("Needles"));
				builder.AddCustomAttributes(type_lc, "TickMarkGroups"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_TickMarkGroups_Property"))
					, new DisplayNameAttribute("TickMarkGroups"));
				builder.AddCustomAttributes(type_lc, "LabelGroups"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_LabelGroups_Property"))
					, new DisplayNameAttribute("LabelGroups"));
				builder.AddCustomAttributes(type_lc, "Ranges"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_Ranges_Property"))
					, new DisplayNameAttribute("Ranges"));
				builder.AddCustomAttributes(type_lc, "StartValue"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_StartValue_Property"))
					, new DisplayNameAttribute("StartValue"));
				builder.AddCustomAttributes(type_lc, "EndValue"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_EndValue_Property"))
					, new DisplayNameAttribute("EndValue"));
				builder.AddCustomAttributes(type_lc, "StartAngle"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_StartAngle_Property"))
					, new DisplayNameAttribute("StartAngle"));
				builder.AddCustomAttributes(type_lc, "EndAngle"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_EndAngle_Property"))
					, new DisplayNameAttribute("EndAngle"));
				builder.AddCustomAttributes(type_lc, "Interval"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_Interval_Property"))
					, new DisplayNameAttribute("Interval"));
				builder.AddCustomAttributes(type_lc, "ActualInterval"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_ActualInterval_Property"))
					, new DisplayNameAttribute("ActualInterval"));
				builder.AddCustomAttributes(type_lc, "RootElement"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScale_RootElement_Property"))
					, new DisplayNameAttribute("RootElement"));
				// XamLinearGauge is the first of the four top-level controls; the others are
				// XamRadialGauge, XamSegmentedDisplay and XamBulletGraph. These blocks differ from
				// the rest in three ways: a different browsable rule together with a toolbox
				// category, a Utility.AddTelemetryAttributes call, and a
				// CategoryAttributeAnalytics on every property.
				type_lc = asm.GetType("Infragistics.Controls.Charts.XamLinearGauge");
				// A control is browsable when the XamWebGaugesAssetLibrary resource is non-empty
				// or the host is devenv.exe. Worked cases: a non-empty resource gives true in any
				// host, and an empty resource gives true only inside devenv.exe. The same resource
				// string also names the ToolboxCategoryAttribute, so a change to that resource
				// affects both attributes.
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!String.IsNullOrEmpty(SR.GetString("XamWebGaugesAssetLibrary")) || isDesigner)
					, new ToolboxCategoryAttribute(SR.GetString("XamWebGaugesAssetLibrary")));
				// Receives the builder and the control type after the toolbox attributes and
				// before the property entries. Only the four control blocks make this call.
				Utility.AddTelemetryAttributes(builder, type_lc);
				// Control properties take a fourth attribute, CategoryAttributeAnalytics, built
				// from the control's _Properties resource, the assembly and the control's short
				// name as a string. Each property builds its own instance with the same arguments,
				// so every property of one control gets the same category text.
				builder.AddCustomAttributes(type_lc, "Scales"
					, new DescriptionAttribute(SR.GetString("XamLinearGauge_Scales_Property"))
					, new DisplayNameAttribute("Scales"),
			new CategoryAttributeAnalytics(SR.GetString("XamLinearGauge_Properties"), asm, "XamLinearGauge"));
				builder.AddCustomAttributes(type_lc, "InnerMargin"
					, new DescriptionAttribute(SR.GetString("XamLinearGauge_InnerMargin_Property"))
					, new DisplayNameAttribute("InnerMargin"),
			new CategoryAttributeAnalytics(SR.GetString("XamLinearGauge_Properties"), asm, "XamLinearGauge"));
				// BulletGraphLabelGroup has one entry, StringFormat. Label-group entries are
				// spread over four blocks: this one, GaugeLabelGroupBase, RadialGaugeLabelGroup
				// and LinearGaugeLabelGroup. Each block lists only the names passed to it.
				type_lc = asm.GetType("Infragistics.Controls.Charts.BulletGraphLabelGroup");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "StringFormat"
					, new DescriptionAttribute(SR.GetString("BulletGraphLabelGroup_StringFormat_Property"))
					, new DisplayNameAttribute("StringFormat"));
				// GaugeLabelGroupBase registers LabelStyle and Interval. RadialGaugeLabelGroup
				// repeats both under its own keys further down, and LinearGaugeLabelGroup
				// registers neither.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeLabelGroupBase");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "LabelStyle"
					, new DescriptionAttribute(SR.GetString("GaugeLabelGroupBase_LabelStyle_Property"))
					, new DisplayNameAttribute("LabelStyle"));
				builder.AddCustomAttributes(type_lc, "Interval"
					, new DescriptionAttribute(SR.GetString("GaugeLabelGroupBase_Interval_Property"))
					, new DisplayNameAttribute("Interval"));
				// GaugeScaleElement gets only the browsable attribute and no property entries.
				// Eight types here follow that pattern; the other seven are LinearGaugeTickMark,
				// BulletGraphTickMark, QuantitativeScaleAutomationPeer, SevenSegmentDigit,
				// FourteenSegmentDigit, QualitativeRange and RadialGaugeTickMark.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeScaleElement");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// RadialGaugeLabelGroup registers six entries, among them PostInitial and
				// PreTerminal. Those two names also appear on LinearGaugeTickMarkGroup,
				// RadialGaugeTickMarkGroup and LinearGaugeLabelGroup, each under its own key.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeLabelGroup");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Extent"
					, new DescriptionAttribute(SR.GetString("RadialGaugeLabelGroup_Extent_Property"))
					, new DisplayNameAttribute("Extent"));
				builder.AddCustomAttributes(type_lc, "Interval"
					, new DescriptionAttribute(SR.GetString("RadialGaugeLabelGroup_Interval_Property"))
					, new DisplayNameAttribute("Interval"));
				builder.AddCustomAttributes(type_lc, "Orientation"
					, new DescriptionAttribute(SR.GetString("RadialGaugeLabelGroup_Orientation_Property"))
					, new DisplayNameAttribute("Orientation"));
				builder.AddCustomAttributes(type_lc, "PostInitial"
					, new DescriptionAttribute(SR.GetString("RadialGaugeLabelGroup_PostInitial_Property"))
					, new DisplayNameAttribute("PostInitial"));
				builder.AddCustomAttributes(type_lc, "PreTerminal"
					, new DescriptionAttribute(SR.GetString("RadialGaugeLabelGroup_PreTerminal_Property"))
					, new DisplayNameAttribute("PreTerminal"));
				builder.AddCustomAttributes(type_lc, "LabelStyle"
					, new DescriptionAttribute(SR.GetString("RadialGaugeLabelGroup_LabelStyle_Property"))
					, new DisplayNameAttribute("LabelStyle"));
				// RadialGaugeScaleElement gets only ZIndex. Seven other types also register
				// ZIndex, so a search for the key suffix _ZIndex_Property finds eight entries.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeScaleElement");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("RadialGaugeScaleElement_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				// Label registers Text. LabelAddingEventArgs and XamSegmentedDisplay use the same
				// property name, and each reads its own resource key.
				type_lc = asm.GetType("Infragistics.Controls.Charts.Label");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Text"
					, new DescriptionAttribute(SR.GetString("Label_Text_Property"))
					, new DisplayNameAttribute("Text"));
				// LinearGaugeTickMark and TickMark are back-to-back blocks, so type_lc is
				// overwritten twice in a row. The Stroke entry that follows belongs to TickMark
				// only.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeTickMark");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				type_lc = asm.GetType("Infragistics.Controls.Charts.TickMark");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("TickMark_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				// GaugeAnimation gets Duration and EasingFunction. The Animation properties of
				// FeaturedMeasure, ComparativeMeasure and QuantitativeScale are registered
				// separately in their own blocks.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeAnimation");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Duration"
					, new DescriptionAttribute(SR.GetString("GaugeAnimation_Duration_Property"))
					, new DisplayNameAttribute("Duration"));
				builder.AddCustomAttributes(type_lc, "EasingFunction"
					, new DescriptionAttribute(SR.GetString("GaugeAnimation_EasingFunction_Property"))
					, new DisplayNameAttribute("EasingFunction"));
				// FeaturedMeasure registers five entries. ComparativeMeasure, in the last block,
				// also registers Thickness, Animation, Width and Height and adds
				// MinimumTouchTargetSize. Of the two blocks, only this one lists Stroke.
				type_lc = asm.GetType("Infragistics.Controls.Charts.FeaturedMeasure");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Thickness"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasure_Thickness_Property"))
					, new DisplayNameAttribute("Thickness"));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasure_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "Animation"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasure_Animation_Property"))
					, new DisplayNameAttribute("Animation"));
				builder.AddCustomAttributes(type_lc, "Width"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasure_Width_Property"))
					, new DisplayNameAttribute("Width"));
				builder.AddCustomAttributes(type_lc, "Height"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasure_Height_Property"))
					, new DisplayNameAttribute("Height"));
				// GaugeBarMarkerBase lists Value, StartExtent and EndExtent, three of the five
				// names that GaugeNeedleBase registers.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeBarMarkerBase");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("GaugeBarMarkerBase_Value_Property"))
					, new DisplayNameAttribute("Value"));
				builder.AddCustomAttributes(type_lc, "StartExtent"
					, new DescriptionAttribute(SR.GetString("GaugeBarMarkerBase_StartExtent_Property"))
					, new DisplayNameAttribute("StartExtent"));
				builder.AddCustomAttributes(type_lc, "EndExtent"
					, new DescriptionAttribute(SR.GetString("GaugeBarMarkerBase_EndExtent_Property"))
					, new DisplayNameAttribute("EndExtent"));
				// SegmentedDisplayAutomationPeer has three entries: the owner property, then
				// IsReadOnly, then Value. FeaturedMeasureAutomationPeer,
				// LinearGaugeBarMarkerAutomationPeer and ComparativeMeasureAutomationPeer have the
				// same three-entry shape.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.SegmentedDisplayAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "SegmentedDisplay"
					, new DescriptionAttribute(SR.GetString("SegmentedDisplayAutomationPeer_SegmentedDisplay_Property"))
					, new DisplayNameAttribute("SegmentedDisplay"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("SegmentedDisplayAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("SegmentedDisplayAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// SegmentedDigit registers five entries. TextForegroundUnlit and TextForeground
				// appear again on XamSegmentedDisplay, where they also carry the control's
				// category attribute.
				type_lc = asm.GetType("Infragistics.Controls.Charts.SegmentedDigit");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("SegmentedDigit_Value_Property"))
					, new DisplayNameAttribute("Value"));
				builder.AddCustomAttributes(type_lc, "TrailingDecimal"
					, new DescriptionAttribute(SR.GetString("SegmentedDigit_TrailingDecimal_Property"))
					, new DisplayNameAttribute("TrailingDecimal"));
				builder.AddCustomAttributes(type_lc, "TrailingColon"
					, new DescriptionAttribute(SR.GetString("SegmentedDigit_TrailingColon_Property"))
					, new DisplayNameAttribute("TrailingColon"));
				builder.AddCustomAttributes(type_lc, "TextForegroundUnlit"
					, new DescriptionAttribute(SR.GetString("SegmentedDigit_TextForegroundUnlit_Property"))
					, new DisplayNameAttribute("TextForegroundUnlit"));
				builder.AddCustomAttributes(type_lc, "TextForeground"
					, new DescriptionAttribute(SR.GetString("SegmentedDigit_TextForeground_Property"))
					, new DisplayNameAttribute("TextForeground"));
				// Measure is the owner entry here. ComparativeMeasureAutomationPeer uses the same
				// property name, and only the key prefix tells the two resource entries apart.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.FeaturedMeasureAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Measure"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasureAutomationPeer_Measure_Property"))
					, new DisplayNameAttribute("Measure"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasureAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("FeaturedMeasureAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// LinearGaugeNeedle registers ZIndex, MinimumTouchTargetSize and Response.
				// RadialGaugeNeedle and ComparativeMeasure also register MinimumTouchTargetSize,
				// and RadialGaugeNeedle also registers Response.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeNeedle");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedle_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				builder.AddCustomAttributes(type_lc, "MinimumTouchTargetSize"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedle_MinimumTouchTargetSize_Property"))
					, new DisplayNameAttribute("MinimumTouchTargetSize"));
				builder.AddCustomAttributes(type_lc, "Response"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedle_Response_Property"))
					, new DisplayNameAttribute("Response"));
				// GaugeNeedleBase has five entries. RadialGaugeNeedle lists Stroke, AllowDrag,
				// Value, StartExtent and EndExtent again under its own prefix, so one description
				// change may need an edit to each prefixed resource.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeNeedleBase");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("GaugeNeedleBase_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "AllowDrag"
					, new DescriptionAttribute(SR.GetString("GaugeNeedleBase_AllowDrag_Property"))
					, new DisplayNameAttribute("AllowDrag"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("GaugeNeedleBase_Value_Property"))
					, new DisplayNameAttribute("Value"));
				builder.AddCustomAttributes(type_lc, "StartExtent"
					, new DescriptionAttribute(SR.GetString("GaugeNeedleBase_StartExtent_Property"))
					, new DisplayNameAttribute("StartExtent"));
				builder.AddCustomAttributes(type_lc, "EndExtent"
					, new DescriptionAttribute(SR.GetString("GaugeNeedleBase_EndExtent_Property"))
					, new DisplayNameAttribute("EndExtent"));
				// LinearGaugeTickMarkGroup has six entries. TickMarkStyle is also registered for
				// RadialGaugeTickMarkGroup and BulletGraphTickMarkGroup, but not in the
				// GaugeTickMarkGroupBase block.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeTickMarkGroup");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("LinearGaugeTickMarkGroup_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				builder.AddCustomAttributes(type_lc, "StartExtent"
					, new DescriptionAttribute(SR.GetString("LinearGaugeTickMarkGroup_StartExtent_Property"))
					, new DisplayNameAttribute("StartExtent"));
				builder.AddCustomAttributes(type_lc, "EndExtent"
					, new DescriptionAttribute(SR.GetString("LinearGaugeTickMarkGroup_EndExtent_Property"))
					, new DisplayNameAttribute("EndExtent"));
				builder.AddCustomAttributes(type_lc, "PreTerminal"
					, new DescriptionAttribute(SR.GetString("LinearGaugeTickMarkGroup_PreTerminal_Property"))
					, new DisplayNameAttribute("PreTerminal"));
				builder.AddCustomAttributes(type_lc, "PostInitial"
					, new DescriptionAttribute(SR.GetString("LinearGaugeTickMarkGroup_PostInitial_Property"))
					, new DisplayNameAttribute("PostInitial"));
				builder.AddCustomAttributes(type_lc, "TickMarkStyle"
					, new DescriptionAttribute(SR.GetString("LinearGaugeTickMarkGroup_TickMarkStyle_Property"))
					, new DisplayNameAttribute("TickMarkStyle"));
				// GaugeTickMarkGroupBase registers only Stroke and Interval, and both names come
				// back in the RadialGaugeTickMarkGroup block.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeTickMarkGroupBase");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("GaugeTickMarkGroupBase_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "Interval"
					, new DescriptionAttribute(SR.GetString("GaugeTickMarkGroupBase_Interval_Property"))
					, new DisplayNameAttribute("Interval"));
				// QualitativeRangeAutomationPeer has seven entries in this order: the owner
				// (Range), IsReadOnly, LargeChange, Minimum, Maximum, SmallChange and Value.
				// RadialGaugeNeedleAutomationPeer and LinearGaugeNeedleAutomationPeer use the same
				// order, with Needle as the owner.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.QualitativeRangeAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Range"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_Range_Property"))
					, new DisplayNameAttribute("Range"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "LargeChange"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_LargeChange_Property"))
					, new DisplayNameAttribute("LargeChange"));
				builder.AddCustomAttributes(type_lc, "Minimum"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_Minimum_Property"))
					, new DisplayNameAttribute("Minimum"));
				builder.AddCustomAttributes(type_lc, "Maximum"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_Maximum_Property"))
					, new DisplayNameAttribute("Maximum"));
				builder.AddCustomAttributes(type_lc, "SmallChange"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_SmallChange_Property"))
					, new DisplayNameAttribute("SmallChange"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("QualitativeRangeAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// LinearGaugeBarMarkerAutomationPeer has the three-entry shape with BarMarker as
				// the owner. Unlike the seven-entry peers, it registers no Minimum, Maximum or
				// change steps.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.LinearGaugeBarMarkerAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "BarMarker"
					, new DescriptionAttribute(SR.GetString("LinearGaugeBarMarkerAutomationPeer_BarMarker_Property"))
					, new DisplayNameAttribute("BarMarker"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("LinearGaugeBarMarkerAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("LinearGaugeBarMarkerAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// RadialGaugeTickMarkGroup has eight entries, the most of any tick-mark group.
				// InverseBrushRotation is registered only here and on RadialGaugeNeedle.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeTickMarkGroup");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "StartExtent"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_StartExtent_Property"))
					, new DisplayNameAttribute("StartExtent"));
				builder.AddCustomAttributes(type_lc, "EndExtent"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_EndExtent_Property"))
					, new DisplayNameAttribute("EndExtent"));
				builder.AddCustomAttributes(type_lc, "Interval"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_Interval_Property"))
					, new DisplayNameAttribute("Interval"));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "PostInitial"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_PostInitial_Property"))
					, new DisplayNameAttribute("PostInitial"));
				builder.AddCustomAttributes(type_lc, "PreTerminal"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_PreTerminal_Property"))
					, new DisplayNameAttribute("PreTerminal"));
				builder.AddCustomAttributes(type_lc, "TickMarkStyle"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_TickMarkStyle_Property"))
					, new DisplayNameAttribute("TickMarkStyle"));
				builder.AddCustomAttributes(type_lc, "InverseBrushRotation"
					, new DescriptionAttribute(SR.GetString("RadialGaugeTickMarkGroup_InverseBrushRotation_Property"))
					, new DisplayNameAttribute("InverseBrushRotation"));
				// Same seven names, in the same order, as the QualitativeRangeAutomationPeer
				// block, with Needle as the owner. Its keys differ from
				// LinearGaugeNeedleAutomationPeer's only by prefix.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.RadialGaugeNeedleAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Needle"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_Needle_Property"))
					, new DisplayNameAttribute("Needle"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "LargeChange"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_LargeChange_Property"))
					, new DisplayNameAttribute("LargeChange"));
				builder.AddCustomAttributes(type_lc, "Minimum"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_Minimum_Property"))
					, new DisplayNameAttribute("Minimum"));
				builder.AddCustomAttributes(type_lc, "Maximum"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_Maximum_Property"))
					, new DisplayNameAttribute("Maximum"));
				builder.AddCustomAttributes(type_lc, "SmallChange"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_SmallChange_Property"))
					, new DisplayNameAttribute("SmallChange"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedleAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// LinearGaugeLabelGroup has four entries: ZIndex, Extent, PreTerminal and
				// PostInitial. It shares Extent with RadialGaugeLabelGroup.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeLabelGroup");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("LinearGaugeLabelGroup_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				builder.AddCustomAttributes(type_lc, "Extent"
					, new DescriptionAttribute(SR.GetString("LinearGaugeLabelGroup_Extent_Property"))
					, new DisplayNameAttribute("Extent"));
				builder.AddCustomAttributes(type_lc, "PreTerminal"
					, new DescriptionAttribute(SR.GetString("LinearGaugeLabelGroup_PreTerminal_Property"))
					, new DisplayNameAttribute("PreTerminal"));
				builder.AddCustomAttributes(type_lc, "PostInitial"
					, new DescriptionAttribute(SR.GetString("LinearGaugeLabelGroup_PostInitial_Property"))
					, new DisplayNameAttribute("PostInitial"));
				// Two browsable-only types come in a row, so nothing attaches to
				// BulletGraphTickMark before type_lc switches to the peer.
				type_lc = asm.GetType("Infragistics.Controls.Charts.BulletGraphTickMark");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.QuantitativeScaleAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// LinearGaugeRange has eight entries. RadialGaugeRange below registers the same
				// eight names in the same order, so the two blocks differ only in their GetType
				// string and key prefix.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeRange");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "StartValue"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_StartValue_Property"))
					, new DisplayNameAttribute("StartValue"));
				builder.AddCustomAttributes(type_lc, "EndValue"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_EndValue_Property"))
					, new DisplayNameAttribute("EndValue"));
				builder.AddCustomAttributes(type_lc, "OuterExtent"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_OuterExtent_Property"))
					, new DisplayNameAttribute("OuterExtent"));
				builder.AddCustomAttributes(type_lc, "InnerExtentStart"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_InnerExtentStart_Property"))
					, new DisplayNameAttribute("InnerExtentStart"));
				builder.AddCustomAttributes(type_lc, "InnerExtentEnd"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_InnerExtentEnd_Property"))
					, new DisplayNameAttribute("InnerExtentEnd"));
				builder.AddCustomAttributes(type_lc, "Fill"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_Fill_Property"))
					, new DisplayNameAttribute("Fill"));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("LinearGaugeRange_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				// SevenSegmentDigit gets only the browsable attribute, as FourteenSegmentDigit
				// does further down.
				type_lc = asm.GetType("Infragistics.Controls.Charts.SevenSegmentDigit");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// The second control block uses the same browsable expression and category
				// resource as XamLinearGauge, so both controls go into the same toolbox category.
				type_lc = asm.GetType("Infragistics.Controls.Charts.XamRadialGauge");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!String.IsNullOrEmpty(SR.GetString("XamWebGaugesAssetLibrary")) || isDesigner)
					, new ToolboxCategoryAttribute(SR.GetString("XamWebGaugesAssetLibrary")));
				Utility.AddTelemetryAttributes(builder, type_lc);
				// XamRadialGauge registers only Scales, categorized under the
				// XamRadialGauge_Properties resource. XamLinearGauge registers Scales and also
				// InnerMargin.
				builder.AddCustomAttributes(type_lc, "Scales"
					, new DescriptionAttribute(SR.GetString("XamRadialGauge_Scales_Property"))
					, new DisplayNameAttribute("Scales"),
			new CategoryAttributeAnalytics(SR.GetString("XamRadialGauge_Properties"), asm, "XamRadialGauge"));
				// Mirrors LinearGaugeRange entry by entry, with each key prefixed
				// RadialGaugeRange_.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeRange");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "StartValue"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_StartValue_Property"))
					, new DisplayNameAttribute("StartValue"));
				builder.AddCustomAttributes(type_lc, "EndValue"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_EndValue_Property"))
					, new DisplayNameAttribute("EndValue"));
				builder.AddCustomAttributes(type_lc, "OuterExtent"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_OuterExtent_Property"))
					, new DisplayNameAttribute("OuterExtent"));
				builder.AddCustomAttributes(type_lc, "InnerExtentStart"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_InnerExtentStart_Property"))
					, new DisplayNameAttribute("InnerExtentStart"));
				builder.AddCustomAttributes(type_lc, "InnerExtentEnd"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_InnerExtentEnd_Property"))
					, new DisplayNameAttribute("InnerExtentEnd"));
				builder.AddCustomAttributes(type_lc, "Fill"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_Fill_Property"))
					, new DisplayNameAttribute("Fill"));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("RadialGaugeRange_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				// GaugeMarkerResponse registers three entries: ResponseTime, Enabled and
				// RefreshRate.
				type_lc = asm.GetType("Infragistics.Controls.Charts.GaugeMarkerResponse");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "ResponseTime"
					, new DescriptionAttribute(SR.GetString("GaugeMarkerResponse_ResponseTime_Property"))
					, new DisplayNameAttribute("ResponseTime"));
				builder.AddCustomAttributes(type_lc, "Enabled"
					, new DescriptionAttribute(SR.GetString("GaugeMarkerResponse_Enabled_Property"))
					, new DisplayNameAttribute("Enabled"));
				builder.AddCustomAttributes(type_lc, "RefreshRate"
					, new DescriptionAttribute(SR.GetString("GaugeMarkerResponse_RefreshRate_Property"))
					, new DisplayNameAttribute("RefreshRate"));
				type_lc = asm.GetType("Infragistics.Controls.Charts.FourteenSegmentDigit");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// QuantitativeScale has eight entries. TickMarkGroup and LabelGroup are singular
				// here, unlike the plural TickMarkGroups and LabelGroups on the linear and radial
				// scales. Each string must keep its exact form to match the property.
				type_lc = asm.GetType("Infragistics.Controls.Charts.QuantitativeScale");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Background"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_Background_Property"))
					, new DisplayNameAttribute("Background"));
				builder.AddCustomAttributes(type_lc, "Minimum"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_Minimum_Property"))
					, new DisplayNameAttribute("Minimum"));
				builder.AddCustomAttributes(type_lc, "Maximum"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_Maximum_Property"))
					, new DisplayNameAttribute("Maximum"));
				builder.AddCustomAttributes(type_lc, "TickMarkGroup"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_TickMarkGroup_Property"))
					, new DisplayNameAttribute("TickMarkGroup"));
				builder.AddCustomAttributes(type_lc, "LabelGroup"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_LabelGroup_Property"))
					, new DisplayNameAttribute("LabelGroup"));
				builder.AddCustomAttributes(type_lc, "Ranges"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_Ranges_Property"))
					, new DisplayNameAttribute("Ranges"));
				builder.AddCustomAttributes(type_lc, "Animation"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_Animation_Property"))
					, new DisplayNameAttribute("Animation"));
				builder.AddCustomAttributes(type_lc, "ActualInterval"
					, new DescriptionAttribute(SR.GetString("QuantitativeScale_ActualInterval_Property"))
					, new DisplayNameAttribute("ActualInterval"));
				// Third control block. All six of its properties get CategoryAttributeAnalytics
				// with the XamSegmentedDisplay_Properties resource and the name
				// XamSegmentedDisplay.
				type_lc = asm.GetType("Infragistics.Controls.Charts.XamSegmentedDisplay");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!String.IsNullOrEmpty(SR.GetString("XamWebGaugesAssetLibrary")) || isDesigner)
					, new ToolboxCategoryAttribute(SR.GetString("XamWebGaugesAssetLibrary")));
				Utility.AddTelemetryAttributes(builder, type_lc);
				builder.AddCustomAttributes(type_lc, "SegmentMode"
					, new DescriptionAttribute(SR.GetString("XamSegmentedDisplay_SegmentMode_Property"))
					, new DisplayNameAttribute("SegmentMode"),
			new CategoryAttributeAnalytics(SR.GetString("XamSegmentedDisplay_Properties"), asm, "XamSegmentedDisplay"));
				builder.AddCustomAttributes(type_lc, "Digits"
					, new DescriptionAttribute(SR.GetString("XamSegmentedDisplay_Digits_Property"))
					, new DisplayNameAttribute("Digits"),
			new CategoryAttributeAnalytics(SR.GetString("XamSegmentedDisplay_Properties"), asm, "XamSegmentedDisplay"));
				builder.AddCustomAttributes(type_lc, "TextForegroundUnlit"
					, new DescriptionAttribute(SR.GetString("XamSegmentedDisplay_TextForegroundUnlit_Property"))
					, new DisplayNameAttribute("TextForegroundUnlit"),
			new CategoryAttributeAnalytics(SR.GetString("XamSegmentedDisplay_Properties"), asm, "XamSegmentedDisplay"));
				builder.AddCustomAttributes(type_lc, "TextForeground"
					, new DescriptionAttribute(SR.GetString("XamSegmentedDisplay_TextForeground_Property"))
					, new DisplayNameAttribute("TextForeground"),
			new CategoryAttributeAnalytics(SR.GetString("XamSegmentedDisplay_Properties"), asm, "XamSegmentedDisplay"));
				builder.AddCustomAttributes(type_lc, "Text"
					, new DescriptionAttribute(SR.GetString("XamSegmentedDisplay_Text_Property"))
					, new DisplayNameAttribute("Text"),
			new CategoryAttributeAnalytics(SR.GetString("XamSegmentedDisplay_Properties"), asm, "XamSegmentedDisplay"));
				builder.AddCustomAttributes(type_lc, "DigitStyle"
					, new DescriptionAttribute(SR.GetString("XamSegmentedDisplay_DigitStyle_Property"))
					, new DisplayNameAttribute("DigitStyle"),
			new CategoryAttributeAnalytics(SR.GetString("XamSegmentedDisplay_Properties"), asm, "XamSegmentedDisplay"));
				// QualitativeRange gets only the browsable attribute. Its automation peer,
				// registered earlier, has the full seven entries.
				type_lc = asm.GetType("Infragistics.Controls.Charts.QualitativeRange");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// BulletGraphTickMarkGroup has four entries. Thickness here is keyed separately
				// from the Thickness entries on FeaturedMeasure and ComparativeMeasure.
				type_lc = asm.GetType("Infragistics.Controls.Charts.BulletGraphTickMarkGroup");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "TickMarkStyle"
					, new DescriptionAttribute(SR.GetString("BulletGraphTickMarkGroup_TickMarkStyle_Property"))
					, new DisplayNameAttribute("TickMarkStyle"));
				builder.AddCustomAttributes(type_lc, "Length"
					, new DescriptionAttribute(SR.GetString("BulletGraphTickMarkGroup_Length_Property"))
					, new DisplayNameAttribute("Length"));
				builder.AddCustomAttributes(type_lc, "Thickness"
					, new DescriptionAttribute(SR.GetString("BulletGraphTickMarkGroup_Thickness_Property"))
					, new DisplayNameAttribute("Thickness"));
				builder.AddCustomAttributes(type_lc, "EdgeAlignment"
					, new DescriptionAttribute(SR.GetString("BulletGraphTickMarkGroup_EdgeAlignment_Property"))
					, new DisplayNameAttribute("EdgeAlignment"));
				// Same seven names, in the same order, as RadialGaugeNeedleAutomationPeer; only
				// the type string and the key prefix differ.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.LinearGaugeNeedleAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Needle"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_Needle_Property"))
					, new DisplayNameAttribute("Needle"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "LargeChange"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_LargeChange_Property"))
					, new DisplayNameAttribute("LargeChange"));
				builder.AddCustomAttributes(type_lc, "Minimum"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_Minimum_Property"))
					, new DisplayNameAttribute("Minimum"));
				builder.AddCustomAttributes(type_lc, "Maximum"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_Maximum_Property"))
					, new DisplayNameAttribute("Maximum"));
				builder.AddCustomAttributes(type_lc, "SmallChange"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_SmallChange_Property"))
					, new DisplayNameAttribute("SmallChange"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("LinearGaugeNeedleAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// ComparativeMeasureAutomationPeer has the three-entry shape with Measure as the
				// owner, as FeaturedMeasureAutomationPeer does.
				type_lc = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.ComparativeMeasureAutomationPeer");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Measure"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasureAutomationPeer_Measure_Property"))
					, new DisplayNameAttribute("Measure"));
				builder.AddCustomAttributes(type_lc, "IsReadOnly"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasureAutomationPeer_IsReadOnly_Property"))
					, new DisplayNameAttribute("IsReadOnly"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasureAutomationPeer_Value_Property"))
					, new DisplayNameAttribute("Value"));
				// LinearGaugeBarMarker registers only ZIndex and Stroke. Value and the two extents
				// are registered on GaugeBarMarkerBase.
				type_lc = asm.GetType("Infragistics.Controls.Charts.LinearGaugeBarMarker");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "ZIndex"
					, new DescriptionAttribute(SR.GetString("LinearGaugeBarMarker_ZIndex_Property"))
					, new DisplayNameAttribute("ZIndex"));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("LinearGaugeBarMarker_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				// RadialGaugeNeedle has nine entries. StrokeThickness is registered for this type
				// only.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeNeedle");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "StartExtent"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_StartExtent_Property"))
					, new DisplayNameAttribute("StartExtent"));
				builder.AddCustomAttributes(type_lc, "EndExtent"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_EndExtent_Property"))
					, new DisplayNameAttribute("EndExtent"));
				builder.AddCustomAttributes(type_lc, "Response"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_Response_Property"))
					, new DisplayNameAttribute("Response"));
				builder.AddCustomAttributes(type_lc, "AllowDrag"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_AllowDrag_Property"))
					, new DisplayNameAttribute("AllowDrag"));
				builder.AddCustomAttributes(type_lc, "Value"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_Value_Property"))
					, new DisplayNameAttribute("Value"));
				builder.AddCustomAttributes(type_lc, "Stroke"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_Stroke_Property"))
					, new DisplayNameAttribute("Stroke"));
				builder.AddCustomAttributes(type_lc, "StrokeThickness"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_StrokeThickness_Property"))
					, new DisplayNameAttribute("StrokeThickness"));
				builder.AddCustomAttributes(type_lc, "InverseBrushRotation"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_InverseBrushRotation_Property"))
					, new DisplayNameAttribute("InverseBrushRotation"));
				builder.AddCustomAttributes(type_lc, "MinimumTouchTargetSize"
					, new DescriptionAttribute(SR.GetString("RadialGaugeNeedle_MinimumTouchTargetSize_Property"))
					, new DisplayNameAttribute("MinimumTouchTargetSize"));
				// RadialGaugeTickMark gets only the browsable attribute, as LinearGaugeTickMark
				// and BulletGraphTickMark do.
				type_lc = asm.GetType("Infragistics.Controls.Charts.RadialGaugeTickMark");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				// Fourth and last control block. It gets the same toolbox category and telemetry
				// call as the other three controls, and its four properties use the
				// XamBulletGraph_Properties resource for their category.
				type_lc = asm.GetType("Infragistics.Controls.Charts.XamBulletGraph");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!String.IsNullOrEmpty(SR.GetString("XamWebGaugesAssetLibrary")) || isDesigner)
					, new ToolboxCategoryAttribute(SR.GetString("XamWebGaugesAssetLibrary")));
				Utility.AddTelemetryAttributes(builder, type_lc);
				builder.AddCustomAttributes(type_lc, "InnerMargin"
					, new DescriptionAttribute(SR.GetString("XamBulletGraph_InnerMargin_Property"))
					, new DisplayNameAttribute("InnerMargin"),
			new CategoryAttributeAnalytics(SR.GetString("XamBulletGraph_Properties"), asm, "XamBulletGraph"));
				builder.AddCustomAttributes(type_lc, "Scale"
					, new DescriptionAttribute(SR.GetString("XamBulletGraph_Scale_Property"))
					, new DisplayNameAttribute("Scale"),
			new CategoryAttributeAnalytics(SR.GetString("XamBulletGraph_Properties"), asm, "XamBulletGraph"));
				builder.AddCustomAttributes(type_lc, "ComparativeMeasures"
					, new DescriptionAttribute(SR.GetString("XamBulletGraph_ComparativeMeasures_Property"))
					, new DisplayNameAttribute("ComparativeMeasures"),
			new CategoryAttributeAnalytics(SR.GetString("XamBulletGraph_Properties"), asm, "XamBulletGraph"));
				builder.AddCustomAttributes(type_lc, "FeaturedMeasures"
					, new DescriptionAttribute(SR.GetString("XamBulletGraph_FeaturedMeasures_Property"))
					, new DisplayNameAttribute("FeaturedMeasures"),
			new CategoryAttributeAnalytics(SR.GetString("XamBulletGraph_Properties"), asm, "XamBulletGraph"));
				// ComparativeMeasure is the final block, with five entries. As with every block,
				// its calls must stay below this type_lc assignment and above the hook call.
				type_lc = asm.GetType("Infragistics.Controls.Charts.ComparativeMeasure");
				builder.AddCustomAttributes(type_lc, new ToolboxBrowsableAttribute(!isDesigner && !String.IsNullOrEmpty("")));
				builder.AddCustomAttributes(type_lc, "Thickness"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasure_Thickness_Property"))
					, new DisplayNameAttribute("Thickness"));
				builder.AddCustomAttributes(type_lc, "Animation"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasure_Animation_Property"))
					, new DisplayNameAttribute("Animation"));
				builder.AddCustomAttributes(type_lc, "Width"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasure_Width_Property"))
					, new DisplayNameAttribute("Width"));
				builder.AddCustomAttributes(type_lc, "Height"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasure_Height_Property"))
					, new DisplayNameAttribute("Height"));
				builder.AddCustomAttributes(type_lc, "MinimumTouchTargetSize"
					, new DescriptionAttribute(SR.GetString("ComparativeMeasure_MinimumTouchTargetSize_Property"))
					, new DisplayNameAttribute("MinimumTouchTargetSize"));

				// Runs after the last block, so the hook sees the fully populated builder, and
				// anything it adds lands in the same table.
				AddCustomAttributes(builder);

				// CreateTable turns everything the builder collected into the returned table. The
				// builder is local, so nothing from this read carries over to the next one.
				return builder.CreateTable();
			}
		}

		#endregion
	}
}
