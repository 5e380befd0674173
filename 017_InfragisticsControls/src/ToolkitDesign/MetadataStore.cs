/*
 * Builds the design-time attribute table for the toolkit's controls and helper types. Each read of
 * the AttributeTable getter checks the host process name and passes the toolkit assembly to
 * Utility.SendWebRequest. It then looks up each listed type by full name in the assembly that
 * holds DatePicker, gives it a ToolboxBrowsableAttribute, and gives each listed property a
 * DescriptionAttribute and DisplayNameAttribute pair. Six control types also go through
 * Utility.AddTelemetryAttributes. All steps write into one local AttributeTableBuilder; the
 * private AddCustomAttributes hook runs on it last, then CreateTable turns it into the result, so
 * no state is kept between reads.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows;
using System.ComponentModel;
using Infragistics.Toolkit.Controls.Editors;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using Infragistics.Toolkit.Controls.Menus;

namespace Infragistics.Controls.ToolkitDesign
{
	/// <summary>
	/// Implements IProvideAttributeTable, whose AttributeTable property is how this class hands its
	/// metadata to the designer framework. It declares no fields, so every table it returns comes
	/// from locals built inside the getter, and two reads of the property never share a builder.
	/// </summary>
	internal class MetadataStore : IProvideAttributeTable
	{
		/// <summary>
		/// Receives the same builder the getter has filled, and runs after every generated entry.
		/// Anything added here therefore ends up in the table that CreateTable returns at the end
		/// of the getter. It is private and is reached only through the getter's final call before
		/// CreateTable.
		/// </summary>
		private void AddCustomAttributes(AttributeTableBuilder builder)
		{ 
		}
		
		#region IProvideAttributeTable Members

		/// <summary>
		/// Read by the designer framework through IProvideAttributeTable. Each read repeats all the
		/// work: a new process-name check, a new call to Utility.SendWebRequest, fresh
		/// Assembly.GetType lookups for every listed type, a new builder and a new CreateTable
		/// call. Nothing from one read is reused by the next.
		/// </summary>
		public AttributeTable AttributeTable
		{
			get 
			{
				// MainModule.ModuleName is the file name of the host executable without its
				// folder. string.Equals with one argument is ordinal and case-sensitive, so the
				// flag is true only on an exact match: a host reported as "devenv.exe" sets it,
				// while "DEVENV.EXE" or any other name leaves it false.
				var isItRunningInXD = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");
                
                // One builder collects every entry below. None of them reaches the designer until
                // CreateTable runs at the end of this getter.
                var attributeTableBuilder = new AttributeTableBuilder();;

                // DatePicker is referenced here only to reach the assembly that contains it. Every
                // later lookup searches that one assembly, whatever namespace the name string
                // carries.
                var type = typeof(Infragistics.Toolkit.Controls.Editors.DatePicker);
                // Assembly.GetType(string) searches only this assembly and returns null when the
                // full name is not found there. A type that is renamed, moved to another namespace
                // or moved to another assembly therefore yields a null type for the
                // AddCustomAttributes calls that follow its lookup. The strings below are CLR full
                // names: the namespace plus the type name, with a backtick and arity for generic
                // definitions.
                var assembly = type.Assembly;

                // Called once per read of AttributeTable, before any entry is built, with the
                // toolkit assembly and the label "Read attributes". It runs outside any try block,
                // so if it throws, this read of the property ends without returning a table.
                Utility.SendWebRequest(new RequestData(assembly, "Read attributes"));

                // One flag shared by every ToolboxBrowsableAttribute below, so all listed types
                // get the same toolbox setting from a single read. When isItRunningInXD is true
                // the && short-circuits and the flag is false without the right operand being
                // evaluated.
                var isToolboxBrowsable = !isItRunningInXD && !string.IsNullOrEmpty("");

                // Lookups are by string, so this name only has to match how the type is declared
                // inside the toolkit assembly. A System.Windows.Controls prefix still resolves
                // against the DatePicker assembly, not against the framework's own assemblies.
                type = assembly.GetType("System.Windows.Controls.TimeTypeConverter");
                // The overload that takes only a type attaches the attribute to the type itself.
                // The overloads that also take a member name, used further down, attach attributes
                // to one named property of the type currently held in type.
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // Delegate-named types such as this one get only the toolbox flag; no property
                // entries follow them.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.PopulatedEventHandler");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // DateTimeWrapper gets nine property entries, one for each part it exposes, from
                // the whole DateTime down to AmPmString.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Primitives.DateTimeWrapper");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                // Every property entry in this getter follows one pattern: a DescriptionAttribute
                // whose text comes from SR.GetString with a key built as
                // TypeName_PropertyName_Property, and a DisplayNameAttribute equal to the property
                // name. Here the key is DateTimeWrapper_DateTime_Property and the display name is
                // DateTime. Both the property name and the key are plain strings, so the compiler
                // does not check them against the real property or the resource set.
                attributeTableBuilder.AddCustomAttributes(type, "DateTime", new DescriptionAttribute(SR.GetString("DateTimeWrapper_DateTime_Property")), new DisplayNameAttribute("DateTime"));
                attributeTableBuilder.AddCustomAttributes(type, "YearNumber", new DescriptionAttribute(SR.GetString("DateTimeWrapper_YearNumber_Property")), new DisplayNameAttribute("YearNumber"));
                attributeTableBuilder.AddCustomAttributes(type, "MonthNumber", new DescriptionAttribute(SR.GetString("DateTimeWrapper_MonthNumber_Property")), new DisplayNameAttribute("MonthNumber"));
                attributeTableBuilder.AddCustomAttributes(type, "MonthName", new DescriptionAttribute(SR.GetString("DateTimeWrapper_MonthName_Property")), new DisplayNameAttribute("MonthName"));
                attributeTableBuilder.AddCustomAttributes(type, "DayNumber", new DescriptionAttribute(SR.GetString("DateTimeWrapper_DayNumber_Property")), new DisplayNameAttribute("DayNumber"));
                attributeTableBuilder.AddCustomAttributes(type, "DayName", new DescriptionAttribute(SR.GetString("DateTimeWrapper_DayName_Property")), new DisplayNameAttribute("DayName"));
                attributeTableBuilder.AddCustomAttributes(type, "HourNumber", new DescriptionAttribute(SR.GetString("DateTimeWrapper_HourNumber_Property")), new DisplayNameAttribute("HourNumber"));
                attributeTableBuilder.AddCustomAttributes(type, "MinuteNumber", new DescriptionAttribute(SR.GetString("DateTimeWrapper_MinuteNumber_Property")), new DisplayNameAttribute("MinuteNumber"));
                attributeTableBuilder.AddCustomAttributes(type, "AmPmString", new DescriptionAttribute(SR.GetString("DateTimeWrapper_AmPmString_Property")), new DisplayNameAttribute("AmPmString"));

                // OldDateTime and NewDateTime are described separately, each with its own
                // type-prefixed key, so the two values can carry different text in the designer.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.DateTimeValueChangedEventArgs");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "OldDateTime", new DescriptionAttribute(SR.GetString("DateTimeValueChangedEventArgs_OldDateTime_Property")), new DisplayNameAttribute("OldDateTime"));
                attributeTableBuilder.AddCustomAttributes(type, "NewDateTime", new DescriptionAttribute(SR.GetString("DateTimeValueChangedEventArgs_NewDateTime_Property")), new DisplayNameAttribute("NewDateTime"));

                // A run of converter, handler and service types follows with only a toolbox flag
                // each. To describe a property on any of them, add a line in the pattern above
                // directly after that type's lookup, so that type still holds the right value.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.LengthConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.PopulatingEventHandler");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.TransitionService");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // The `1 suffix is the CLR name of a generic type definition with one type
                // parameter. Without it GetType would look for a non-generic type of that name and
                // would not find this one.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.AutoCompleteFilterPredicate`1");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // Both title properties get keys that start with DateTimePickerResources, which
                // keeps them apart from the similar MonthYearTitle entry on CalendarResources
                // further down.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.DateTimePickerResources");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "DatePickerTitle", new DescriptionAttribute(SR.GetString("DateTimePickerResources_DatePickerTitle_Property")), new DisplayNameAttribute("DatePickerTitle"));
                attributeTableBuilder.AddCustomAttributes(type, "TimePickerTitle", new DescriptionAttribute(SR.GetString("DateTimePickerResources_TimePickerTitle_Property")), new DisplayNameAttribute("TimePickerTitle"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CultureInfoExtensions");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.RoutedPropertyChangingEventHandler`1");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // SelectedItem and ItemsSource appear on several types in this getter. Each entry
                // is tied to the type assigned just before it, so the same property name gets a
                // separate key per type, e.g. SelectorSelectionAdapter_SelectedItem_Property here
                // and AutoCompleteBox_SelectedItem_Property later.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.SelectorSelectionAdapter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "SelectorControl", new DescriptionAttribute(SR.GetString("SelectorSelectionAdapter_SelectorControl_Property")), new DisplayNameAttribute("SelectorControl"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectedItem", new DescriptionAttribute(SR.GetString("SelectorSelectionAdapter_SelectedItem_Property")), new DisplayNameAttribute("SelectedItem"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemsSource", new DescriptionAttribute(SR.GetString("SelectorSelectionAdapter_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"));

                // The extra Common segment is part of the full name, so this type is found only
                // under that exact nested namespace.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Common.ObjectToStringConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // This lookup uses the Menus namespace, but it still searches only the assembly
                // taken from DatePicker at the top of the getter.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Menus.ContextMenuManager");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // DateFormatInfo is described three times: on CultureCalendarInfo here, then on
                // CalendarInfo and on GregorianCalendarInfo. Each uses its own type-prefixed key,
                // so the three descriptions are looked up separately.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CultureCalendarInfo");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Culture", new DescriptionAttribute(SR.GetString("CultureCalendarInfo_Culture_Property")), new DisplayNameAttribute("Culture"));
                attributeTableBuilder.AddCustomAttributes(type, "DateFormatInfo", new DescriptionAttribute(SR.GetString("CultureCalendarInfo_DateFormatInfo_Property")), new DisplayNameAttribute("DateFormatInfo"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarInfo");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "DateFormatInfo", new DescriptionAttribute(SR.GetString("CalendarInfo_DateFormatInfo_Property")), new DisplayNameAttribute("DateFormatInfo"));
                attributeTableBuilder.AddCustomAttributes(type, "DaysInWeek", new DescriptionAttribute(SR.GetString("CalendarInfo_DaysInWeek_Property")), new DisplayNameAttribute("DaysInWeek"));
                attributeTableBuilder.AddCustomAttributes(type, "FirstDayOfWeek", new DescriptionAttribute(SR.GetString("CalendarInfo_FirstDayOfWeek_Property")), new DisplayNameAttribute("FirstDayOfWeek"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarDayButtonStyleSelector");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.GregorianCalendarInfo");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "DateFormatInfo", new DescriptionAttribute(SR.GetString("GregorianCalendarInfo_DateFormatInfo_Property")), new DisplayNameAttribute("DateFormatInfo"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarDayButtonTemplateSelector");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarResources");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "MonthYearTitle", new DescriptionAttribute(SR.GetString("CalendarResources_MonthYearTitle_Property")), new DisplayNameAttribute("MonthYearTitle"));

                // The namespace and the type share the name Strings, so the segment appears twice
                // in the full name.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Strings.Strings");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarBlackoutDatesCollection");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // First of six types also passed to Utility.AddTelemetryAttributes:
                // AutoCompleteBox, Calendar, ContextMenu, DatePicker, ListPicker and TimePicker.
                // In each case the call comes after the toolbox flag and before any property
                // entries, and gets the same builder, so whatever it adds goes into the same
                // table.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.AutoCompleteBox");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                Utility.AddTelemetryAttributes(attributeTableBuilder, type);
                // AutoCompleteBox has the longest property list in this getter: twenty entries,
                // from MinimumPrefixLength to ValueMemberPath.
                attributeTableBuilder.AddCustomAttributes(type, "MinimumPrefixLength", new DescriptionAttribute(SR.GetString("AutoCompleteBox_MinimumPrefixLength_Property")), new DisplayNameAttribute("MinimumPrefixLength"));
                attributeTableBuilder.AddCustomAttributes(type, "MinimumPopulateDelay", new DescriptionAttribute(SR.GetString("AutoCompleteBox_MinimumPopulateDelay_Property")), new DisplayNameAttribute("MinimumPopulateDelay"));
                attributeTableBuilder.AddCustomAttributes(type, "IsTextCompletionEnabled", new DescriptionAttribute(SR.GetString("AutoCompleteBox_IsTextCompletionEnabled_Property")), new DisplayNameAttribute("IsTextCompletionEnabled"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemTemplate", new DescriptionAttribute(SR.GetString("AutoCompleteBox_ItemTemplate_Property")), new DisplayNameAttribute("ItemTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemContainerStyle", new DescriptionAttribute(SR.GetString("AutoCompleteBox_ItemContainerStyle_Property")), new DisplayNameAttribute("ItemContainerStyle"));
                attributeTableBuilder.AddCustomAttributes(type, "TextBoxStyle", new DescriptionAttribute(SR.GetString("AutoCompleteBox_TextBoxStyle_Property")), new DisplayNameAttribute("TextBoxStyle"));
                attributeTableBuilder.AddCustomAttributes(type, "MaxDropDownHeight", new DescriptionAttribute(SR.GetString("AutoCompleteBox_MaxDropDownHeight_Property")), new DisplayNameAttribute("MaxDropDownHeight"));
                attributeTableBuilder.AddCustomAttributes(type, "IsDropDownOpen", new DescriptionAttribute(SR.GetString("AutoCompleteBox_IsDropDownOpen_Property")), new DisplayNameAttribute("IsDropDownOpen"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemsSource", new DescriptionAttribute(SR.GetString("AutoCompleteBox_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectedItem", new DescriptionAttribute(SR.GetString("AutoCompleteBox_SelectedItem_Property")), new DisplayNameAttribute("SelectedItem"));
                attributeTableBuilder.AddCustomAttributes(type, "Text", new DescriptionAttribute(SR.GetString("AutoCompleteBox_Text_Property")), new DisplayNameAttribute("Text"));
                attributeTableBuilder.AddCustomAttributes(type, "SearchText", new DescriptionAttribute(SR.GetString("AutoCompleteBox_SearchText_Property")), new DisplayNameAttribute("SearchText"));
                attributeTableBuilder.AddCustomAttributes(type, "FilterMode", new DescriptionAttribute(SR.GetString("AutoCompleteBox_FilterMode_Property")), new DisplayNameAttribute("FilterMode"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemFilter", new DescriptionAttribute(SR.GetString("AutoCompleteBox_ItemFilter_Property")), new DisplayNameAttribute("ItemFilter"));
                attributeTableBuilder.AddCustomAttributes(type, "TextFilter", new DescriptionAttribute(SR.GetString("AutoCompleteBox_TextFilter_Property")), new DisplayNameAttribute("TextFilter"));
                attributeTableBuilder.AddCustomAttributes(type, "DropDownBackground", new DescriptionAttribute(SR.GetString("AutoCompleteBox_DropDownBackground_Property")), new DisplayNameAttribute("DropDownBackground"));
                attributeTableBuilder.AddCustomAttributes(type, "DropDownForeground", new DescriptionAttribute(SR.GetString("AutoCompleteBox_DropDownForeground_Property")), new DisplayNameAttribute("DropDownForeground"));
                attributeTableBuilder.AddCustomAttributes(type, "InputScope", new DescriptionAttribute(SR.GetString("AutoCompleteBox_InputScope_Property")), new DisplayNameAttribute("InputScope"));
                attributeTableBuilder.AddCustomAttributes(type, "ValueMemberBinding", new DescriptionAttribute(SR.GetString("AutoCompleteBox_ValueMemberBinding_Property")), new DisplayNameAttribute("ValueMemberBinding"));
                attributeTableBuilder.AddCustomAttributes(type, "ValueMemberPath", new DescriptionAttribute(SR.GetString("AutoCompleteBox_ValueMemberPath_Property")), new DisplayNameAttribute("ValueMemberPath"));

                // Data is the only property described on PopulatedEventArgs. Its key,
                // PopulatedEventArgs_Data_Property, has the same type prefix as the other entries.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.PopulatedEventArgs");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Data", new DescriptionAttribute(SR.GetString("PopulatedEventArgs_Data_Property")), new DisplayNameAttribute("Data"));

                // PopulatingEventArgs gets Parameter and Cancel. Cancel is described again on the
                // generic RoutedPropertyChangingEventArgs below, under a key that carries the
                // backtick arity.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.PopulatingEventArgs");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Parameter", new DescriptionAttribute(SR.GetString("PopulatingEventArgs_Parameter_Property")), new DisplayNameAttribute("Parameter"));
                attributeTableBuilder.AddCustomAttributes(type, "Cancel", new DescriptionAttribute(SR.GetString("PopulatingEventArgs_Cancel_Property")), new DisplayNameAttribute("Cancel"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarButtonEventArgs");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Cell", new DescriptionAttribute(SR.GetString("CalendarButtonEventArgs_Cell_Property")), new DisplayNameAttribute("Cell"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.CalendarDateChangedEventArgs");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "OldDate", new DescriptionAttribute(SR.GetString("CalendarDateChangedEventArgs_OldDate_Property")), new DisplayNameAttribute("OldDate"));
                attributeTableBuilder.AddCustomAttributes(type, "NewDate", new DescriptionAttribute(SR.GetString("CalendarDateChangedEventArgs_NewDate_Property")), new DisplayNameAttribute("NewDate"));

                // DayNumber is described here and on DateTimeWrapper above, with different keys,
                // so the two descriptions are independent.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Primitives.CalendarDayButton");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "ButtonDataTemplate", new DescriptionAttribute(SR.GetString("CalendarDayButton_ButtonDataTemplate_Property")), new DisplayNameAttribute("ButtonDataTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "DayNumber", new DescriptionAttribute(SR.GetString("CalendarDayButton_DayNumber_Property")), new DisplayNameAttribute("DayNumber"));

                // Another framework-style namespace, this time System.Windows.Automation.Peers,
                // resolved inside the toolkit assembly and not in the framework's own assemblies.
                type = assembly.GetType("System.Windows.Automation.Peers.CalendarDayButtonAutomationPeer");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Primitives.CalendarItem");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // Calendar gets its telemetry call and then fifteen property entries, covering
                // styling, selection, the displayed date range and the page and agenda sources.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Calendar");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                Utility.AddTelemetryAttributes(attributeTableBuilder, type);
                attributeTableBuilder.AddCustomAttributes(type, "CalendarInfo", new DescriptionAttribute(SR.GetString("Calendar_CalendarInfo_Property")), new DisplayNameAttribute("CalendarInfo"));
                attributeTableBuilder.AddCustomAttributes(type, "CalendarDayButtonStyle", new DescriptionAttribute(SR.GetString("Calendar_CalendarDayButtonStyle_Property")), new DisplayNameAttribute("CalendarDayButtonStyle"));
                attributeTableBuilder.AddCustomAttributes(type, "CalendarDayButtonStyleSelector", new DescriptionAttribute(SR.GetString("Calendar_CalendarDayButtonStyleSelector_Property")), new DisplayNameAttribute("CalendarDayButtonStyleSelector"));
                attributeTableBuilder.AddCustomAttributes(type, "CalendarItemStyle", new DescriptionAttribute(SR.GetString("Calendar_CalendarItemStyle_Property")), new DisplayNameAttribute("CalendarItemStyle"));
                attributeTableBuilder.AddCustomAttributes(type, "CalendarDayButtonTemplateSelector", new DescriptionAttribute(SR.GetString("Calendar_CalendarDayButtonTemplateSelector_Property")), new DisplayNameAttribute("CalendarDayButtonTemplateSelector"));
                attributeTableBuilder.AddCustomAttributes(type, "IsTodayHighlighted", new DescriptionAttribute(SR.GetString("Calendar_IsTodayHighlighted_Property")), new DisplayNameAttribute("IsTodayHighlighted"));
                attributeTableBuilder.AddCustomAttributes(type, "FirstDayOfWeek", new DescriptionAttribute(SR.GetString("Calendar_FirstDayOfWeek_Property")), new DisplayNameAttribute("FirstDayOfWeek"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectionMode", new DescriptionAttribute(SR.GetString("Calendar_SelectionMode_Property")), new DisplayNameAttribute("SelectionMode"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectedDate", new DescriptionAttribute(SR.GetString("Calendar_SelectedDate_Property")), new DisplayNameAttribute("SelectedDate"));
                attributeTableBuilder.AddCustomAttributes(type, "BlackoutDates", new DescriptionAttribute(SR.GetString("Calendar_BlackoutDates_Property")), new DisplayNameAttribute("BlackoutDates"));
                attributeTableBuilder.AddCustomAttributes(type, "DisplayDate", new DescriptionAttribute(SR.GetString("Calendar_DisplayDate_Property")), new DisplayNameAttribute("DisplayDate"));
                attributeTableBuilder.AddCustomAttributes(type, "DisplayDateStart", new DescriptionAttribute(SR.GetString("Calendar_DisplayDateStart_Property")), new DisplayNameAttribute("DisplayDateStart"));
                attributeTableBuilder.AddCustomAttributes(type, "DisplayDateEnd", new DescriptionAttribute(SR.GetString("Calendar_DisplayDateEnd_Property")), new DisplayNameAttribute("DisplayDateEnd"));
                attributeTableBuilder.AddCustomAttributes(type, "AgendaSource", new DescriptionAttribute(SR.GetString("Calendar_AgendaSource_Property")), new DisplayNameAttribute("AgendaSource"));
                attributeTableBuilder.AddCustomAttributes(type, "CalendarPageUri", new DescriptionAttribute(SR.GetString("Calendar_CalendarPageUri_Property")), new DisplayNameAttribute("CalendarPageUri"));

                // The keys for this generic type keep the backtick and arity, e.g.
                // RoutedPropertyChangingEventArgs`1_Cancel_Property, so the resource names must
                // contain exactly the same characters to match.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.RoutedPropertyChangingEventArgs`1");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Property", new DescriptionAttribute(SR.GetString("RoutedPropertyChangingEventArgs`1_Property_Property")), new DisplayNameAttribute("Property"));
                attributeTableBuilder.AddCustomAttributes(type, "OldValue", new DescriptionAttribute(SR.GetString("RoutedPropertyChangingEventArgs`1_OldValue_Property")), new DisplayNameAttribute("OldValue"));
                attributeTableBuilder.AddCustomAttributes(type, "NewValue", new DescriptionAttribute(SR.GetString("RoutedPropertyChangingEventArgs`1_NewValue_Property")), new DisplayNameAttribute("NewValue"));
                attributeTableBuilder.AddCustomAttributes(type, "IsCancelable", new DescriptionAttribute(SR.GetString("RoutedPropertyChangingEventArgs`1_IsCancelable_Property")), new DisplayNameAttribute("IsCancelable"));
                attributeTableBuilder.AddCustomAttributes(type, "Cancel", new DescriptionAttribute(SR.GetString("RoutedPropertyChangingEventArgs`1_Cancel_Property")), new DisplayNameAttribute("Cancel"));
                attributeTableBuilder.AddCustomAttributes(type, "InCoercion", new DescriptionAttribute(SR.GetString("RoutedPropertyChangingEventArgs`1_InCoercion_Property")), new DisplayNameAttribute("InCoercion"));

                type = assembly.GetType("System.Windows.Controls.TemplatedVisualTreeExtensions");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // ContextMenu goes through the telemetry call and then gets six property entries,
                // from Owner to RegionOfInterest.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Menus.ContextMenu");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                Utility.AddTelemetryAttributes(attributeTableBuilder, type);
                attributeTableBuilder.AddCustomAttributes(type, "Owner", new DescriptionAttribute(SR.GetString("ContextMenu_Owner_Property")), new DisplayNameAttribute("Owner"));
                attributeTableBuilder.AddCustomAttributes(type, "IsZoomEnabled", new DescriptionAttribute(SR.GetString("ContextMenu_IsZoomEnabled_Property")), new DisplayNameAttribute("IsZoomEnabled"));
                attributeTableBuilder.AddCustomAttributes(type, "IsFadeEnabled", new DescriptionAttribute(SR.GetString("ContextMenu_IsFadeEnabled_Property")), new DisplayNameAttribute("IsFadeEnabled"));
                attributeTableBuilder.AddCustomAttributes(type, "VerticalOffset", new DescriptionAttribute(SR.GetString("ContextMenu_VerticalOffset_Property")), new DisplayNameAttribute("VerticalOffset"));
                attributeTableBuilder.AddCustomAttributes(type, "IsOpen", new DescriptionAttribute(SR.GetString("ContextMenu_IsOpen_Property")), new DisplayNameAttribute("IsOpen"));
                attributeTableBuilder.AddCustomAttributes(type, "RegionOfInterest", new DescriptionAttribute(SR.GetString("ContextMenu_RegionOfInterest_Property")), new DisplayNameAttribute("RegionOfInterest"));

                // ItemContainerStyle is described on MenuBase, HeaderedItemsControl and
                // HierarchicalDataTemplate, and on AutoCompleteBox earlier, each time under that
                // type's own key.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Menus.MenuBase");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "ItemContainerStyle", new DescriptionAttribute(SR.GetString("MenuBase_ItemContainerStyle_Property")), new DisplayNameAttribute("ItemContainerStyle"));

                // The three MenuItem entries cover the command, its parameter and the owning
                // context menu, each with a MenuItem-prefixed key.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Menus.MenuItem");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Command", new DescriptionAttribute(SR.GetString("MenuItem_Command_Property")), new DisplayNameAttribute("Command"));
                attributeTableBuilder.AddCustomAttributes(type, "ContextMenuOwner", new DescriptionAttribute(SR.GetString("MenuItem_ContextMenuOwner_Property")), new DisplayNameAttribute("ContextMenuOwner"));
                attributeTableBuilder.AddCustomAttributes(type, "CommandParameter", new DescriptionAttribute(SR.GetString("MenuItem_CommandParameter_Property")), new DisplayNameAttribute("CommandParameter"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Menus.HeaderedItemsControl");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Header", new DescriptionAttribute(SR.GetString("HeaderedItemsControl_Header_Property")), new DisplayNameAttribute("Header"));
                attributeTableBuilder.AddCustomAttributes(type, "HeaderTemplate", new DescriptionAttribute(SR.GetString("HeaderedItemsControl_HeaderTemplate_Property")), new DisplayNameAttribute("HeaderTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemContainerStyle", new DescriptionAttribute(SR.GetString("HeaderedItemsControl_ItemContainerStyle_Property")), new DisplayNameAttribute("ItemContainerStyle"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Menus.MenuSeparator");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // HierarchicalDataTemplate sits directly under Infragistics.Toolkit.Controls,
                // outside the Editors and Menus namespaces used by the other lookups.
                type = assembly.GetType("Infragistics.Toolkit.Controls.HierarchicalDataTemplate");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "ItemsSource", new DescriptionAttribute(SR.GetString("HierarchicalDataTemplate_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemTemplate", new DescriptionAttribute(SR.GetString("HierarchicalDataTemplate_ItemTemplate_Property")), new DisplayNameAttribute("ItemTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemContainerStyle", new DescriptionAttribute(SR.GetString("HierarchicalDataTemplate_ItemContainerStyle_Property")), new DisplayNameAttribute("ItemContainerStyle"));

                // Six date-time converter types follow, each with only the toolbox flag and no
                // property entries.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.DailyDateTimeConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.FullViewDateTimeConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.HourlyDateTimeConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.ListViewDateTimeConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.RelativeTimeConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.ThreadDateTimeConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // DatePicker is looked up again by the same full name taken with typeof at the top
                // of the getter, so this resolves to that same type. It gets its toolbox flag and
                // telemetry call here but no property entries of its own.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.DatePicker");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                Utility.AddTelemetryAttributes(attributeTableBuilder, type);

                // The value, value-string, header and picker-page properties are described on
                // DateTimePickerBase and not on DatePicker or TimePicker, which get only the
                // toolbox flag and telemetry call in this getter.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.DateTimePickerBase");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Value", new DescriptionAttribute(SR.GetString("DateTimePickerBase_Value_Property")), new DisplayNameAttribute("Value"));
                attributeTableBuilder.AddCustomAttributes(type, "ValueString", new DescriptionAttribute(SR.GetString("DateTimePickerBase_ValueString_Property")), new DisplayNameAttribute("ValueString"));
                attributeTableBuilder.AddCustomAttributes(type, "ValueStringFormat", new DescriptionAttribute(SR.GetString("DateTimePickerBase_ValueStringFormat_Property")), new DisplayNameAttribute("ValueStringFormat"));
                attributeTableBuilder.AddCustomAttributes(type, "Header", new DescriptionAttribute(SR.GetString("DateTimePickerBase_Header_Property")), new DisplayNameAttribute("Header"));
                attributeTableBuilder.AddCustomAttributes(type, "HeaderTemplate", new DescriptionAttribute(SR.GetString("DateTimePickerBase_HeaderTemplate_Property")), new DisplayNameAttribute("HeaderTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "PickerPageUri", new DescriptionAttribute(SR.GetString("DateTimePickerBase_PickerPageUri_Property")), new DisplayNameAttribute("PickerPageUri"));

                // ListPicker gets its telemetry call and then thirteen property entries, from
                // SummaryForSelectedItemsDelegate to SelectedItems. SelectionMode is also
                // described on Calendar, under that type's key.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.ListPicker");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                Utility.AddTelemetryAttributes(attributeTableBuilder, type);
                attributeTableBuilder.AddCustomAttributes(type, "SummaryForSelectedItemsDelegate", new DescriptionAttribute(SR.GetString("ListPicker_SummaryForSelectedItemsDelegate_Property")), new DisplayNameAttribute("SummaryForSelectedItemsDelegate"));
                attributeTableBuilder.AddCustomAttributes(type, "ListPickerMode", new DescriptionAttribute(SR.GetString("ListPicker_ListPickerMode_Property")), new DisplayNameAttribute("ListPickerMode"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectedIndex", new DescriptionAttribute(SR.GetString("ListPicker_SelectedIndex_Property")), new DisplayNameAttribute("SelectedIndex"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectedItem", new DescriptionAttribute(SR.GetString("ListPicker_SelectedItem_Property")), new DisplayNameAttribute("SelectedItem"));
                attributeTableBuilder.AddCustomAttributes(type, "FullModeItemTemplate", new DescriptionAttribute(SR.GetString("ListPicker_FullModeItemTemplate_Property")), new DisplayNameAttribute("FullModeItemTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "Header", new DescriptionAttribute(SR.GetString("ListPicker_Header_Property")), new DisplayNameAttribute("Header"));
                attributeTableBuilder.AddCustomAttributes(type, "HeaderTemplate", new DescriptionAttribute(SR.GetString("ListPicker_HeaderTemplate_Property")), new DisplayNameAttribute("HeaderTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "FullModeHeader", new DescriptionAttribute(SR.GetString("ListPicker_FullModeHeader_Property")), new DisplayNameAttribute("FullModeHeader"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemCountThreshold", new DescriptionAttribute(SR.GetString("ListPicker_ItemCountThreshold_Property")), new DisplayNameAttribute("ItemCountThreshold"));
                attributeTableBuilder.AddCustomAttributes(type, "PickerPageUri", new DescriptionAttribute(SR.GetString("ListPicker_PickerPageUri_Property")), new DisplayNameAttribute("PickerPageUri"));
                attributeTableBuilder.AddCustomAttributes(type, "ExpansionMode", new DescriptionAttribute(SR.GetString("ListPicker_ExpansionMode_Property")), new DisplayNameAttribute("ExpansionMode"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectionMode", new DescriptionAttribute(SR.GetString("ListPicker_SelectionMode_Property")), new DisplayNameAttribute("SelectionMode"));
                attributeTableBuilder.AddCustomAttributes(type, "SelectedItems", new DescriptionAttribute(SR.GetString("ListPicker_SelectedItems_Property")), new DisplayNameAttribute("SelectedItems"));

                // TimePicker gets the same treatment as DatePicker: a toolbox flag and a telemetry
                // call, with no property entries of its own.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.TimePicker");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                Utility.AddTelemetryAttributes(attributeTableBuilder, type);

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.ListPickerItem");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Primitives.ClipToBounds");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                // LoopingSelector gets five entries covering its data source, item template, item
                // size and margin, and expansion state.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Primitives.LoopingSelector");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "DataSource", new DescriptionAttribute(SR.GetString("LoopingSelector_DataSource_Property")), new DisplayNameAttribute("DataSource"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemTemplate", new DescriptionAttribute(SR.GetString("LoopingSelector_ItemTemplate_Property")), new DisplayNameAttribute("ItemTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemSize", new DescriptionAttribute(SR.GetString("LoopingSelector_ItemSize_Property")), new DisplayNameAttribute("ItemSize"));
                attributeTableBuilder.AddCustomAttributes(type, "ItemMargin", new DescriptionAttribute(SR.GetString("LoopingSelector_ItemMargin_Property")), new DisplayNameAttribute("ItemMargin"));
                attributeTableBuilder.AddCustomAttributes(type, "IsExpanded", new DescriptionAttribute(SR.GetString("LoopingSelector_IsExpanded_Property")), new DisplayNameAttribute("IsExpanded"));

                // SwitchForeground is described on both ToggleSwitchButton and ToggleSwitch, each
                // under its own type-prefixed key.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Primitives.ToggleSwitchButton");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "SwitchForeground", new DescriptionAttribute(SR.GetString("ToggleSwitchButton_SwitchForeground_Property")), new DisplayNameAttribute("SwitchForeground"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.TiltEffect");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "UseLogarithmicEase", new DescriptionAttribute(SR.GetString("TiltEffect_UseLogarithmicEase_Property")), new DisplayNameAttribute("UseLogarithmicEase"));
                attributeTableBuilder.AddCustomAttributes(type, "TiltableItems", new DescriptionAttribute(SR.GetString("TiltEffect_TiltableItems_Property")), new DisplayNameAttribute("TiltableItems"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.OffOnConverter");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.ToggleSwitch");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Header", new DescriptionAttribute(SR.GetString("ToggleSwitch_Header_Property")), new DisplayNameAttribute("Header"));
                attributeTableBuilder.AddCustomAttributes(type, "HeaderTemplate", new DescriptionAttribute(SR.GetString("ToggleSwitch_HeaderTemplate_Property")), new DisplayNameAttribute("HeaderTemplate"));
                attributeTableBuilder.AddCustomAttributes(type, "SwitchForeground", new DescriptionAttribute(SR.GetString("ToggleSwitch_SwitchForeground_Property")), new DisplayNameAttribute("SwitchForeground"));
                attributeTableBuilder.AddCustomAttributes(type, "IsChecked", new DescriptionAttribute(SR.GetString("ToggleSwitch_IsChecked_Property")), new DisplayNameAttribute("IsChecked"));

                // Mode is described on RotateTransition, SlideTransition, SwivelTransition and
                // TurnstileTransition, each with its own key. NavigationTransition gets Backward
                // and Forward, and the remaining transition types get only the toolbox flag.
                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.NavigationInTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.NavigationTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Backward", new DescriptionAttribute(SR.GetString("NavigationTransition_Backward_Property")), new DisplayNameAttribute("Backward"));
                attributeTableBuilder.AddCustomAttributes(type, "Forward", new DescriptionAttribute(SR.GetString("NavigationTransition_Forward_Property")), new DisplayNameAttribute("Forward"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.NavigationOutTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.TransitionElement");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.RollTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.RotateTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Mode", new DescriptionAttribute(SR.GetString("RotateTransition_Mode_Property")), new DisplayNameAttribute("Mode"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.SlideTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Mode", new DescriptionAttribute(SR.GetString("SlideTransition_Mode_Property")), new DisplayNameAttribute("Mode"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.SwivelTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Mode", new DescriptionAttribute(SR.GetString("SwivelTransition_Mode_Property")), new DisplayNameAttribute("Mode"));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.Transition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));

                type = assembly.GetType("Infragistics.Toolkit.Controls.Editors.TurnstileTransition");
                attributeTableBuilder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(isToolboxBrowsable));
                attributeTableBuilder.AddCustomAttributes(type, "Mode", new DescriptionAttribute(SR.GetString("TurnstileTransition_Mode_Property")), new DisplayNameAttribute("Mode"));

                // Runs after every entry above and before CreateTable, so anything the hook adds
                // is in the returned table. Moving this call after CreateTable would leave the
                // hook's entries out of it.
                AddCustomAttributes(attributeTableBuilder);

				// Turns the accumulated entries into the AttributeTable handed back to the caller.
				// The builder is a local and is not used again after this call.
				return attributeTableBuilder.CreateTable();
			}
		}

		#endregion


	}
}
