/*
 * Supplies design-time metadata for the types in the assembly that holds XamList, through the
 * IProvideAttributeTable contract. Each read of AttributeTable starts a fresh
 * AttributeTableBuilder and checks whether the host process is devenv.exe. It then calls
 * Utility.SendWebRequest once and walks a fixed list of type names. Each type gets a toolbox flag,
 * and named properties get description, display-name and sometimes category attributes. The
 * private AddCustomAttributes then runs on the same builder, adding a string type converter and
 * hiding three XamList properties, and only after that is the table created. Nothing is kept
 * between reads, so every read repeats the whole walk.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.Features;
using System.Reflection;
using Infragistics.Controls.Grids;
using Infragistics.Controls.Grids.XamListDesign;


namespace Infragistics.Controls.Grids.XamListDesign
{
	/// <summary>
	/// The class has no fields, so reads of AttributeTable share no state. Each read builds its
	/// attributes from nothing and hands back an independent table.
	/// </summary>
	internal class MetadataStore : IProvideAttributeTable
	{
		
		/// <summary>
		/// The getter is the only entry point and does all registration inline. Each brace block
		/// declares its own t, so one type's lookup never leaks into the next. To register another
		/// type, copy a block and change the full type name and the resource keys.
		/// </summary>
		public AttributeTable AttributeTable
		{
			get
			{
				// True only when the main module file name of the current process is exactly
				// devenv.exe. String.Equals with one argument is ordinal and case-sensitive, so a
				// module reported as DEVENV.EXE gives false. The value is computed once here and
				// reused by every toolbox flag below.
				bool isDesigntime = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");
				// Collects every attribute added in this getter and in AddCustomAttributes.
				// Nothing reaches the designer until CreateTable runs at the end.
				AttributeTableBuilder builder = new AttributeTableBuilder();
				
				// Every lookup below resolves a full type name against this one assembly, the one
				// that defines XamList. So a type is registered here by its name string rather
				// than by a typeof reference.
				Assembly xCore = typeof(XamList).Assembly;
				// Runs on every read of the property, before any attribute is registered, with the
				// assembly and a text label as its request data. If it throws, the exception
				// leaves the getter and no table is returned.
				Utility.SendWebRequest(new RequestData(xCore, "Read attributes"));
				{   Type t = xCore.GetType("Infragistics.FieldComparisonCondition");
					// Assembly.GetType returns null instead of throwing when no type has that full
					// name, and t is then passed on as is. The toolbox flag combines isDesigntime
					// with a test on the string literal. When the host is devenv.exe, the &&
					// short-circuits and the flag is false.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Each property entry pairs a localized description, fetched by the key
					// TypeName_PropertyName_Property, with a display name equal to the property
					// name. The designer therefore shows the plain member name alongside the
					// translated text.
					builder.AddCustomAttributes(t, "FieldName", new DescriptionAttribute(SR.GetString("FieldComparisonCondition_FieldName_Property")), new DisplayNameAttribute("FieldName"));
					// FieldType receives the same kind of pair as FieldName. The brace at the end
					// of the line closes the FieldComparisonCondition block.
					builder.AddCustomAttributes(t, "FieldType", new DescriptionAttribute(SR.GetString("FieldComparisonCondition_FieldType_Property")), new DisplayNameAttribute("FieldType")); }


				{   Type t = xCore.GetType("Infragistics.DataHelper");
					// This is the non-generic DataHelper, registered apart from DataHelper`1
					// further down.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Keys here carry the DataHelper_ prefix, distinct from the DataHelper`1_ keys
					// used later. Same-named members of the two types, such as DataManager and
					// FullRowCount, can therefore show different texts.
					builder.AddCustomAttributes(t, "ParentDataItem", new DescriptionAttribute(SR.GetString("DataHelper_ParentDataItem_Property")), new DisplayNameAttribute("ParentDataItem"));
					builder.AddCustomAttributes(t, "FullRowCount", new DescriptionAttribute(SR.GetString("DataHelper_FullRowCount_Property")), new DisplayNameAttribute("FullRowCount"));
					builder.AddCustomAttributes(t, "DataManager", new DescriptionAttribute(SR.GetString("DataHelper_DataManager_Property")), new DisplayNameAttribute("DataManager")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.GroupedListItemDataContext");
					// Registers GroupedListItemDataContext, whose three described members are
					// Value, Records and Count.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					builder.AddCustomAttributes(t, "Value", new DescriptionAttribute(SR.GetString("GroupedListItemDataContext_Value_Property")), new DisplayNameAttribute("Value"));
					// Records and Count here use GroupedListItemDataContext_ keys. They stay
					// separate from the RecordBaseCollection`1 Count entry and the DataHelper`1
					// Records entry further down.
					builder.AddCustomAttributes(t, "Records", new DescriptionAttribute(SR.GetString("GroupedListItemDataContext_Records_Property")), new DisplayNameAttribute("Records"));
					builder.AddCustomAttributes(t, "Count", new DescriptionAttribute(SR.GetString("GroupedListItemDataContext_Count_Property")), new DisplayNameAttribute("Count")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.strings.XamListLocalizedStrings");
					// Registers the localized strings type used for the filter button texts.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					// This is one of four types passed to Utility.AddTelemetryAttributes, each
					// right after its toolbox flag. The others are XamListCommandBase, XamList and
					// XamListCommandSource.
					Utility.AddTelemetryAttributes(builder, t);

					// CategoryAttributeAnalytics appears only on properties of
					// XamListLocalizedStrings, XamList and XamListCommandSource. Its arguments are
					// the category text from a TypeName_Properties resource, the assembly and the
					// type's short name.
					builder.AddCustomAttributes(t, "ApplyFiltersButtonText", new DescriptionAttribute(SR.GetString("XamListLocalizedStrings_ApplyFiltersButtonText_Property")), new DisplayNameAttribute("ApplyFiltersButtonText"), new CategoryAttributeAnalytics(SR.GetString("XamListLocalizedStrings_Properties"), xCore, "XamListLocalizedStrings"));
					// Each property builds its own CategoryAttributeAnalytics instance from the
					// same three arguments, so both button-text properties land in one category.
					builder.AddCustomAttributes(t, "ClearFiltersButtonText", new DescriptionAttribute(SR.GetString("XamListLocalizedStrings_ClearFiltersButtonText_Property")), new DisplayNameAttribute("ClearFiltersButtonText"), new CategoryAttributeAnalytics(SR.GetString("XamListLocalizedStrings_Properties"), xCore, "XamListLocalizedStrings")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.CustomGroupingComparer`1");
					// The `1 suffix is the CLR name of a generic type definition with one type
					// parameter. The flag therefore attaches to the open generic
					// CustomGroupingComparer<T>, not to any closed form. This block registers no
					// property entries.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DateGroupingComparer");
					// Like several blocks below, this one applies only the toolbox flag. A type
					// with no described properties still needs its own block for the flag to reach
					// it.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DateTimeExtensions");
					// Another flag-only entry; DateTimeExtensions gets no property metadata.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.AlphabeticGroupingComparer`1");
					// AlphabeticGroupingComparer`1 is also an open generic with one type parameter
					// and gets the toolbox flag alone.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItemEventArgs");
					// ListItemEventArgs is registered with a single described member.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Item is the only property entry for ListItemEventArgs. Its key is distinct
					// from the ListItemControl and ItemLayoutControl Item keys further down.
					builder.AddCustomAttributes(t, "Item", new DescriptionAttribute(SR.GetString("ListItemEventArgs_Item_Property")), new DisplayNameAttribute("Item")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DefaultEnumComparer`1");
					// DefaultEnumComparer`1 is an open generic with one type parameter; only the
					// flag is applied.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DefaultEnumComparerFactory");
					// The factory type is registered separately from DefaultEnumComparer`1 and
					// likewise gets only the flag.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.XamListCommandBase");
					// Registers the command base type.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					// XamListCommandBase gets telemetry attributes, yet unlike the other three
					// telemetry types it has no property entries. So no category attribute is
					// attached anywhere on it.
					Utility.AddTelemetryAttributes(builder, t); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ClearSearchCommand");
					// The command types from here through DrillDownCommand each receive only the
					// toolbox flag and no telemetry or property entries.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.GoBackCommand");
					// GoBackCommand is a flag-only entry, the same as ClearSearchCommand.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ToggleSearchStateCommand");
					// ToggleSearchStateCommand is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ToggleFilterStateCommand");
					// ToggleFilterStateCommand is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ApplyFilterCommand");
					// ApplyFilterCommand is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.JumpToGroupCommand");
					// JumpToGroupCommand is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItemControlCommandBase");
					// ListItemControlCommandBase is registered with the flag only. Unlike
					// XamListCommandBase, it is not passed to AddTelemetryAttributes.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DrillDownCommand");
					// DrillDownCommand is the last flag-only command entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.ComboItemFilter");
					// ComboItemFilter has six described members. Only DateGrouping,
					// DrillDownSettings and XamList have more in this getter.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Conditions is listed first. The order of these calls only sets the order in
					// which the attributes are added to the builder.
					builder.AddCustomAttributes(t, "Conditions", new DescriptionAttribute(SR.GetString("ComboItemFilter_Conditions_Property")), new DisplayNameAttribute("Conditions"));
					builder.AddCustomAttributes(t, "ObjectType", new DescriptionAttribute(SR.GetString("ComboItemFilter_ObjectType_Property")), new DisplayNameAttribute("ObjectType"));
					// FieldName and FieldType here use ComboItemFilter_ keys, separate from the
					// FieldComparisonCondition_ keys at the top, even though the member names
					// match.
					builder.AddCustomAttributes(t, "FieldName", new DescriptionAttribute(SR.GetString("ComboItemFilter_FieldName_Property")), new DisplayNameAttribute("FieldName"));
					builder.AddCustomAttributes(t, "FieldType", new DescriptionAttribute(SR.GetString("ComboItemFilter_FieldType_Property")), new DisplayNameAttribute("FieldType"));
					builder.AddCustomAttributes(t, "ObjectTypedInfo", new DescriptionAttribute(SR.GetString("ComboItemFilter_ObjectTypedInfo_Property")), new DisplayNameAttribute("ObjectTypedInfo"));
					// LogicalOperator closes the ComboItemFilter block.
					builder.AddCustomAttributes(t, "LogicalOperator", new DescriptionAttribute(SR.GetString("ComboItemFilter_LogicalOperator_Property")), new DisplayNameAttribute("LogicalOperator")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Primitives.HighlightingTextBlock");
					// Registers HighlightingTextBlock, which lives in the Primitives namespace of
					// the same assembly.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Text is the only described member of HighlightingTextBlock.
					builder.AddCustomAttributes(t, "Text", new DescriptionAttribute(SR.GetString("HighlightingTextBlock_Text_Property")), new DisplayNameAttribute("Text"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Primitives.DataControlBase`1");
					// Registers the open generic DataControlBase`1.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// These four DataControlBase`1 keys are reused verbatim for the same four
					// members of XamList at the end of the XamList block. Changing a text here
					// therefore changes both.
					builder.AddCustomAttributes(t, "ItemsSource", new DescriptionAttribute(SR.GetString("DataControlBase`1_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"));
					builder.AddCustomAttributes(t, "ItemsTemplate", new DescriptionAttribute(SR.GetString("DataControlBase`1_ItemsTemplate_Property")), new DisplayNameAttribute("ItemsTemplate"));
					builder.AddCustomAttributes(t, "DisplayMemberPath", new DescriptionAttribute(SR.GetString("DataControlBase`1_DisplayMemberPath_Property")), new DisplayNameAttribute("DisplayMemberPath"));
					// Items closes the four shared DataControlBase`1 entries.
					builder.AddCustomAttributes(t, "Items", new DescriptionAttribute(SR.GetString("DataControlBase`1_Items_Property")), new DisplayNameAttribute("Items"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Primitives.DataControlPanel`1");
					// Registers the open generic DataControlPanel`1.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// The Owner and VisibleItems keys defined by this block are reused for
					// ListItemsPanel further down, so both types show identical descriptions.
					builder.AddCustomAttributes(t, "Owner", new DescriptionAttribute(SR.GetString("DataControlPanel`1_Owner_Property")), new DisplayNameAttribute("Owner"));
					builder.AddCustomAttributes(t, "VisibleItems", new DescriptionAttribute(SR.GetString("DataControlPanel`1_VisibleItems_Property")), new DisplayNameAttribute("VisibleItems"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Primitives.DataControlRenderAdorner`1");
					// Registers the open generic DataControlRenderAdorner`1.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// This DataControl key is also used by GroupingRenderAdorner`1, which
					// therefore shows the same description.
					builder.AddCustomAttributes(t, "DataControl", new DescriptionAttribute(SR.GetString("DataControlRenderAdorner`1_DataControl_Property")), new DisplayNameAttribute("DataControl"));
 }


				{   Type t = xCore.GetType("Infragistics.DataHelper`1");
					// Registers the generic DataHelper`1, whose five members differ from those of
					// the non-generic DataHelper above.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Key names embed the backtick and arity, as in
					// DataHelper`1_ItemsSource_Property. The resource table must hold keys spelled
					// that way, or SR.GetString receives a name that matches nothing.
					builder.AddCustomAttributes(t, "ItemsSource", new DescriptionAttribute(SR.GetString("DataHelper`1_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"));
					builder.AddCustomAttributes(t, "Records", new DescriptionAttribute(SR.GetString("DataHelper`1_Records_Property")), new DisplayNameAttribute("Records"));
					builder.AddCustomAttributes(t, "DataManager", new DescriptionAttribute(SR.GetString("DataHelper`1_DataManager_Property")), new DisplayNameAttribute("DataManager"));
					builder.AddCustomAttributes(t, "FullRowCount", new DescriptionAttribute(SR.GetString("DataHelper`1_FullRowCount_Property")), new DisplayNameAttribute("FullRowCount"));
					// ParentRecord closes the DataHelper`1 block; the non-generic DataHelper
					// describes ParentDataItem instead.
					builder.AddCustomAttributes(t, "ParentRecord", new DescriptionAttribute(SR.GetString("DataHelper`1_ParentRecord_Property")), new DisplayNameAttribute("ParentRecord")); }


				{   Type t = xCore.GetType("Infragistics.DataItem");
					// Registers DataItem with five described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Data, Index, MergeData, DataHelper and AttachedElement each get a DataItem_
					// key and a display name equal to the member name.
					builder.AddCustomAttributes(t, "Data", new DescriptionAttribute(SR.GetString("DataItem_Data_Property")), new DisplayNameAttribute("Data"));
					builder.AddCustomAttributes(t, "Index", new DescriptionAttribute(SR.GetString("DataItem_Index_Property")), new DisplayNameAttribute("Index"));
					builder.AddCustomAttributes(t, "MergeData", new DescriptionAttribute(SR.GetString("DataItem_MergeData_Property")), new DisplayNameAttribute("MergeData"));
					builder.AddCustomAttributes(t, "DataHelper", new DescriptionAttribute(SR.GetString("DataItem_DataHelper_Property")), new DisplayNameAttribute("DataHelper"));
					builder.AddCustomAttributes(t, "AttachedElement", new DescriptionAttribute(SR.GetString("DataItem_AttachedElement_Property")), new DisplayNameAttribute("AttachedElement")); }


				{   Type t = xCore.GetType("Infragistics.DataItem`1");
					// Registers the generic DataItem`1.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Its Control key is reused for ListItem's Control property further down.
					builder.AddCustomAttributes(t, "Control", new DescriptionAttribute(SR.GetString("DataItem`1_Control_Property")), new DisplayNameAttribute("Control")); }


				{   Type t = xCore.GetType("Infragistics.Collections.FlatItemsCollection`1");
					// Registers the open generic FlatItemsCollection`1.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// RootDataHelper is the only described member of FlatItemsCollection`1.
					builder.AddCustomAttributes(t, "RootDataHelper", new DescriptionAttribute(SR.GetString("FlatItemsCollection`1_RootDataHelper_Property")), new DisplayNameAttribute("RootDataHelper")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.AlphabeticGrouping");
					// AlphabeticGrouping gets only the toolbox flag. Grouping, registered next,
					// carries the described members GroupByMemberPath, HeaderTemplate and
					// GroupPickerItemTemplate.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.Grouping");
					// Registers Grouping with three described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					builder.AddCustomAttributes(t, "GroupByMemberPath", new DescriptionAttribute(SR.GetString("Grouping_GroupByMemberPath_Property")), new DisplayNameAttribute("GroupByMemberPath"));
					builder.AddCustomAttributes(t, "HeaderTemplate", new DescriptionAttribute(SR.GetString("Grouping_HeaderTemplate_Property")), new DisplayNameAttribute("HeaderTemplate"));
					builder.AddCustomAttributes(t, "GroupPickerItemTemplate", new DescriptionAttribute(SR.GetString("Grouping_GroupPickerItemTemplate_Property")), new DisplayNameAttribute("GroupPickerItemTemplate")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.AlphabeticGroupPicker");
					// AlphabeticGroupPicker is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.GroupPicker");
					// GroupPicker is registered with GroupList, ItemTemplate and List entries.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					builder.AddCustomAttributes(t, "GroupList", new DescriptionAttribute(SR.GetString("GroupPicker_GroupList_Property")), new DisplayNameAttribute("GroupList"));
					builder.AddCustomAttributes(t, "ItemTemplate", new DescriptionAttribute(SR.GetString("GroupPicker_ItemTemplate_Property")), new DisplayNameAttribute("ItemTemplate"));
					builder.AddCustomAttributes(t, "List", new DescriptionAttribute(SR.GetString("GroupPicker_List_Property")), new DisplayNameAttribute("List")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.CustomGrouping");
					// Registers CustomGrouping.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// GroupingProvider is the only described member of CustomGrouping.
					builder.AddCustomAttributes(t, "GroupingProvider", new DescriptionAttribute(SR.GetString("CustomGrouping_GroupingProvider_Property")), new DisplayNameAttribute("GroupingProvider"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DateGrouping");
					// DateGrouping has nine described members, all formatting or calendar
					// settings.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					builder.AddCustomAttributes(t, "DateType", new DescriptionAttribute(SR.GetString("DateGrouping_DateType_Property")), new DisplayNameAttribute("DateType"));
					// YearFormat, MonthFormat and the DayOfWeek entries each get their own
					// DateGrouping_ key. A missing resource for any one of them affects only that
					// property's description.
					builder.AddCustomAttributes(t, "YearFormat", new DescriptionAttribute(SR.GetString("DateGrouping_YearFormat_Property")), new DisplayNameAttribute("YearFormat"));
					builder.AddCustomAttributes(t, "MonthFormat", new DescriptionAttribute(SR.GetString("DateGrouping_MonthFormat_Property")), new DisplayNameAttribute("MonthFormat"));
					builder.AddCustomAttributes(t, "DayOfWeekPrefixFormat", new DescriptionAttribute(SR.GetString("DateGrouping_DayOfWeekPrefixFormat_Property")), new DisplayNameAttribute("DayOfWeekPrefixFormat"));
					builder.AddCustomAttributes(t, "DayOfWeekFormat", new DescriptionAttribute(SR.GetString("DateGrouping_DayOfWeekFormat_Property")), new DisplayNameAttribute("DayOfWeekFormat"));
					builder.AddCustomAttributes(t, "DayOfWeekStart", new DescriptionAttribute(SR.GetString("DateGrouping_DayOfWeekStart_Property")), new DisplayNameAttribute("DayOfWeekStart"));
					// QuarterStartMonth and QuarterPrefix follow the same pattern. Separator, the
					// last entry, closes the block.
					builder.AddCustomAttributes(t, "QuarterStartMonth", new DescriptionAttribute(SR.GetString("DateGrouping_QuarterStartMonth_Property")), new DisplayNameAttribute("QuarterStartMonth"));
					builder.AddCustomAttributes(t, "QuarterPrefix", new DescriptionAttribute(SR.GetString("DateGrouping_QuarterPrefix_Property")), new DisplayNameAttribute("QuarterPrefix"));
					builder.AddCustomAttributes(t, "Separator", new DescriptionAttribute(SR.GetString("DateGrouping_Separator_Property")), new DisplayNameAttribute("Separator")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Primitives.GroupingRenderAdorner`1");
					// Registers the open generic GroupingRenderAdorner`1.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// This entry deliberately takes its description from the
					// DataControlRenderAdorner`1_DataControl_Property key rather than a
					// GroupingRenderAdorner key.
					builder.AddCustomAttributes(t, "DataControl", new DescriptionAttribute(SR.GetString("DataControlRenderAdorner`1_DataControl_Property")), new DisplayNameAttribute("DataControl"));
 }


				{   Type t = xCore.GetType("Infragistics.Collections.DataItemsCollection`1");
					// DataItemsCollection`1 gets the flag only.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Collections.RecordBaseCollection`1");
					// Registers RecordBaseCollection`1 with two members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// ActualCollection and Count use RecordBaseCollection`1_ keys that include the
					// arity suffix.
					builder.AddCustomAttributes(t, "ActualCollection", new DescriptionAttribute(SR.GetString("RecordBaseCollection`1_ActualCollection_Property")), new DisplayNameAttribute("ActualCollection"));
					builder.AddCustomAttributes(t, "Count", new DescriptionAttribute(SR.GetString("RecordBaseCollection`1_Count_Property")), new DisplayNameAttribute("Count")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.FilterSetCollection");
					// FilterSetCollection is a flag-only entry; its element type FilterSet is
					// registered next.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.FilterSet");
					// FilterSet has four described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Title, SelectedFilterPreset, DefaultFilterName and FilterPresets each get a
					// FilterSet_ key.
					builder.AddCustomAttributes(t, "Title", new DescriptionAttribute(SR.GetString("FilterSet_Title_Property")), new DisplayNameAttribute("Title"));
					builder.AddCustomAttributes(t, "SelectedFilterPreset", new DescriptionAttribute(SR.GetString("FilterSet_SelectedFilterPreset_Property")), new DisplayNameAttribute("SelectedFilterPreset"));
					builder.AddCustomAttributes(t, "DefaultFilterName", new DescriptionAttribute(SR.GetString("FilterSet_DefaultFilterName_Property")), new DisplayNameAttribute("DefaultFilterName"));
					builder.AddCustomAttributes(t, "FilterPresets", new DescriptionAttribute(SR.GetString("FilterSet_FilterPresets_Property")), new DisplayNameAttribute("FilterPresets")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.FilterPreset");
					// Registers FilterPreset. Its Value property later also receives a type
					// converter in AddCustomAttributes.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					builder.AddCustomAttributes(t, "Operator", new DescriptionAttribute(SR.GetString("FilterPreset_Operator_Property")), new DisplayNameAttribute("Operator"));
					// The description and display name for Value are added here. The
					// StringConverter attribute for the same property is added separately at the
					// end of the walk.
					builder.AddCustomAttributes(t, "Value", new DescriptionAttribute(SR.GetString("FilterPreset_Value_Property")), new DisplayNameAttribute("Value"));
					builder.AddCustomAttributes(t, "CustomFilter", new DescriptionAttribute(SR.GetString("FilterPreset_CustomFilter_Property")), new DisplayNameAttribute("CustomFilter"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.Preset");
					// Registers Preset with four described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Name, DisplayText, Field and ActualDisplayText are described with Preset_
					// keys.
					builder.AddCustomAttributes(t, "Name", new DescriptionAttribute(SR.GetString("Preset_Name_Property")), new DisplayNameAttribute("Name"));
					builder.AddCustomAttributes(t, "DisplayText", new DescriptionAttribute(SR.GetString("Preset_DisplayText_Property")), new DisplayNameAttribute("DisplayText"));
					builder.AddCustomAttributes(t, "Field", new DescriptionAttribute(SR.GetString("Preset_Field_Property")), new DisplayNameAttribute("Field"));
					builder.AddCustomAttributes(t, "ActualDisplayText", new DescriptionAttribute(SR.GetString("Preset_ActualDisplayText_Property")), new DisplayNameAttribute("ActualDisplayText")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.FilterPresetCollection");
					// FilterPresetCollection is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ValueGrouping");
					// ValueGrouping is a flag-only entry, unlike the Grouping, CustomGrouping and
					// DateGrouping blocks above.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DrillDownSettings");
					// DrillDownSettings has ten described members, the most of any type here
					// except XamList.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// AutomaticDrillDown here uses a DrillDownSettings_ key. ListItemLayout has a
					// same-named member with its own ListItemLayout_ key further down.
					builder.AddCustomAttributes(t, "AutomaticDrillDown", new DescriptionAttribute(SR.GetString("DrillDownSettings_AutomaticDrillDown_Property")), new DisplayNameAttribute("AutomaticDrillDown"));
					builder.AddCustomAttributes(t, "DrillDownTargetPath", new DescriptionAttribute(SR.GetString("DrillDownSettings_DrillDownTargetPath_Property")), new DisplayNameAttribute("DrillDownTargetPath"));
					builder.AddCustomAttributes(t, "Grouping", new DescriptionAttribute(SR.GetString("DrillDownSettings_Grouping_Property")), new DisplayNameAttribute("Grouping"));
					// The sort, filter and scope preset entries mirror the XamList members with
					// the same names, but they read DrillDownSettings_ keys, so their texts can
					// differ.
					builder.AddCustomAttributes(t, "SortPresets", new DescriptionAttribute(SR.GetString("DrillDownSettings_SortPresets_Property")), new DisplayNameAttribute("SortPresets"));
					builder.AddCustomAttributes(t, "SelectedSortPreset", new DescriptionAttribute(SR.GetString("DrillDownSettings_SelectedSortPreset_Property")), new DisplayNameAttribute("SelectedSortPreset"));
					builder.AddCustomAttributes(t, "DefaultSortPresetName", new DescriptionAttribute(SR.GetString("DrillDownSettings_DefaultSortPresetName_Property")), new DisplayNameAttribute("DefaultSortPresetName"));
					builder.AddCustomAttributes(t, "FilterSets", new DescriptionAttribute(SR.GetString("DrillDownSettings_FilterSets_Property")), new DisplayNameAttribute("FilterSets"));
					builder.AddCustomAttributes(t, "ScopePresets", new DescriptionAttribute(SR.GetString("DrillDownSettings_ScopePresets_Property")), new DisplayNameAttribute("ScopePresets"));
					builder.AddCustomAttributes(t, "SelectedScopePreset", new DescriptionAttribute(SR.GetString("DrillDownSettings_SelectedScopePreset_Property")), new DisplayNameAttribute("SelectedScopePreset"));
					// DefaultScopePresetName closes the DrillDownSettings block.
					builder.AddCustomAttributes(t, "DefaultScopePresetName", new DescriptionAttribute(SR.GetString("DrillDownSettings_DefaultScopePresetName_Property")), new DisplayNameAttribute("DefaultScopePresetName")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.AnimationHelper");
					// Registers AnimationHelper.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// LeftToRightOffset and RightToLeftOffset are the two described members of
					// AnimationHelper.
					builder.AddCustomAttributes(t, "LeftToRightOffset", new DescriptionAttribute(SR.GetString("AnimationHelper_LeftToRightOffset_Property")), new DisplayNameAttribute("LeftToRightOffset"));
					builder.AddCustomAttributes(t, "RightToLeftOffset", new DescriptionAttribute(SR.GetString("AnimationHelper_RightToLeftOffset_Property")), new DisplayNameAttribute("RightToLeftOffset")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.CollectionToVisibilityConverter");
					// CollectionToVisibilityConverter is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.DetailItemTemplate");
					// DetailItemTemplate is a flag-only entry. BaseItemTemplate, registered next,
					// is the one given template and drill-down entries.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.BaseItemTemplate");
					// Registers BaseItemTemplate with three described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// The portrait and landscape templates and DrillDownSettings are described
					// with BaseItemTemplate_ keys.
					builder.AddCustomAttributes(t, "PortraitItemTemplate", new DescriptionAttribute(SR.GetString("BaseItemTemplate_PortraitItemTemplate_Property")), new DisplayNameAttribute("PortraitItemTemplate"));
					builder.AddCustomAttributes(t, "LandscapeItemTemplate", new DescriptionAttribute(SR.GetString("BaseItemTemplate_LandscapeItemTemplate_Property")), new DisplayNameAttribute("LandscapeItemTemplate"));
					builder.AddCustomAttributes(t, "DrillDownSettings", new DescriptionAttribute(SR.GetString("BaseItemTemplate_DrillDownSettings_Property")), new DisplayNameAttribute("DrillDownSettings")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.GlobalListItemLayoutCollection");
					// GlobalListItemLayoutCollection is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ItemLayoutBinding");
					// Registers ItemLayoutBinding.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// ItemLayoutProperty and Path are its two described members.
					builder.AddCustomAttributes(t, "ItemLayoutProperty", new DescriptionAttribute(SR.GetString("ItemLayoutBinding_ItemLayoutProperty_Property")), new DisplayNameAttribute("ItemLayoutProperty"));
					builder.AddCustomAttributes(t, "Path", new DescriptionAttribute(SR.GetString("ItemLayoutBinding_Path_Property")), new DisplayNameAttribute("Path")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ItemLayoutBindingCollection");
					// ItemLayoutBindingCollection is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ItemLayoutControl");
					// Registers ItemLayoutControl with four described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Item, Title, ThumbnailSource and Description use ItemLayoutControl_ keys.
					builder.AddCustomAttributes(t, "Item", new DescriptionAttribute(SR.GetString("ItemLayoutControl_Item_Property")), new DisplayNameAttribute("Item"));
					builder.AddCustomAttributes(t, "Title", new DescriptionAttribute(SR.GetString("ItemLayoutControl_Title_Property")), new DisplayNameAttribute("Title"));
					builder.AddCustomAttributes(t, "ThumbnailSource", new DescriptionAttribute(SR.GetString("ItemLayoutControl_ThumbnailSource_Property")), new DisplayNameAttribute("ThumbnailSource"));
					builder.AddCustomAttributes(t, "Description", new DescriptionAttribute(SR.GetString("ItemLayoutControl_Description_Property")), new DisplayNameAttribute("Description")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItemTemplate");
					// ListItemTemplate is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.Primitives.ListGroupItemControl");
					// Registers ListGroupItemControl from the Grids.Primitives namespace.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// List is its only described member.
					builder.AddCustomAttributes(t, "List", new DescriptionAttribute(SR.GetString("ListGroupItemControl_List_Property")), new DisplayNameAttribute("List")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItem");
					// Registers ListItem with two described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					builder.AddCustomAttributes(t, "Owner", new DescriptionAttribute(SR.GetString("ListItem_Owner_Property")), new DisplayNameAttribute("Owner"));
					// Control borrows the DataItem`1_Control_Property key, so ListItem and
					// DataItem`1 show the same text for Control.
					builder.AddCustomAttributes(t, "Control", new DescriptionAttribute(SR.GetString("DataItem`1_Control_Property")), new DisplayNameAttribute("Control"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItemControl");
					// Registers ListItemControl.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Item is its only described member, keyed with ListItemControl_.
					builder.AddCustomAttributes(t, "Item", new DescriptionAttribute(SR.GetString("ListItemControl_Item_Property")), new DisplayNameAttribute("Item"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItemLayout");
					// Registers ListItemLayout with five described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// List, TargetTypeName, AutomaticDrillDown, ListItemTemplate and
					// DetailItemTemplate all use ListItemLayout_ keys.
					builder.AddCustomAttributes(t, "List", new DescriptionAttribute(SR.GetString("ListItemLayout_List_Property")), new DisplayNameAttribute("List"));
					builder.AddCustomAttributes(t, "TargetTypeName", new DescriptionAttribute(SR.GetString("ListItemLayout_TargetTypeName_Property")), new DisplayNameAttribute("TargetTypeName"));
					builder.AddCustomAttributes(t, "AutomaticDrillDown", new DescriptionAttribute(SR.GetString("ListItemLayout_AutomaticDrillDown_Property")), new DisplayNameAttribute("AutomaticDrillDown"));
					builder.AddCustomAttributes(t, "ListItemTemplate", new DescriptionAttribute(SR.GetString("ListItemLayout_ListItemTemplate_Property")), new DisplayNameAttribute("ListItemTemplate"));
					builder.AddCustomAttributes(t, "DetailItemTemplate", new DescriptionAttribute(SR.GetString("ListItemLayout_DetailItemTemplate_Property")), new DisplayNameAttribute("DetailItemTemplate")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.Primitives.ListItemsPanel");
					// Registers ListItemsPanel from the Grids.Primitives namespace.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// Both entries borrow the DataControlPanel`1 keys, so ListItemsPanel shows the
					// same Owner and VisibleItems descriptions as that panel.
					builder.AddCustomAttributes(t, "Owner", new DescriptionAttribute(SR.GetString("DataControlPanel`1_Owner_Property")), new DisplayNameAttribute("Owner"));
					builder.AddCustomAttributes(t, "VisibleItems", new DescriptionAttribute(SR.GetString("DataControlPanel`1_VisibleItems_Property")), new DisplayNameAttribute("VisibleItems"));
 }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ScopePresetCollection");
					// ScopePresetCollection is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ScopePreset");
					// ScopePreset is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.SortPresetCollection");
					// SortPresetCollection is a flag-only entry.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					
				}


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.SortPreset");
					// Registers SortPreset with two described members.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// IsCaseSensitive and Comparer are described with SortPreset_ keys.
					builder.AddCustomAttributes(t, "IsCaseSensitive", new DescriptionAttribute(SR.GetString("SortPreset_IsCaseSensitive_Property")), new DisplayNameAttribute("IsCaseSensitive"));
					builder.AddCustomAttributes(t, "Comparer", new DescriptionAttribute(SR.GetString("SortPreset_Comparer_Property")), new DisplayNameAttribute("Comparer")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.XamList");
					// XamList is the most heavily described type here.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					// Telemetry attributes are added to the type before any of its property
					// entries.
					Utility.AddTelemetryAttributes(builder, t);

					// Each XamList property from ItemLayout to IsListItemTiltEnabled carries a
					// CategoryAttributeAnalytics built from the XamList_Properties resource, so
					// all of them fall under one category.
					builder.AddCustomAttributes(t, "ItemLayout", new DescriptionAttribute(SR.GetString("XamList_ItemLayout_Property")), new DisplayNameAttribute("ItemLayout"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "ItemLayoutBindings", new DescriptionAttribute(SR.GetString("XamList_ItemLayoutBindings_Property")), new DisplayNameAttribute("ItemLayoutBindings"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "GlobalListItemLayouts", new DescriptionAttribute(SR.GetString("XamList_GlobalListItemLayouts_Property")), new DisplayNameAttribute("GlobalListItemLayouts"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "Grouping", new DescriptionAttribute(SR.GetString("XamList_Grouping_Property")), new DisplayNameAttribute("Grouping"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					// ActualGrouping gets the same treatment as Grouping. Unlike three other
					// Actual members, it is not hidden afterwards in AddCustomAttributes.
					builder.AddCustomAttributes(t, "ActualGrouping", new DescriptionAttribute(SR.GetString("XamList_ActualGrouping_Property")), new DisplayNameAttribute("ActualGrouping"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "SortPresets", new DescriptionAttribute(SR.GetString("XamList_SortPresets_Property")), new DisplayNameAttribute("SortPresets"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					// ActualSortPresets is described and categorized here, then marked
					// BrowsableAttribute.No at the end of the walk.
					builder.AddCustomAttributes(t, "ActualSortPresets", new DescriptionAttribute(SR.GetString("XamList_ActualSortPresets_Property")), new DisplayNameAttribute("ActualSortPresets"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "SelectedSortPreset", new DescriptionAttribute(SR.GetString("XamList_SelectedSortPreset_Property")), new DisplayNameAttribute("SelectedSortPreset"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "ActualSelectedSortPreset", new DescriptionAttribute(SR.GetString("XamList_ActualSelectedSortPreset_Property")), new DisplayNameAttribute("ActualSelectedSortPreset"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "DefaultSortPresetName", new DescriptionAttribute(SR.GetString("XamList_DefaultSortPresetName_Property")), new DisplayNameAttribute("DefaultSortPresetName"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "IsCurrentSortAscending", new DescriptionAttribute(SR.GetString("XamList_IsCurrentSortAscending_Property")), new DisplayNameAttribute("IsCurrentSortAscending"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "FilterSets", new DescriptionAttribute(SR.GetString("XamList_FilterSets_Property")), new DisplayNameAttribute("FilterSets"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					// ActualFilterSets is likewise described here and hidden later.
					builder.AddCustomAttributes(t, "ActualFilterSets", new DescriptionAttribute(SR.GetString("XamList_ActualFilterSets_Property")), new DisplayNameAttribute("ActualFilterSets"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "ScopePresets", new DescriptionAttribute(SR.GetString("XamList_ScopePresets_Property")), new DisplayNameAttribute("ScopePresets"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					// ActualScopePresets is the third member that AddCustomAttributes later hides.
					builder.AddCustomAttributes(t, "ActualScopePresets", new DescriptionAttribute(SR.GetString("XamList_ActualScopePresets_Property")), new DisplayNameAttribute("ActualScopePresets"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "SelectedScopePreset", new DescriptionAttribute(SR.GetString("XamList_SelectedScopePreset_Property")), new DisplayNameAttribute("SelectedScopePreset"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "ActualSelectedScopePreset", new DescriptionAttribute(SR.GetString("XamList_ActualSelectedScopePreset_Property")), new DisplayNameAttribute("ActualSelectedScopePreset"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "DefaultScopePresetName", new DescriptionAttribute(SR.GetString("XamList_DefaultScopePresetName_Property")), new DisplayNameAttribute("DefaultScopePresetName"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "AdvancedFilterTitle", new DescriptionAttribute(SR.GetString("XamList_AdvancedFilterTitle_Property")), new DisplayNameAttribute("AdvancedFilterTitle"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "AnimationHelper", new DescriptionAttribute(SR.GetString("XamList_AnimationHelper_Property")), new DisplayNameAttribute("AnimationHelper"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "CurrentSearchText", new DescriptionAttribute(SR.GetString("XamList_CurrentSearchText_Property")), new DisplayNameAttribute("CurrentSearchText"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "IsSearchingEnabled", new DescriptionAttribute(SR.GetString("XamList_IsSearchingEnabled_Property")), new DisplayNameAttribute("IsSearchingEnabled"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "SearchCommitTrigger", new DescriptionAttribute(SR.GetString("XamList_SearchCommitTrigger_Property")), new DisplayNameAttribute("SearchCommitTrigger"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					// SearchKeyStrokeCommitWait sits among the search entries. Each gets its own
					// XamList_ key, like the other XamList properties.
					builder.AddCustomAttributes(t, "SearchKeyStrokeCommitWait", new DescriptionAttribute(SR.GetString("XamList_SearchKeyStrokeCommitWait_Property")), new DisplayNameAttribute("SearchKeyStrokeCommitWait"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					builder.AddCustomAttributes(t, "IsListItemTiltEnabled", new DescriptionAttribute(SR.GetString("XamList_IsListItemTiltEnabled_Property")), new DisplayNameAttribute("IsListItemTiltEnabled"), new CategoryAttributeAnalytics(SR.GetString("XamList_Properties"), xCore, "XamList"));
					// The last four XamList entries reuse the DataControlBase`1 keys and get no
					// category attribute. So they do not join the XamList_Properties category.
					builder.AddCustomAttributes(t, "ItemsSource", new DescriptionAttribute(SR.GetString("DataControlBase`1_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"));
					builder.AddCustomAttributes(t, "ItemsTemplate", new DescriptionAttribute(SR.GetString("DataControlBase`1_ItemsTemplate_Property")), new DisplayNameAttribute("ItemsTemplate"));
					builder.AddCustomAttributes(t, "DisplayMemberPath", new DescriptionAttribute(SR.GetString("DataControlBase`1_DisplayMemberPath_Property")), new DisplayNameAttribute("DisplayMemberPath"));
					builder.AddCustomAttributes(t, "Items", new DescriptionAttribute(SR.GetString("DataControlBase`1_Items_Property")), new DisplayNameAttribute("Items")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.XamListCommandSource");
					// Registers XamListCommandSource, the last of the four types passed to
					// AddTelemetryAttributes.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));
					Utility.AddTelemetryAttributes(builder, t);

					// CommandType, FilterPreset and JumpToGroupName each carry a category built
					// from the XamListCommandSource_Properties resource.
					builder.AddCustomAttributes(t, "CommandType", new DescriptionAttribute(SR.GetString("XamListCommandSource_CommandType_Property")), new DisplayNameAttribute("CommandType"), new CategoryAttributeAnalytics(SR.GetString("XamListCommandSource_Properties"), xCore, "XamListCommandSource"));
					builder.AddCustomAttributes(t, "FilterPreset", new DescriptionAttribute(SR.GetString("XamListCommandSource_FilterPreset_Property")), new DisplayNameAttribute("FilterPreset"), new CategoryAttributeAnalytics(SR.GetString("XamListCommandSource_Properties"), xCore, "XamListCommandSource"));
					builder.AddCustomAttributes(t, "JumpToGroupName", new DescriptionAttribute(SR.GetString("XamListCommandSource_JumpToGroupName_Property")), new DisplayNameAttribute("JumpToGroupName"), new CategoryAttributeAnalytics(SR.GetString("XamListCommandSource_Properties"), xCore, "XamListCommandSource")); }


				{   Type t = xCore.GetType("Infragistics.Controls.Grids.ListItemControlCommandSource");
					// ListItemControlCommandSource gets no telemetry and no category attributes.
					builder.AddCustomAttributes(t, new ToolboxBrowsableAttribute(!isDesigntime && !String.IsNullOrEmpty(@"")));

					// CommandType and DrillDownSettings here use ListItemControlCommandSource_
					// keys. They stay separate from the XamListCommandSource CommandType key
					// above.
					builder.AddCustomAttributes(t, "CommandType", new DescriptionAttribute(SR.GetString("ListItemControlCommandSource_CommandType_Property")), new DisplayNameAttribute("CommandType"));
					builder.AddCustomAttributes(t, "DrillDownSettings", new DescriptionAttribute(SR.GetString("ListItemControlCommandSource_DrillDownSettings_Property")), new DisplayNameAttribute("DrillDownSettings")); }

				// Must run before CreateTable so its attributes join the same table. It adds
				// further attributes to properties already registered above and leaves their
				// earlier attributes in place.
				AddCustomAttributes(builder);

				// Builds the table from everything accumulated, so each read of the property
				// yields a new table.
				return builder.CreateTable();
			}
		}

		/// <summary>
		/// Adds attributes of a different kind from the description and display-name pairs: one
		/// type converter and three browsability markers. It is called only from the AttributeTable
		/// getter, after every per-type block.
		/// </summary>
		private void AddCustomAttributes(AttributeTableBuilder builder)
		{
			Type xamList = typeof(XamList);

			// The assembly is reached through typeof(XamList), the same route the getter uses.
			Assembly xCore = xamList.Assembly;

			Type _filterPreset = xCore.GetType("Infragistics.Controls.Grids.FilterPreset");
			// FilterPreset.Value gets a TypeConverterAttribute naming StringConverter, so
			// designers that honour TypeConverter treat the value as text. This sits alongside the
			// description already given to Value. If the FilterPreset name lookup fails, the null
			// type is passed here as well.
			builder.AddCustomAttributes(_filterPreset, "Value", new TypeConverterAttribute(typeof(StringConverter)));
			
			
			// XamList is looked up again by its full name; when the name resolves, this is the
			// same Type as xamList above.
			Type _xamList = xCore.GetType("Infragistics.Controls.Grids.XamList");
			// BrowsableAttribute.No hides ActualFilterSets from property browsing even though it
			// received a description, display name and category earlier.
			builder.AddCustomAttributes(_xamList, "ActualFilterSets", BrowsableAttribute.No);
			// ActualSortPresets is hidden the same way.
			builder.AddCustomAttributes(_xamList, "ActualSortPresets", BrowsableAttribute.No);
			// ActualScopePresets is hidden too. ActualGrouping, ActualSelectedSortPreset and
			// ActualSelectedScopePreset receive no Browsable attribute here.
			builder.AddCustomAttributes(_xamList, "ActualScopePresets", BrowsableAttribute.No);
		}

	}
}
