/*
 * Supplies designer metadata for the types of one runtime assembly through the
 * IProvideAttributeTable.AttributeTable property, which a designer host reads so that attributes
 * can be attached without the runtime types declaring them. The getter finds that assembly through
 * typeof(Clipper), calls Utility.SendWebRequest once, and then walks a fixed list of fully
 * qualified type names, resolving each with Assembly.GetType. Every resolved type receives a
 * ToolboxBrowsableAttribute, and many also get per-member DescriptionAttribute and
 * DisplayNameAttribute entries whose description text comes from SR.GetString with keys of the
 * form TypeName_Member_Property. A few types also pass through Utility.AddTelemetryAttributes and
 * give their members a CategoryAttributeAnalytics. No state is kept between reads: each access
 * rebuilds the whole table and returns builder.CreateTable().
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;

namespace Infragistics.DataVisualizationDesign
{
    partial class MetadataStore : IProvideAttributeTable
    {
        #region IProvideAttributeTable Members

        #region AttributeTable

        /// <summary>
        /// Required by IProvideAttributeTable, and the designer framework reads it to obtain the
        /// metadata. There is only a getter and no backing field, so the table is rebuilt on every
        /// read rather than cached. Every side effect inside the getter, including the
        /// Utility.SendWebRequest call, repeats on each read as well.
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // Decides whether the host process is Visual Studio by comparing the file name of
                // its main module with devenv.exe. String.Equals(string) compares ordinally and is
                // case-sensitive, so only that exact lowercase spelling sets the flag. It is
                // computed once per read and feeds the ToolboxBrowsableAttribute argument of every
                // type below.
                bool isVisualStudio = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");

                // A single builder collects every type-level and member-level entry. Nothing
                // reaches the designer until CreateTable runs at the end, so the entries added
                // here, and those added by the Utility.AddTelemetryAttributes calls, all land in
                // the same table.
                AttributeTableBuilder builder = new AttributeTableBuilder();
                // typeof(Clipper) is used only to reach the assembly that holds it, and the
                // variable is reassigned at the first lookup. Because it names the type at compile
                // time, that assembly is loaded by this point, before any lookup by string runs.
                System.Type type = typeof(Clipper);
                // Every later Assembly.GetType call searches only this assembly. Each name in the
                // list must therefore be declared inside it, and that includes the names under
                // System.Runtime.CompilerServices, which are not resolved from the framework's own
                // assemblies.
                Assembly assembly = type.Assembly;
                // Runs before any attribute is added and outside any try block, so an exception
                // thrown here leaves the getter and the designer receives no table. It gets a
                // RequestData built from the runtime assembly and the literal text Read
                // attributes, and it runs again on every read.
                Utility.SendWebRequest(new RequestData(assembly, "Read attributes"));

                // Assembly.GetType(string) expects the namespace-qualified name and returns null
                // when the assembly has no type of that name. The result goes to the builder
                // without a check, so each string in this list has to match a real type exactly,
                // case included.
                type = assembly.GetType("Infragistics.MatrixUtil");
                // The browsable flag is !isVisualStudio combined with a second operand by &&.
                // Inside devenv.exe the left side is false, so && short-circuits and the attribute
                // is ToolboxBrowsableAttribute(false) whatever the right side would be. The same
                // expression is written out for every type, so changing the rule means changing
                // every occurrence.
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Flattener, like MatrixUtil before it, gets only the toolbox setting. It receives
                // no Description or DisplayName entries from this table because no member call
                // follows before the next lookup.
                type = assembly.GetType("Infragistics.Flattener");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
 
                // Shows the pattern for types with members: look up the type, add the toolbox
                // setting, then make one AddCustomAttributes call per member name. All of these
                // calls use the same type variable until the next assignment replaces it.
                type = assembly.GetType("Infragistics.ErrorMessageDisplayingEventArgs");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Uses the member overload, which takes the type, the member name as a string, and
                // the attributes. The description key is the short type name, an underscore, the
                // member name, and _Property, so ErrorMessage here uses
                // ErrorMessageDisplayingEventArgs_ErrorMessage_Property. The display name just
                // repeats the member name.
                builder.AddCustomAttributes(type, "ErrorMessage", new Attribute[] { new DescriptionAttribute(SR.GetString("ErrorMessageDisplayingEventArgs_ErrorMessage_Property")), new DisplayNameAttribute("ErrorMessage") });
                // PathFigureUtil is a toolbox-only entry. The similarly named PathFigureData,
                // further down, is a separate full name and gets its own StartPoint and Segments
                // members.
                type = assembly.GetType("Infragistics.PathFigureUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Three member entries follow: Count, Dispatcher and ItemsSource. Count is also
                // registered on PriorityQueue`1, FastItemsSourceEventArgs, RearrangedList`1 and
                // Pool`1. These do not clash, because each entry is tied to its own Type object
                // and its own key prefix.
                type = assembly.GetType("Infragistics.FastItemsSource");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // The key resolves as FastItemsSource_Count_Property. A member with the same name
                // on another type builds a different key because the prefix differs, for example
                // Pool`1_Count_Property.
                builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSource_Count_Property")), new DisplayNameAttribute("Count") });
                builder.AddCustomAttributes(type, "Dispatcher", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSource_Dispatcher_Property")), new DisplayNameAttribute("Dispatcher") });
                // ItemsSource is also registered later on AggregateValueSource, with the key
                // AggregateValueSource_ItemsSource_Property. The two descriptions are therefore
                // independent of each other.
                builder.AddCustomAttributes(type, "ItemsSource", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSource_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource") });
                // The name is fully qualified as Infragistics.ColorConverter. It resolves only to
                // the type with that full name in this assembly, never to a converter with the
                // same short name in another namespace.
                type = assembly.GetType("Infragistics.ColorConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // ObjectConverter gets only the toolbox entry, like the other converter names in
                // this list, such as ColorConverter, DateTimeConverter, TimeSpanConverter,
                // CursorTypeConverter and StringFormatConverter.
                type = assembly.GetType("Infragistics.ObjectConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // MathUtil is the first of several helper-style names, along with ArrayUtil,
                // ShapeUtil, RectUtil, ColorUtil and BrushUtil. Each gets a type-level entry and
                // no member entries.
                type = assembly.GetType("Infragistics.MathUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.ArrayUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // SolidBrushCollectionConverter and BrushCollection, further down, are separate
                // types. Only BrushCollection has a member entry, InterpolationMode.
                type = assembly.GetType("Infragistics.SolidBrushCollectionConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // StringFormatter gets three member entries: FormatString, CompiledFormatString
                // and PropertyNames. Their keys are StringFormatter_FormatString_Property and the
                // two matching keys for the other members.
                type = assembly.GetType("Infragistics.StringFormatter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "FormatString", new Attribute[] { new DescriptionAttribute(SR.GetString("StringFormatter_FormatString_Property")), new DisplayNameAttribute("FormatString") });
                // The member name is passed as a string and matched against the member as written.
                // Renaming CompiledFormatString on the runtime type without changing this literal
                // would leave the entry pointing at a name that no longer exists.
                builder.AddCustomAttributes(type, "CompiledFormatString", new Attribute[] { new DescriptionAttribute(SR.GetString("StringFormatter_CompiledFormatString_Property")), new DisplayNameAttribute("CompiledFormatString") });
                builder.AddCustomAttributes(type, "PropertyNames", new Attribute[] { new DescriptionAttribute(SR.GetString("StringFormatter_PropertyNames_Property")), new DisplayNameAttribute("PropertyNames") });
                // StringFormatUtil is a toolbox-only entry and is distinct from StringFormatter
                // just above.
                type = assembly.GetType("Infragistics.StringFormatUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Strings gets nine member entries. Three of them, OPD_DefaultInteraction,
                // OPD_ScaleToFit and OPD_ZoomTo100, are also registered later on SRProvider. The
                // two sets stay independent because their keys begin with Strings_ and SRProvider_
                // respectively.
                type = assembly.GetType("Infragistics.Strings");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // ResourceManager and Culture are the first two members for this type. Their
                // descriptions come from SR.GetString with the keys
                // Strings_ResourceManager_Property and Strings_Culture_Property.
                builder.AddCustomAttributes(type, "ResourceManager", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_ResourceManager_Property")), new DisplayNameAttribute("ResourceManager") });
                builder.AddCustomAttributes(type, "Culture", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_Culture_Property")), new DisplayNameAttribute("Culture") });
                builder.AddCustomAttributes(type, "AssemblyNotIncluded", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_AssemblyNotIncluded_Property")), new DisplayNameAttribute("AssemblyNotIncluded") });
                builder.AddCustomAttributes(type, "NoEncodingsLoaded", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_NoEncodingsLoaded_Property")), new DisplayNameAttribute("NoEncodingsLoaded") });
                builder.AddCustomAttributes(type, "NotSupportedEncoding", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_NotSupportedEncoding_Property")), new DisplayNameAttribute("NotSupportedEncoding") });
                // Member names keep their underscores and capitals exactly as passed. The key here
                // is Strings_TRIAL_VERSION_Property, formed by the same concatenation rule as
                // every other member key.
                builder.AddCustomAttributes(type, "TRIAL_VERSION", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_TRIAL_VERSION_Property")), new DisplayNameAttribute("TRIAL_VERSION") });
                // The three OPD_ entries on Strings end with this block. The same three names come
                // back under SRProvider along with eight more.
                builder.AddCustomAttributes(type, "OPD_DefaultInteraction", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_OPD_DefaultInteraction_Property")), new DisplayNameAttribute("OPD_DefaultInteraction") });
                builder.AddCustomAttributes(type, "OPD_ScaleToFit", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_OPD_ScaleToFit_Property")), new DisplayNameAttribute("OPD_ScaleToFit") });
                builder.AddCustomAttributes(type, "OPD_ZoomTo100", new Attribute[] { new DescriptionAttribute(SR.GetString("Strings_OPD_ZoomTo100_Property")), new DisplayNameAttribute("OPD_ZoomTo100") });
                // SafeSetters is its own full name. SafeSetterCollection and SafeSetter further
                // down are looked up and configured separately, and only SafeSetter gets member
                // entries.
                type = assembly.GetType("Infragistics.SafeSetters");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // DateTimeConverter is a type-level entry only. Its toolbox setting comes from the
                // same isVisualStudio-based expression as every other entry.
                type = assembly.GetType("Infragistics.DateTimeConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.ShapeUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // The backtick suffix is the runtime name of a generic type definition followed by
                // its number of type parameters. PriorityQueue`1 is therefore the open generic
                // with one parameter; without the suffix, GetType would return null.
                type = assembly.GetType("Infragistics.PriorityQueue`1");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Keys for generic types keep the backtick, as in PriorityQueue`1_Count_Property.
                // The key text and the runtime name therefore share the same spelling.
                builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("PriorityQueue`1_Count_Property")), new DisplayNameAttribute("Count") });
                type = assembly.GetType("Infragistics.RectUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // CultureInfoHelper has a single member entry, CultureToUse, with the key
                // CultureInfoHelper_CultureToUse_Property.
                type = assembly.GetType("Infragistics.CultureInfoHelper");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "CultureToUse", new Attribute[] { new DescriptionAttribute(SR.GetString("CultureInfoHelper_CultureToUse_Property")), new DisplayNameAttribute("CultureToUse") });
                // FallbackCharacter, CodePage and Name are registered with the same names on
                // SingleByteEncoding later. Each type needs its own calls, because entries attach
                // to a specific Type and not to a member name shared across types.
                type = assembly.GetType("Infragistics.DoubleByteEncoding");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "FallbackCharacter", new Attribute[] { new DescriptionAttribute(SR.GetString("DoubleByteEncoding_FallbackCharacter_Property")), new DisplayNameAttribute("FallbackCharacter") });
                builder.AddCustomAttributes(type, "CodePage", new Attribute[] { new DescriptionAttribute(SR.GetString("DoubleByteEncoding_CodePage_Property")), new DisplayNameAttribute("CodePage") });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("DoubleByteEncoding_Name_Property")), new DisplayNameAttribute("Name") });
                // Tool gets View and LastInput. LastInput is registered again on
                // InteractiveControl, with the key InteractiveControl_LastInput_Property.
                type = assembly.GetType("Infragistics.Tool");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "View", new Attribute[] { new DescriptionAttribute(SR.GetString("Tool_View_Property")), new DisplayNameAttribute("View") });
                builder.AddCustomAttributes(type, "LastInput", new Attribute[] { new DescriptionAttribute(SR.GetString("Tool_LastInput_Property")), new DisplayNameAttribute("LastInput") });
                // GeometryUtil gets sixteen member entries, from UnitNone through UnitSmiley. Each
                // one follows the same key rule, for example GeometryUtil_UnitBubble_Property for
                // UnitBubble.
                type = assembly.GetType("Infragistics.GeometryUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // UnitNone opens the run, and each following line only changes the member name and
                // its key. Adding a new shape member on the runtime type means adding one more
                // line of this form.
                builder.AddCustomAttributes(type, "UnitNone", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitNone_Property")), new DisplayNameAttribute("UnitNone") });
                builder.AddCustomAttributes(type, "UnitBubble", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitBubble_Property")), new DisplayNameAttribute("UnitBubble") });
                builder.AddCustomAttributes(type, "UnitTriangle", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitTriangle_Property")), new DisplayNameAttribute("UnitTriangle") });
                builder.AddCustomAttributes(type, "UnitPyramid", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitPyramid_Property")), new DisplayNameAttribute("UnitPyramid") });
                builder.AddCustomAttributes(type, "UnitSquare", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitSquare_Property")), new DisplayNameAttribute("UnitSquare") });
                builder.AddCustomAttributes(type, "UnitDiamond", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitDiamond_Property")), new DisplayNameAttribute("UnitDiamond") });
                builder.AddCustomAttributes(type, "UnitPentagon", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitPentagon_Property")), new DisplayNameAttribute("UnitPentagon") });
                builder.AddCustomAttributes(type, "UnitHexagon", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitHexagon_Property")), new DisplayNameAttribute("UnitHexagon") });
                builder.AddCustomAttributes(type, "UnitTetragram", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitTetragram_Property")), new DisplayNameAttribute("UnitTetragram") });
                builder.AddCustomAttributes(type, "UnitPentagram", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitPentagram_Property")), new DisplayNameAttribute("UnitPentagram") });
                builder.AddCustomAttributes(type, "UnitHexagram", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitHexagram_Property")), new DisplayNameAttribute("UnitHexagram") });
                builder.AddCustomAttributes(type, "UnitThermometer", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitThermometer_Property")), new DisplayNameAttribute("UnitThermometer") });
                builder.AddCustomAttributes(type, "UnitHourglass", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitHourglass_Property")), new DisplayNameAttribute("UnitHourglass") });
                builder.AddCustomAttributes(type, "UnitTube", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitTube_Property")), new DisplayNameAttribute("UnitTube") });
                builder.AddCustomAttributes(type, "UnitRaindrop", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitRaindrop_Property")), new DisplayNameAttribute("UnitRaindrop") });
                // UnitSmiley closes the GeometryUtil block. The next assignment to type starts a
                // new group, so any member line placed after it would attach to ColorUtil instead.
                builder.AddCustomAttributes(type, "UnitSmiley", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryUtil_UnitSmiley_Property")), new DisplayNameAttribute("UnitSmiley") });
                // ColorUtil and BrushUtil, just below, are both toolbox-only entries.
                type = assembly.GetType("Infragistics.ColorUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.BrushUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // FastItemsSourceEventArgs gets four member entries: Action, Position, Count and
                // PropertyName. PropertyName also appears on FastReflectionHelper and SafeSetter,
                // each under its own key prefix.
                type = assembly.GetType("Infragistics.FastItemsSourceEventArgs");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Action", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSourceEventArgs_Action_Property")), new DisplayNameAttribute("Action") });
                builder.AddCustomAttributes(type, "Position", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSourceEventArgs_Position_Property")), new DisplayNameAttribute("Position") });
                builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSourceEventArgs_Count_Property")), new DisplayNameAttribute("Count") });
                builder.AddCustomAttributes(type, "PropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("FastItemsSourceEventArgs_PropertyName_Property")), new DisplayNameAttribute("PropertyName") });
                // StackPool`1 gets seven member entries: DeferDisactivate, ActiveCount,
                // InactiveCount, Create, Deactivate, Activate and Destroy. These strings must
                // equal the declared member names on this generic type exactly as written.
                type = assembly.GetType("Infragistics.StackPool`1");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "DeferDisactivate", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_DeferDisactivate_Property")), new DisplayNameAttribute("DeferDisactivate") });
                builder.AddCustomAttributes(type, "ActiveCount", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_ActiveCount_Property")), new DisplayNameAttribute("ActiveCount") });
                builder.AddCustomAttributes(type, "InactiveCount", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_InactiveCount_Property")), new DisplayNameAttribute("InactiveCount") });
                // Create, Activate and Destroy are also registered on Pool`1 and HashPool`2. Each
                // registration uses its own key, such as StackPool`1_Create_Property here and
                // Pool`1_Create_Property later.
                builder.AddCustomAttributes(type, "Create", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_Create_Property")), new DisplayNameAttribute("Create") });
                builder.AddCustomAttributes(type, "Deactivate", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_Deactivate_Property")), new DisplayNameAttribute("Deactivate") });
                builder.AddCustomAttributes(type, "Activate", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_Activate_Property")), new DisplayNameAttribute("Activate") });
                builder.AddCustomAttributes(type, "Destroy", new Attribute[] { new DescriptionAttribute(SR.GetString("StackPool`1_Destroy_Property")), new DisplayNameAttribute("Destroy") });
                // Clipper is reached here by string lookup, like every other type. The earlier
                // typeof(Clipper) only located the assembly and added no attributes. This group
                // adds Target and IsClosed.
                type = assembly.GetType("Infragistics.Clipper");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Target", new Attribute[] { new DescriptionAttribute(SR.GetString("Clipper_Target_Property")), new DisplayNameAttribute("Target") });
                builder.AddCustomAttributes(type, "IsClosed", new Attribute[] { new DescriptionAttribute(SR.GetString("Clipper_IsClosed_Property")), new DisplayNameAttribute("IsClosed") });
                // TypeUtil and Platform, just below, are both type-level toolbox entries without
                // members.
                type = assembly.GetType("Infragistics.TypeUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.Platform");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // EncodingService has one member, Encodings. The related EncodingsCollection and
                // EncodingsChangedEventArgs get their own lookups later.
                type = assembly.GetType("Infragistics.EncodingService");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Encodings", new Attribute[] { new DescriptionAttribute(SR.GetString("EncodingService_Encodings_Property")), new DisplayNameAttribute("Encodings") });
                // DataMappingPair gets InternalName and ExternalName. DataMapping, looked up
                // later, is a separate name with no member entries.
                type = assembly.GetType("Infragistics.DataMappingPair");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "InternalName", new Attribute[] { new DescriptionAttribute(SR.GetString("DataMappingPair_InternalName_Property")), new DisplayNameAttribute("InternalName") });
                builder.AddCustomAttributes(type, "ExternalName", new Attribute[] { new DescriptionAttribute(SR.GetString("DataMappingPair_ExternalName_Property")), new DisplayNameAttribute("ExternalName") });
                // The type lives in Infragistics.Controls, but its keys start with
                // PropertyChangedEventArgs`1_ and leave out the namespace. Keys come from the
                // short type name only, so two types with the same short name in different
                // namespaces would produce the same keys.
                type = assembly.GetType("Infragistics.Controls.PropertyChangedEventArgs`1");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // OldValue and NewValue also appear on EncodingsChangedEventArgs, under the
                // EncodingsChangedEventArgs_ prefix.
                builder.AddCustomAttributes(type, "OldValue", new Attribute[] { new DescriptionAttribute(SR.GetString("PropertyChangedEventArgs`1_OldValue_Property")), new DisplayNameAttribute("OldValue") });
                builder.AddCustomAttributes(type, "NewValue", new Attribute[] { new DescriptionAttribute(SR.GetString("PropertyChangedEventArgs`1_NewValue_Property")), new DisplayNameAttribute("NewValue") });
                // DefaultTool gets only the toolbox setting. Its name sits next to Tool, which has
                // View and LastInput entries, but the two are configured independently.
                type = assembly.GetType("Infragistics.DefaultTool");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.TimeSpanConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // RectChangedEventHandler gets only the toolbox setting. RectChangedEventArgs,
                // configured later, is the one that receives OldRect and NewRect member entries.
                type = assembly.GetType("Infragistics.RectChangedEventHandler");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // FastReflectionHelper gets three member entries: PropertyName,
                // UseTraditionalReflection and Invalid.
                type = assembly.GetType("Infragistics.FastReflectionHelper");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "PropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("FastReflectionHelper_PropertyName_Property")), new DisplayNameAttribute("PropertyName") });
                builder.AddCustomAttributes(type, "UseTraditionalReflection", new Attribute[] { new DescriptionAttribute(SR.GetString("FastReflectionHelper_UseTraditionalReflection_Property")), new DisplayNameAttribute("UseTraditionalReflection") });
                builder.AddCustomAttributes(type, "Invalid", new Attribute[] { new DescriptionAttribute(SR.GetString("FastReflectionHelper_Invalid_Property")), new DisplayNameAttribute("Invalid") });
                // SingleByteEncoding repeats the three member names used on DoubleByteEncoding,
                // with keys such as SingleByteEncoding_CodePage_Property.
                type = assembly.GetType("Infragistics.SingleByteEncoding");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "FallbackCharacter", new Attribute[] { new DescriptionAttribute(SR.GetString("SingleByteEncoding_FallbackCharacter_Property")), new DisplayNameAttribute("FallbackCharacter") });
                builder.AddCustomAttributes(type, "CodePage", new Attribute[] { new DescriptionAttribute(SR.GetString("SingleByteEncoding_CodePage_Property")), new DisplayNameAttribute("CodePage") });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("SingleByteEncoding_Name_Property")), new DisplayNameAttribute("Name") });
                // This name is in the nested namespace Infragistics.Controls.Charts.Util. The
                // lookup string must carry the full namespace, because Assembly.GetType does not
                // search by short name.
                type = assembly.GetType("Infragistics.Controls.Charts.Util.Numeric");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // LeastSquaresFit shares the Infragistics.Controls.Charts.Util namespace with
                // Numeric. Both get only the toolbox entry.
                type = assembly.GetType("Infragistics.Controls.Charts.Util.LeastSquaresFit");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // VisualStates is a type-level entry only, under the root Infragistics namespace.
                type = assembly.GetType("Infragistics.VisualStates");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // This starts a run of names under System.Runtime.CompilerServices. They are
                // resolved inside the runtime assembly like the rest, so they are types that
                // assembly itself declares under that namespace, and they get the same toolbox
                // setting.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // MainWidgetAttribute and SuppressWidgetMemberAttribute, just below, have no
                // member entries. Only some of the attribute types in this run register a member.
                type = assembly.GetType("System.Runtime.CompilerServices.MainWidgetAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("System.Runtime.CompilerServices.SuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // This type and the Number and Boolean variants below each register a member named
                // Value. The keys are WidgetDefaultStringAttribute_Value_Property,
                // WidgetDefaultNumberAttribute_Value_Property and
                // WidgetDefaultBooleanAttribute_Value_Property.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetDefaultStringAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetDefaultStringAttribute_Value_Property")), new DisplayNameAttribute("Value") });
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetDefaultNumberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetDefaultNumberAttribute_Value_Property")), new DisplayNameAttribute("Value") });
                // WidgetDefaultBooleanAttribute finishes the trio of default-value attribute
                // types. Each of them has exactly one member line.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetDefaultBooleanAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetDefaultBooleanAttribute_Value_Property")), new DisplayNameAttribute("Value") });
                // SuppressWidgetMemberCopyAttribute gets only a toolbox entry. Its WF and JAVA
                // counterparts near the end of the list do the same.
                type = assembly.GetType("System.Runtime.CompilerServices.SuppressWidgetMemberCopyAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // WidgetModuleAttribute, WidgetModuleParentAttribute and
                // WidgetIgnoreDependsAttribute each register a Name member.
                // WidgetModuleExclusionParentAttribute and WidgetIncludeDependsAttribute do the
                // same later.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetModuleAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetModuleAttribute_Name_Property")), new DisplayNameAttribute("Name") });
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetModuleParentAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetModuleParentAttribute_Name_Property")), new DisplayNameAttribute("Name") });
                // The key for this Name member is WidgetIgnoreDependsAttribute_Name_Property. It
                // is kept apart from the other Name keys by its type prefix.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetIgnoreDependsAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetIgnoreDependsAttribute_Name_Property")), new DisplayNameAttribute("Name") });
                type = assembly.GetType("System.Runtime.CompilerServices.DontObfuscateAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // CursorTypeConverter gets a type-level entry only.
                type = assembly.GetType("Infragistics.CursorTypeConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // EncodingsChangedEventArgs gets OldValue and NewValue, the same pair of names
                // used on PropertyChangedEventArgs`1.
                type = assembly.GetType("Infragistics.EncodingsChangedEventArgs");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "OldValue", new Attribute[] { new DescriptionAttribute(SR.GetString("EncodingsChangedEventArgs_OldValue_Property")), new DisplayNameAttribute("OldValue") });
                builder.AddCustomAttributes(type, "NewValue", new Attribute[] { new DescriptionAttribute(SR.GetString("EncodingsChangedEventArgs_NewValue_Property")), new DisplayNameAttribute("NewValue") });
                // RearrangedList`1 is another single-parameter generic definition. It gets Count
                // and IsReadOnly, and IsReadOnly also appears on InteractionHelper.
                type = assembly.GetType("Infragistics.RearrangedList`1");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("RearrangedList`1_Count_Property")), new DisplayNameAttribute("Count") });
                builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("RearrangedList`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly") });
                // TrendCalculators sits in Infragistics.Controls.Charts, one level above the Util
                // namespace used for Numeric and LeastSquaresFit.
                type = assembly.GetType("Infragistics.Controls.Charts.TrendCalculators");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // WeakAttribute, MvcEnumSetStringEnumAttribute and ClientNameAttribute are three
                // toolbox-only attribute types under System.Runtime.CompilerServices.
                type = assembly.GetType("System.Runtime.CompilerServices.WeakAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("System.Runtime.CompilerServices.MvcEnumSetStringEnumAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("System.Runtime.CompilerServices.ClientNameAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // GetPointsSettings has one member entry, IgnoreFigureStartPoint, with the key
                // GetPointsSettings_IgnoreFigureStartPoint_Property.
                type = assembly.GetType("Infragistics.GetPointsSettings");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "IgnoreFigureStartPoint", new Attribute[] { new DescriptionAttribute(SR.GetString("GetPointsSettings_IgnoreFigureStartPoint_Property")), new DisplayNameAttribute("IgnoreFigureStartPoint") });
                // ShapeTags and AppearanceHelper, just below, are type-level entries with no
                // members.
                type = assembly.GetType("Infragistics.ShapeTags");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.AppearanceHelper");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // EncodingsCollection and DataMapping, just below, get only the toolbox setting.
                type = assembly.GetType("Infragistics.EncodingsCollection");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.DataMapping");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // WidgetModuleExclusionParentAttribute registers a Name member under its own
                // prefix, following the same pattern as WidgetModuleParentAttribute earlier.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetModuleExclusionParentAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetModuleExclusionParentAttribute_Name_Property")), new DisplayNameAttribute("Name") });
                // WidgetIncludeDependsAttribute mirrors WidgetIgnoreDependsAttribute and also has
                // a single Name member.
                type = assembly.GetType("System.Runtime.CompilerServices.WidgetIncludeDependsAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("WidgetIncludeDependsAttribute_Name_Property")), new DisplayNameAttribute("Name") });
                // FontUtil is toolbox-only. FontInfo, next, carries the font members.
                type = assembly.GetType("Infragistics.FontUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // FontInfo gets seven member entries: FontStyle, FontVariant, FontWeight,
                // FontSize, LineHeight, FontFamily and FontStretch. LabelAppearanceData later
                // registers five of these names under its own keys; FontVariant and LineHeight are
                // not among them.
                type = assembly.GetType("Infragistics.FontInfo");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "FontStyle", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_FontStyle_Property")), new DisplayNameAttribute("FontStyle") });
                builder.AddCustomAttributes(type, "FontVariant", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_FontVariant_Property")), new DisplayNameAttribute("FontVariant") });
                builder.AddCustomAttributes(type, "FontWeight", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_FontWeight_Property")), new DisplayNameAttribute("FontWeight") });
                builder.AddCustomAttributes(type, "FontSize", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_FontSize_Property")), new DisplayNameAttribute("FontSize") });
                builder.AddCustomAttributes(type, "LineHeight", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_LineHeight_Property")), new DisplayNameAttribute("LineHeight") });
                builder.AddCustomAttributes(type, "FontFamily", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_FontFamily_Property")), new DisplayNameAttribute("FontFamily") });
                builder.AddCustomAttributes(type, "FontStretch", new Attribute[] { new DescriptionAttribute(SR.GetString("FontInfo_FontStretch_Property")), new DisplayNameAttribute("FontStretch") });
                // InterpolationUtil is a type-level entry only.
                type = assembly.GetType("Infragistics.InterpolationUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Pool`1 gets seven member entries: Create, Disactivate, Activate, Destroy, Count,
                // Active and Inactive. Each member string is matched against the declared name on
                // this generic type as written.
                type = assembly.GetType("Infragistics.Pool`1");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Create", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Create_Property")), new DisplayNameAttribute("Create") });
                builder.AddCustomAttributes(type, "Disactivate", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Disactivate_Property")), new DisplayNameAttribute("Disactivate") });
                builder.AddCustomAttributes(type, "Activate", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Activate_Property")), new DisplayNameAttribute("Activate") });
                builder.AddCustomAttributes(type, "Destroy", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Destroy_Property")), new DisplayNameAttribute("Destroy") });
                builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Count_Property")), new DisplayNameAttribute("Count") });
                builder.AddCustomAttributes(type, "Active", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Active_Property")), new DisplayNameAttribute("Active") });
                builder.AddCustomAttributes(type, "Inactive", new Attribute[] { new DescriptionAttribute(SR.GetString("Pool`1_Inactive_Property")), new DisplayNameAttribute("Inactive") });
                // The suffix `2 marks a generic definition with two type parameters. Six member
                // entries follow, and four of them (Create, Disactivate, Activate, Destroy) share
                // their names with Pool`1.
                type = assembly.GetType("Infragistics.HashPool`2");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Create", new Attribute[] { new DescriptionAttribute(SR.GetString("HashPool`2_Create_Property")), new DisplayNameAttribute("Create") });
                builder.AddCustomAttributes(type, "Disactivate", new Attribute[] { new DescriptionAttribute(SR.GetString("HashPool`2_Disactivate_Property")), new DisplayNameAttribute("Disactivate") });
                builder.AddCustomAttributes(type, "Activate", new Attribute[] { new DescriptionAttribute(SR.GetString("HashPool`2_Activate_Property")), new DisplayNameAttribute("Activate") });
                builder.AddCustomAttributes(type, "Destroy", new Attribute[] { new DescriptionAttribute(SR.GetString("HashPool`2_Destroy_Property")), new DisplayNameAttribute("Destroy") });
                // ActiveKeys and ActiveCount close the HashPool`2 block. ActiveCount is also
                // registered on StackPool`1, under the key StackPool`1_ActiveCount_Property.
                builder.AddCustomAttributes(type, "ActiveKeys", new Attribute[] { new DescriptionAttribute(SR.GetString("HashPool`2_ActiveKeys_Property")), new DisplayNameAttribute("ActiveKeys") });
                builder.AddCustomAttributes(type, "ActiveCount", new Attribute[] { new DescriptionAttribute(SR.GetString("HashPool`2_ActiveCount_Property")), new DisplayNameAttribute("ActiveCount") });
                // BrushAppearanceData has a Type member. LinearGradientBrushAppearanceData and
                // SolidBrushAppearanceData each register their own Type entry with their own key.
                type = assembly.GetType("Infragistics.BrushAppearanceData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("BrushAppearanceData_Type_Property")), new DisplayNameAttribute("Type") });
                // LinearGradientBrushAppearanceData gets six member entries: Type, StartX, StartY,
                // EndX, EndY and Stops.
                type = assembly.GetType("Infragistics.LinearGradientBrushAppearanceData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("LinearGradientBrushAppearanceData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "StartX", new Attribute[] { new DescriptionAttribute(SR.GetString("LinearGradientBrushAppearanceData_StartX_Property")), new DisplayNameAttribute("StartX") });
                builder.AddCustomAttributes(type, "StartY", new Attribute[] { new DescriptionAttribute(SR.GetString("LinearGradientBrushAppearanceData_StartY_Property")), new DisplayNameAttribute("StartY") });
                builder.AddCustomAttributes(type, "EndX", new Attribute[] { new DescriptionAttribute(SR.GetString("LinearGradientBrushAppearanceData_EndX_Property")), new DisplayNameAttribute("EndX") });
                builder.AddCustomAttributes(type, "EndY", new Attribute[] { new DescriptionAttribute(SR.GetString("LinearGradientBrushAppearanceData_EndY_Property")), new DisplayNameAttribute("EndY") });
                builder.AddCustomAttributes(type, "Stops", new Attribute[] { new DescriptionAttribute(SR.GetString("LinearGradientBrushAppearanceData_Stops_Property")), new DisplayNameAttribute("Stops") });
                // This name is in the Infragistics.Collections namespace. Its one member is
                // ItemsSources, with a trailing s, which is a different string from ItemsSource on
                // AggregateValueSource just below.
                type = assembly.GetType("Infragistics.Collections.AggregateValueCollection");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "ItemsSources", new Attribute[] { new DescriptionAttribute(SR.GetString("AggregateValueCollection_ItemsSources_Property")), new DisplayNameAttribute("ItemsSources") });
                // AggregateValueSource gets ItemsSource and ValueMemberPath, keyed as
                // AggregateValueSource_ItemsSource_Property and
                // AggregateValueSource_ValueMemberPath_Property.
                type = assembly.GetType("Infragistics.Collections.AggregateValueSource");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "ItemsSource", new Attribute[] { new DescriptionAttribute(SR.GetString("AggregateValueSource_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource") });
                builder.AddCustomAttributes(type, "ValueMemberPath", new Attribute[] { new DescriptionAttribute(SR.GetString("AggregateValueSource_ValueMemberPath_Property")), new DisplayNameAttribute("ValueMemberPath") });
                // XamDockAutomationPeer is the first type to use the extended pattern. After the
                // toolbox setting, Utility.AddTelemetryAttributes receives the builder and this
                // type, and the member entry carries a third attribute,
                // CategoryAttributeAnalytics.
                type = assembly.GetType("Infragistics.AutomationPeers.XamDockAutomationPeer");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // Called after the toolbox entry and before the member entries. Because it is
                // handed the builder itself, whatever it adds becomes part of the table returned
                // at the end.
                Utility.AddTelemetryAttributes(builder, type);
                // CategoryAttributeAnalytics gets three arguments: the text SR.GetString returns
                // for XamDockAutomationPeer_Properties, the assembly, and the short type name as a
                // literal. The category key ends in _Properties and is built per type, not per
                // member.
                builder.AddCustomAttributes(type, "Dock", new Attribute[] { new DescriptionAttribute(SR.GetString("XamDockAutomationPeer_Dock_Property")), new DisplayNameAttribute("Dock"), new CategoryAttributeAnalytics(SR.GetString("XamDockAutomationPeer_Properties"), assembly, "XamDockAutomationPeer") });
                // BrushCollection has one member, InterpolationMode.
                type = assembly.GetType("Infragistics.BrushCollection");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "InterpolationMode", new Attribute[] { new DescriptionAttribute(SR.GetString("BrushCollection_InterpolationMode_Property")), new DisplayNameAttribute("InterpolationMode") });
                // AxisBase gets three member entries: AutoRange, ScrollScale and ScrollPosition.
                type = assembly.GetType("Infragistics.AxisBase");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "AutoRange", new Attribute[] { new DescriptionAttribute(SR.GetString("AxisBase_AutoRange_Property")), new DisplayNameAttribute("AutoRange") });
                builder.AddCustomAttributes(type, "ScrollScale", new Attribute[] { new DescriptionAttribute(SR.GetString("AxisBase_ScrollScale_Property")), new DisplayNameAttribute("ScrollScale") });
                builder.AddCustomAttributes(type, "ScrollPosition", new Attribute[] { new DescriptionAttribute(SR.GetString("AxisBase_ScrollPosition_Property")), new DisplayNameAttribute("ScrollPosition") });
                // MarkBase gets four member entries: Stroke, Fill, StrokeThickness and
                // TickMarkSize. TickMarkSize is the only one of the four not also registered on
                // the stripe types below.
                type = assembly.GetType("Infragistics.MarkBase");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Stroke", new Attribute[] { new DescriptionAttribute(SR.GetString("MarkBase_Stroke_Property")), new DisplayNameAttribute("Stroke") });
                builder.AddCustomAttributes(type, "Fill", new Attribute[] { new DescriptionAttribute(SR.GetString("MarkBase_Fill_Property")), new DisplayNameAttribute("Fill") });
                builder.AddCustomAttributes(type, "StrokeThickness", new Attribute[] { new DescriptionAttribute(SR.GetString("MarkBase_StrokeThickness_Property")), new DisplayNameAttribute("StrokeThickness") });
                builder.AddCustomAttributes(type, "TickMarkSize", new Attribute[] { new DescriptionAttribute(SR.GetString("MarkBase_TickMarkSize_Property")), new DisplayNameAttribute("TickMarkSize") });
                // StripeBase registers Stroke, StrokeThickness and Fill again with its own prefix,
                // for example StripeBase_Fill_Property, because entries never carry over between
                // types.
                type = assembly.GetType("Infragistics.StripeBase");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Stroke", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeBase_Stroke_Property")), new DisplayNameAttribute("Stroke") });
                builder.AddCustomAttributes(type, "StrokeThickness", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeBase_StrokeThickness_Property")), new DisplayNameAttribute("StrokeThickness") });
                builder.AddCustomAttributes(type, "Fill", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeBase_Fill_Property")), new DisplayNameAttribute("Fill") });
                // StripeGroupBase gets six member entries: Stroke, StrokeThickness, Style, Fill,
                // Unit and Width.
                type = assembly.GetType("Infragistics.StripeGroupBase");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Stroke", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeGroupBase_Stroke_Property")), new DisplayNameAttribute("Stroke") });
                builder.AddCustomAttributes(type, "StrokeThickness", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeGroupBase_StrokeThickness_Property")), new DisplayNameAttribute("StrokeThickness") });
                builder.AddCustomAttributes(type, "Style", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeGroupBase_Style_Property")), new DisplayNameAttribute("Style") });
                builder.AddCustomAttributes(type, "Fill", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeGroupBase_Fill_Property")), new DisplayNameAttribute("Fill") });
                builder.AddCustomAttributes(type, "Unit", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeGroupBase_Unit_Property")), new DisplayNameAttribute("Unit") });
                builder.AddCustomAttributes(type, "Width", new Attribute[] { new DescriptionAttribute(SR.GetString("StripeGroupBase_Width_Property")), new DisplayNameAttribute("Width") });
                // InputContext gets ViewMousePosition, DocMousePosition and Key.
                type = assembly.GetType("Infragistics.InputContext");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "ViewMousePosition", new Attribute[] { new DescriptionAttribute(SR.GetString("InputContext_ViewMousePosition_Property")), new DisplayNameAttribute("ViewMousePosition") });
                builder.AddCustomAttributes(type, "DocMousePosition", new Attribute[] { new DescriptionAttribute(SR.GetString("InputContext_DocMousePosition_Property")), new DisplayNameAttribute("DocMousePosition") });
                builder.AddCustomAttributes(type, "Key", new Attribute[] { new DescriptionAttribute(SR.GetString("InputContext_Key_Property")), new DisplayNameAttribute("Key") });
                // InteractiveControl gets five member entries: LastInput, Canvas, CurrentTool,
                // MouseDownTools and MouseMoveTools.
                type = assembly.GetType("Infragistics.InteractiveControl");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "LastInput", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractiveControl_LastInput_Property")), new DisplayNameAttribute("LastInput") });
                builder.AddCustomAttributes(type, "Canvas", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractiveControl_Canvas_Property")), new DisplayNameAttribute("Canvas") });
                builder.AddCustomAttributes(type, "CurrentTool", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractiveControl_CurrentTool_Property")), new DisplayNameAttribute("CurrentTool") });
                builder.AddCustomAttributes(type, "MouseDownTools", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractiveControl_MouseDownTools_Property")), new DisplayNameAttribute("MouseDownTools") });
                builder.AddCustomAttributes(type, "MouseMoveTools", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractiveControl_MouseMoveTools_Property")), new DisplayNameAttribute("MouseMoveTools") });
                // XamDock is the second type with the telemetry call and the category attribute.
                // Its single member, LayoutPriority, is grouped under the text for
                // XamDock_Properties, with XamDock passed as the type label.
                type = assembly.GetType("Infragistics.Controls.XamDock");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // The category is created with the same argument order as for
                // XamDockAutomationPeer: the category text, the assembly, then the short type name
                // literal.
                builder.AddCustomAttributes(type, "LayoutPriority", new Attribute[] { new DescriptionAttribute(SR.GetString("XamDock_LayoutPriority_Property")), new DisplayNameAttribute("LayoutPriority"), new CategoryAttributeAnalytics(SR.GetString("XamDock_Properties"), assembly, "XamDock") });
                // RectChangedEventArgs gets OldRect and NewRect, keyed as
                // RectChangedEventArgs_OldRect_Property and RectChangedEventArgs_NewRect_Property.
                type = assembly.GetType("Infragistics.RectChangedEventArgs");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "OldRect", new Attribute[] { new DescriptionAttribute(SR.GetString("RectChangedEventArgs_OldRect_Property")), new DisplayNameAttribute("OldRect") });
                builder.AddCustomAttributes(type, "NewRect", new Attribute[] { new DescriptionAttribute(SR.GetString("RectChangedEventArgs_NewRect_Property")), new DisplayNameAttribute("NewRect") });
                // SRProvider gets eleven member entries. The first three reuse names seen on
                // Strings, and the rest cover OPD_ScaleToFit_SeriesViewer, PieChart_Others, five
                // FinancialSeries_ members and BubbleSeries_Radius.
                type = assembly.GetType("Infragistics.SRProvider");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "OPD_DefaultInteraction", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_OPD_DefaultInteraction_Property")), new DisplayNameAttribute("OPD_DefaultInteraction") });
                builder.AddCustomAttributes(type, "OPD_ScaleToFit", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_OPD_ScaleToFit_Property")), new DisplayNameAttribute("OPD_ScaleToFit") });
                builder.AddCustomAttributes(type, "OPD_ZoomTo100", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_OPD_ZoomTo100_Property")), new DisplayNameAttribute("OPD_ZoomTo100") });
                // OPD_ScaleToFit_SeriesViewer is a separate member name, not a variant of
                // OPD_ScaleToFit. Both are matched as whole strings, so each needs its own line.
                builder.AddCustomAttributes(type, "OPD_ScaleToFit_SeriesViewer", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_OPD_ScaleToFit_SeriesViewer_Property")), new DisplayNameAttribute("OPD_ScaleToFit_SeriesViewer") });
                builder.AddCustomAttributes(type, "PieChart_Others", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_PieChart_Others_Property")), new DisplayNameAttribute("PieChart_Others") });
                // FinancialSeries_Open through FinancialSeries_Volume make five consecutive
                // entries. Each key is the SRProvider_ prefix, the member name and _Property.
                builder.AddCustomAttributes(type, "FinancialSeries_Open", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_FinancialSeries_Open_Property")), new DisplayNameAttribute("FinancialSeries_Open") });
                builder.AddCustomAttributes(type, "FinancialSeries_Close", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_FinancialSeries_Close_Property")), new DisplayNameAttribute("FinancialSeries_Close") });
                builder.AddCustomAttributes(type, "FinancialSeries_Low", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_FinancialSeries_Low_Property")), new DisplayNameAttribute("FinancialSeries_Low") });
                builder.AddCustomAttributes(type, "FinancialSeries_High", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_FinancialSeries_High_Property")), new DisplayNameAttribute("FinancialSeries_High") });
                builder.AddCustomAttributes(type, "FinancialSeries_Volume", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_FinancialSeries_Volume_Property")), new DisplayNameAttribute("FinancialSeries_Volume") });
                builder.AddCustomAttributes(type, "BubbleSeries_Radius", new Attribute[] { new DescriptionAttribute(SR.GetString("SRProvider_BubbleSeries_Radius_Property")), new DisplayNameAttribute("BubbleSeries_Radius") });
                // NavigationSettings gets AllowPan and AllowZoom. SurfaceViewer registers a member
                // also named NavigationSettings, which is an entry on SurfaceViewer and is
                // unrelated to this type-level entry.
                type = assembly.GetType("Infragistics.Controls.NavigationSettings");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "AllowPan", new Attribute[] { new DescriptionAttribute(SR.GetString("NavigationSettings_AllowPan_Property")), new DisplayNameAttribute("AllowPan") });
                builder.AddCustomAttributes(type, "AllowZoom", new Attribute[] { new DescriptionAttribute(SR.GetString("NavigationSettings_AllowZoom_Property")), new DisplayNameAttribute("AllowZoom") });
                // SurfaceViewer gets nineteen member entries, from DragStroke through
                // DefaultInteraction. Unlike XamOverviewPlusDetailPane, none of them has a
                // category attribute and no telemetry call is made for this type.
                type = assembly.GetType("Infragistics.Controls.SurfaceViewer");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "DragStroke", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_DragStroke_Property")), new DisplayNameAttribute("DragStroke") });
                builder.AddCustomAttributes(type, "DragStrokeThickness", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_DragStrokeThickness_Property")), new DisplayNameAttribute("DragStrokeThickness") });
                builder.AddCustomAttributes(type, "DragStrokeDashArray", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_DragStrokeDashArray_Property")), new DisplayNameAttribute("DragStrokeDashArray") });
                builder.AddCustomAttributes(type, "PreviewBrush", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_PreviewBrush_Property")), new DisplayNameAttribute("PreviewBrush") });
                builder.AddCustomAttributes(type, "NavigationSettings", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_NavigationSettings_Property")), new DisplayNameAttribute("NavigationSettings") });
                // MinimumZoomLevel and MaximumZoomLevel are separate entries with separate keys.
                // The same holds for the four rectangle members that follow: WorldRect,
                // WindowRect, PreviewRect and ViewportRect.
                builder.AddCustomAttributes(type, "MinimumZoomLevel", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_MinimumZoomLevel_Property")), new DisplayNameAttribute("MinimumZoomLevel") });
                builder.AddCustomAttributes(type, "MaximumZoomLevel", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_MaximumZoomLevel_Property")), new DisplayNameAttribute("MaximumZoomLevel") });
                builder.AddCustomAttributes(type, "WorldRect", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_WorldRect_Property")), new DisplayNameAttribute("WorldRect") });
                builder.AddCustomAttributes(type, "WindowRect", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_WindowRect_Property")), new DisplayNameAttribute("WindowRect") });
                builder.AddCustomAttributes(type, "PreviewRect", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_PreviewRect_Property")), new DisplayNameAttribute("PreviewRect") });
                builder.AddCustomAttributes(type, "ViewportRect", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_ViewportRect_Property")), new DisplayNameAttribute("ViewportRect") });
                builder.AddCustomAttributes(type, "OverviewPlusDetailPaneStyle", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_OverviewPlusDetailPaneStyle_Property")), new DisplayNameAttribute("OverviewPlusDetailPaneStyle") });
                // HorizontalOverviewPlusDetailPaneAlignment and
                // VerticalOverviewPlusDetailPaneAlignment are long member names. Their keys are
                // equally long because the key is always the full member name between the type
                // prefix and _Property.
                builder.AddCustomAttributes(type, "HorizontalOverviewPlusDetailPaneAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_HorizontalOverviewPlusDetailPaneAlignment_Property")), new DisplayNameAttribute("HorizontalOverviewPlusDetailPaneAlignment") });
                builder.AddCustomAttributes(type, "VerticalOverviewPlusDetailPaneAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_VerticalOverviewPlusDetailPaneAlignment_Property")), new DisplayNameAttribute("VerticalOverviewPlusDetailPaneAlignment") });
                builder.AddCustomAttributes(type, "OverviewPlusDetailPaneVisibility", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_OverviewPlusDetailPaneVisibility_Property")), new DisplayNameAttribute("OverviewPlusDetailPaneVisibility") });
                builder.AddCustomAttributes(type, "ZoomLevel", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_ZoomLevel_Property")), new DisplayNameAttribute("ZoomLevel") });
                builder.AddCustomAttributes(type, "OverviewPlusDetailPane", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_OverviewPlusDetailPane_Property")), new DisplayNameAttribute("OverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ZoomLevelDisplayText", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_ZoomLevelDisplayText_Property")), new DisplayNameAttribute("ZoomLevelDisplayText") });
                builder.AddCustomAttributes(type, "DefaultInteraction", new Attribute[] { new DescriptionAttribute(SR.GetString("SurfaceViewer_DefaultInteraction_Property")), new DisplayNameAttribute("DefaultInteraction") });
                // XamOverviewPlusDetailPane is the largest group using the extended pattern. After
                // the telemetry call, twenty-six member entries each carry a description, a
                // display name and a CategoryAttributeAnalytics built from the same key, assembly
                // and type literal.
                type = assembly.GetType("Infragistics.Controls.XamOverviewPlusDetailPane");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // The category key XamOverviewPlusDetailPane_Properties is identical on every
                // member line of this group. Each line still creates its own
                // CategoryAttributeAnalytics instance.
                builder.AddCustomAttributes(type, "Immediate", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_Immediate_Property")), new DisplayNameAttribute("Immediate"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "World", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_World_Property")), new DisplayNameAttribute("World"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "WorldStyle", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_WorldStyle_Property")), new DisplayNameAttribute("WorldStyle"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "Window", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_Window_Property")), new DisplayNameAttribute("Window"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "WindowStyle", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_WindowStyle_Property")), new DisplayNameAttribute("WindowStyle"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "Preview", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_Preview_Property")), new DisplayNameAttribute("Preview"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "PreviewStyle", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_PreviewStyle_Property")), new DisplayNameAttribute("PreviewStyle"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ShrinkToThumbnail", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ShrinkToThumbnail_Property")), new DisplayNameAttribute("ShrinkToThumbnail"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "Mode", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_Mode_Property")), new DisplayNameAttribute("Mode"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "SurfaceViewer", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_SurfaceViewer_Property")), new DisplayNameAttribute("SurfaceViewer"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "PreviewCanvas", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_PreviewCanvas_Property")), new DisplayNameAttribute("PreviewCanvas"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane")});
                // The member string is passed exactly as written, and the key embeds the same
                // spelling: XamOverviewPlusDetailPane_PreviewViewportdRect_Property.
                builder.AddCustomAttributes(type, "PreviewViewportdRect", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_PreviewViewportdRect_Property")), new DisplayNameAttribute("PreviewViewportdRect"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ZoomTo100ButtonVisibility", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ZoomTo100ButtonVisibility_Property")), new DisplayNameAttribute("ZoomTo100ButtonVisibility"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ScaleToFitButtonVisibility", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ScaleToFitButtonVisibility_Property")), new DisplayNameAttribute("ScaleToFitButtonVisibility"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "InteractionStatesToolVisibility", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_InteractionStatesToolVisibility_Property")), new DisplayNameAttribute("InteractionStatesToolVisibility"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                // The six ToolTip members from DragPanButtonToolTip to
                // DefaultInteractionButtonToolTip each get their own description key. None of them
                // shares text with SurfaceViewer entries.
                builder.AddCustomAttributes(type, "DragPanButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_DragPanButtonToolTip_Property")), new DisplayNameAttribute("DragPanButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "DragZoomButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_DragZoomButtonToolTip_Property")), new DisplayNameAttribute("DragZoomButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ZoomInButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ZoomInButtonToolTip_Property")), new DisplayNameAttribute("ZoomInButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ZoomOutButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ZoomOutButtonToolTip_Property")), new DisplayNameAttribute("ZoomOutButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ZoomTo100ButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ZoomTo100ButtonToolTip_Property")), new DisplayNameAttribute("ZoomTo100ButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ScaleToFitButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ScaleToFitButtonToolTip_Property")), new DisplayNameAttribute("ScaleToFitButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "DefaultInteractionButtonToolTip", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_DefaultInteractionButtonToolTip_Property")), new DisplayNameAttribute("DefaultInteractionButtonToolTip"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "ZoomLevelLargeChange", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_ZoomLevelLargeChange_Property")), new DisplayNameAttribute("ZoomLevelLargeChange"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "IsZoomable", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_IsZoomable_Property")), new DisplayNameAttribute("IsZoomable"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                builder.AddCustomAttributes(type, "Viewport", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_Viewport_Property")), new DisplayNameAttribute("Viewport"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                // UpdatingSliderRanges is the last member for XamOverviewPlusDetailPane. The next
                // assignment to type ends the group.
                builder.AddCustomAttributes(type, "UpdatingSliderRanges", new Attribute[] { new DescriptionAttribute(SR.GetString("XamOverviewPlusDetailPane_UpdatingSliderRanges_Property")), new DisplayNameAttribute("UpdatingSliderRanges"), new CategoryAttributeAnalytics(SR.GetString("XamOverviewPlusDetailPane_Properties"), assembly, "XamOverviewPlusDetailPane") });
                // StringFormatConverter gets a type-level entry only.
                type = assembly.GetType("Infragistics.StringFormatConverter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // DoubleAnimator gets TransitionProgress and IntervalMilliseconds.
                type = assembly.GetType("Infragistics.DoubleAnimator");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "TransitionProgress", new Attribute[] { new DescriptionAttribute(SR.GetString("DoubleAnimator_TransitionProgress_Property")), new DisplayNameAttribute("TransitionProgress") });
                builder.AddCustomAttributes(type, "IntervalMilliseconds", new Attribute[] { new DescriptionAttribute(SR.GetString("DoubleAnimator_IntervalMilliseconds_Property")), new DisplayNameAttribute("IntervalMilliseconds") });
                // Extensions, SafeSetterCollection and SafeSetter are looked up in a row. Only
                // SafeSetter has member entries.
                type = assembly.GetType("Infragistics.Extensions");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.SafeSetterCollection");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // SafeSetter gets Value, ValueAsXamlString and PropertyName.
                type = assembly.GetType("Infragistics.SafeSetter");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("SafeSetter_Value_Property")), new DisplayNameAttribute("Value") });
                builder.AddCustomAttributes(type, "ValueAsXamlString", new Attribute[] { new DescriptionAttribute(SR.GetString("SafeSetter_ValueAsXamlString_Property")), new DisplayNameAttribute("ValueAsXamlString") });
                builder.AddCustomAttributes(type, "PropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("SafeSetter_PropertyName_Property")), new DisplayNameAttribute("PropertyName") });
                // SmartPlaceableWrapper`1 gets six member entries: NoWiggle, Element,
                // ElementLocationResult, OriginalLocation, Opacity and SmartPosition.
                type = assembly.GetType("Infragistics.SmartPlaceableWrapper`1");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "NoWiggle", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlaceableWrapper`1_NoWiggle_Property")), new DisplayNameAttribute("NoWiggle") });
                builder.AddCustomAttributes(type, "Element", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlaceableWrapper`1_Element_Property")), new DisplayNameAttribute("Element") });
                builder.AddCustomAttributes(type, "ElementLocationResult", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlaceableWrapper`1_ElementLocationResult_Property")), new DisplayNameAttribute("ElementLocationResult") });
                builder.AddCustomAttributes(type, "OriginalLocation", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlaceableWrapper`1_OriginalLocation_Property")), new DisplayNameAttribute("OriginalLocation") });
                builder.AddCustomAttributes(type, "Opacity", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlaceableWrapper`1_Opacity_Property")), new DisplayNameAttribute("Opacity") });
                builder.AddCustomAttributes(type, "SmartPosition", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlaceableWrapper`1_SmartPosition_Property")), new DisplayNameAttribute("SmartPosition") });
                // SmartPlacer gets Bounds, Overlap and Fade.
                type = assembly.GetType("Infragistics.SmartPlacer");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Bounds", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlacer_Bounds_Property")), new DisplayNameAttribute("Bounds") });
                builder.AddCustomAttributes(type, "Overlap", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlacer_Overlap_Property")), new DisplayNameAttribute("Overlap") });
                builder.AddCustomAttributes(type, "Fade", new Attribute[] { new DescriptionAttribute(SR.GetString("SmartPlacer_Fade_Property")), new DisplayNameAttribute("Fade") });
                // TransformUtil and PrimitiveVisualDataList, just below, are toolbox-only.
                type = assembly.GetType("Infragistics.TransformUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("Infragistics.PrimitiveVisualDataList");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // LabelAppearanceData gets twenty-one member entries. These cover text, alignment,
                // brush, angle, opacity, visibility, five font members and four margin members.
                type = assembly.GetType("Infragistics.LabelAppearanceData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Text", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_Text_Property")), new DisplayNameAttribute("Text") });
                builder.AddCustomAttributes(type, "HorizontalAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_HorizontalAlignment_Property")), new DisplayNameAttribute("HorizontalAlignment") });
                builder.AddCustomAttributes(type, "VerticalAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_VerticalAlignment_Property")), new DisplayNameAttribute("VerticalAlignment") });
                builder.AddCustomAttributes(type, "TextAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_TextAlignment_Property")), new DisplayNameAttribute("TextAlignment") });
                builder.AddCustomAttributes(type, "TextWrapping", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_TextWrapping_Property")), new DisplayNameAttribute("TextWrapping") });
                builder.AddCustomAttributes(type, "TextPosition", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_TextPosition_Property")), new DisplayNameAttribute("TextPosition") });
                // LabelBrush and LabelBrushExtended are registered separately.
                // PrimitiveAppearanceData has the same pairing for Stroke/StrokeExtended and
                // Fill/FillExtended.
                builder.AddCustomAttributes(type, "LabelBrush", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_LabelBrush_Property")), new DisplayNameAttribute("LabelBrush") });
                builder.AddCustomAttributes(type, "LabelBrushExtended", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_LabelBrushExtended_Property")), new DisplayNameAttribute("LabelBrushExtended") });
                builder.AddCustomAttributes(type, "Angle", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_Angle_Property")), new DisplayNameAttribute("Angle") });
                builder.AddCustomAttributes(type, "Opacity", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_Opacity_Property")), new DisplayNameAttribute("Opacity") });
                builder.AddCustomAttributes(type, "Visibility", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_Visibility_Property")), new DisplayNameAttribute("Visibility") });
                builder.AddCustomAttributes(type, "Font", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_Font_Property")), new DisplayNameAttribute("Font") });
                builder.AddCustomAttributes(type, "FontFamily", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_FontFamily_Property")), new DisplayNameAttribute("FontFamily") });
                builder.AddCustomAttributes(type, "FontSize", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_FontSize_Property")), new DisplayNameAttribute("FontSize") });
                builder.AddCustomAttributes(type, "FontWeight", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_FontWeight_Property")), new DisplayNameAttribute("FontWeight") });
                builder.AddCustomAttributes(type, "FontStyle", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_FontStyle_Property")), new DisplayNameAttribute("FontStyle") });
                builder.AddCustomAttributes(type, "FontStretch", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_FontStretch_Property")), new DisplayNameAttribute("FontStretch") });
                // MarginLeft, MarginRight, MarginTop and MarginBottom make four consecutive
                // entries and close the LabelAppearanceData block.
                builder.AddCustomAttributes(type, "MarginLeft", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_MarginLeft_Property")), new DisplayNameAttribute("MarginLeft") });
                builder.AddCustomAttributes(type, "MarginRight", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_MarginRight_Property")), new DisplayNameAttribute("MarginRight") });
                builder.AddCustomAttributes(type, "MarginTop", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_MarginTop_Property")), new DisplayNameAttribute("MarginTop") });
                builder.AddCustomAttributes(type, "MarginBottom", new Attribute[] { new DescriptionAttribute(SR.GetString("LabelAppearanceData_MarginBottom_Property")), new DisplayNameAttribute("MarginBottom") });
                // LabelAppearanceDataList gets a type-level entry only.
                type = assembly.GetType("Infragistics.LabelAppearanceDataList");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // SolidBrushAppearanceData gets Type and ColorValue. GradientStopAppearanceData,
                // next, also registers ColorValue, along with Offset.
                type = assembly.GetType("Infragistics.SolidBrushAppearanceData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("SolidBrushAppearanceData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "ColorValue", new Attribute[] { new DescriptionAttribute(SR.GetString("SolidBrushAppearanceData_ColorValue_Property")), new DisplayNameAttribute("ColorValue") });
                type = assembly.GetType("Infragistics.GradientStopAppearanceData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "ColorValue", new Attribute[] { new DescriptionAttribute(SR.GetString("GradientStopAppearanceData_ColorValue_Property")), new DisplayNameAttribute("ColorValue") });
                builder.AddCustomAttributes(type, "Offset", new Attribute[] { new DescriptionAttribute(SR.GetString("GradientStopAppearanceData_Offset_Property")), new DisplayNameAttribute("Offset") });
                // PrimitiveAppearanceData gets twelve member entries, from Stroke through DashCap.
                type = assembly.GetType("Infragistics.PrimitiveAppearanceData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Stroke", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_Stroke_Property")), new DisplayNameAttribute("Stroke") });
                builder.AddCustomAttributes(type, "StrokeExtended", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_StrokeExtended_Property")), new DisplayNameAttribute("StrokeExtended") });
                builder.AddCustomAttributes(type, "Fill", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_Fill_Property")), new DisplayNameAttribute("Fill") });
                builder.AddCustomAttributes(type, "FillExtended", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_FillExtended_Property")), new DisplayNameAttribute("FillExtended") });
                builder.AddCustomAttributes(type, "StrokeThickness", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_StrokeThickness_Property")), new DisplayNameAttribute("StrokeThickness") });
                builder.AddCustomAttributes(type, "Visibility", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_Visibility_Property")), new DisplayNameAttribute("Visibility") });
                builder.AddCustomAttributes(type, "Opacity", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_Opacity_Property")), new DisplayNameAttribute("Opacity") });
                builder.AddCustomAttributes(type, "CanvasLeft", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_CanvasLeft_Property")), new DisplayNameAttribute("CanvasLeft") });
                builder.AddCustomAttributes(type, "CanvasTop", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_CanvasTop_Property")), new DisplayNameAttribute("CanvasTop") });
                // The member string CanvaZIndex is used as written, and so is its key,
                // PrimitiveAppearanceData_CanvaZIndex_Property.
                builder.AddCustomAttributes(type, "CanvaZIndex", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_CanvaZIndex_Property")), new DisplayNameAttribute("CanvaZIndex") });
                builder.AddCustomAttributes(type, "DashArray", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_DashArray_Property")), new DisplayNameAttribute("DashArray") });
                builder.AddCustomAttributes(type, "DashCap", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveAppearanceData_DashCap_Property")), new DisplayNameAttribute("DashCap") });
                // PrimitiveVisualData gets Appearance, Tags, Type and Name.
                type = assembly.GetType("Infragistics.PrimitiveVisualData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Appearance", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveVisualData_Appearance_Property")), new DisplayNameAttribute("Appearance") });
                builder.AddCustomAttributes(type, "Tags", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveVisualData_Tags_Property")), new DisplayNameAttribute("Tags") });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveVisualData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("PrimitiveVisualData_Name_Property")), new DisplayNameAttribute("Name") });
                // RectangleVisualData gets five member entries: Width, Height, RadiusX, RadiusY
                // and Type.
                type = assembly.GetType("Infragistics.RectangleVisualData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Width", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleVisualData_Width_Property")), new DisplayNameAttribute("Width") });
                builder.AddCustomAttributes(type, "Height", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleVisualData_Height_Property")), new DisplayNameAttribute("Height") });
                builder.AddCustomAttributes(type, "RadiusX", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleVisualData_RadiusX_Property")), new DisplayNameAttribute("RadiusX") });
                builder.AddCustomAttributes(type, "RadiusY", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleVisualData_RadiusY_Property")), new DisplayNameAttribute("RadiusY") });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleVisualData_Type_Property")), new DisplayNameAttribute("Type") });
                // LineVisualData gets Type, X1, Y1, X2 and Y2. LineGeometryData later registers
                // the same five names under its own prefix.
                type = assembly.GetType("Infragistics.LineVisualData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("LineVisualData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "X1", new Attribute[] { new DescriptionAttribute(SR.GetString("LineVisualData_X1_Property")), new DisplayNameAttribute("X1") });
                builder.AddCustomAttributes(type, "Y1", new Attribute[] { new DescriptionAttribute(SR.GetString("LineVisualData_Y1_Property")), new DisplayNameAttribute("Y1") });
                builder.AddCustomAttributes(type, "X2", new Attribute[] { new DescriptionAttribute(SR.GetString("LineVisualData_X2_Property")), new DisplayNameAttribute("X2") });
                builder.AddCustomAttributes(type, "Y2", new Attribute[] { new DescriptionAttribute(SR.GetString("LineVisualData_Y2_Property")), new DisplayNameAttribute("Y2") });
                // PolyLineVisualData and PolygonVisualData each get Type and Points. The keys
                // differ only in their type prefix.
                type = assembly.GetType("Infragistics.PolyLineVisualData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PolyLineVisualData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Points", new Attribute[] { new DescriptionAttribute(SR.GetString("PolyLineVisualData_Points_Property")), new DisplayNameAttribute("Points") });
                type = assembly.GetType("Infragistics.PolygonVisualData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PolygonVisualData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Points", new Attribute[] { new DescriptionAttribute(SR.GetString("PolygonVisualData_Points_Property")), new DisplayNameAttribute("Points") });
                // PathVisualData gets Type and Data.
                type = assembly.GetType("Infragistics.PathVisualData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PathVisualData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Data", new Attribute[] { new DescriptionAttribute(SR.GetString("PathVisualData_Data_Property")), new DisplayNameAttribute("Data") });
                // GeometryData has only a Type member. The geometry types that follow each
                // register their own Type entry as well.
                type = assembly.GetType("Infragistics.GeometryData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("GeometryData_Type_Property")), new DisplayNameAttribute("Type") });
                // PathGeometryData gets Type and Figures.
                type = assembly.GetType("Infragistics.PathGeometryData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PathGeometryData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Figures", new Attribute[] { new DescriptionAttribute(SR.GetString("PathGeometryData_Figures_Property")), new DisplayNameAttribute("Figures") });
                // LineGeometryData gets Type, X1, Y1, X2 and Y2, keyed for example as
                // LineGeometryData_X1_Property.
                type = assembly.GetType("Infragistics.LineGeometryData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("LineGeometryData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "X1", new Attribute[] { new DescriptionAttribute(SR.GetString("LineGeometryData_X1_Property")), new DisplayNameAttribute("X1") });
                builder.AddCustomAttributes(type, "Y1", new Attribute[] { new DescriptionAttribute(SR.GetString("LineGeometryData_Y1_Property")), new DisplayNameAttribute("Y1") });
                builder.AddCustomAttributes(type, "X2", new Attribute[] { new DescriptionAttribute(SR.GetString("LineGeometryData_X2_Property")), new DisplayNameAttribute("X2") });
                builder.AddCustomAttributes(type, "Y2", new Attribute[] { new DescriptionAttribute(SR.GetString("LineGeometryData_Y2_Property")), new DisplayNameAttribute("Y2") });
                // RectangleGeometryData gets Type, X, Y, Width and Height.
                type = assembly.GetType("Infragistics.RectangleGeometryData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleGeometryData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "X", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleGeometryData_X_Property")), new DisplayNameAttribute("X") });
                builder.AddCustomAttributes(type, "Y", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleGeometryData_Y_Property")), new DisplayNameAttribute("Y") });
                builder.AddCustomAttributes(type, "Width", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleGeometryData_Width_Property")), new DisplayNameAttribute("Width") });
                builder.AddCustomAttributes(type, "Height", new Attribute[] { new DescriptionAttribute(SR.GetString("RectangleGeometryData_Height_Property")), new DisplayNameAttribute("Height") });
                // EllipseGeometryData gets Type, CenterX, CenterY, RadiusX and RadiusY.
                type = assembly.GetType("Infragistics.EllipseGeometryData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("EllipseGeometryData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "CenterX", new Attribute[] { new DescriptionAttribute(SR.GetString("EllipseGeometryData_CenterX_Property")), new DisplayNameAttribute("CenterX") });
                builder.AddCustomAttributes(type, "CenterY", new Attribute[] { new DescriptionAttribute(SR.GetString("EllipseGeometryData_CenterY_Property")), new DisplayNameAttribute("CenterY") });
                builder.AddCustomAttributes(type, "RadiusX", new Attribute[] { new DescriptionAttribute(SR.GetString("EllipseGeometryData_RadiusX_Property")), new DisplayNameAttribute("RadiusX") });
                builder.AddCustomAttributes(type, "RadiusY", new Attribute[] { new DescriptionAttribute(SR.GetString("EllipseGeometryData_RadiusY_Property")), new DisplayNameAttribute("RadiusY") });
                // PathFigureData gets StartPoint and Segments. Unlike the geometry and segment
                // types around it, it registers no Type member.
                type = assembly.GetType("Infragistics.PathFigureData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "StartPoint", new Attribute[] { new DescriptionAttribute(SR.GetString("PathFigureData_StartPoint_Property")), new DisplayNameAttribute("StartPoint") });
                builder.AddCustomAttributes(type, "Segments", new Attribute[] { new DescriptionAttribute(SR.GetString("PathFigureData_Segments_Property")), new DisplayNameAttribute("Segments") });
                // SegmentData has a single Type member. The four segment types below add Type plus
                // their own point members.
                type = assembly.GetType("Infragistics.SegmentData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("SegmentData_Type_Property")), new DisplayNameAttribute("Type") });
                // LineSegmentData gets Type and Point. PolylineSegmentData and
                // PolyBezierSegmentData, next, get Type and Points.
                type = assembly.GetType("Infragistics.LineSegmentData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("LineSegmentData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Point", new Attribute[] { new DescriptionAttribute(SR.GetString("LineSegmentData_Point_Property")), new DisplayNameAttribute("Point") });
                type = assembly.GetType("Infragistics.PolylineSegmentData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PolylineSegmentData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Points", new Attribute[] { new DescriptionAttribute(SR.GetString("PolylineSegmentData_Points_Property")), new DisplayNameAttribute("Points") });
                type = assembly.GetType("Infragistics.PolyBezierSegmentData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("PolyBezierSegmentData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Points", new Attribute[] { new DescriptionAttribute(SR.GetString("PolyBezierSegmentData_Points_Property")), new DisplayNameAttribute("Points") });
                // ArcSegmentData gets seven member entries: Type, Point, IsLargeArc,
                // IsCounterClockwise, SizeX, SizeY and RotationAngle.
                type = assembly.GetType("Infragistics.ArcSegmentData");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Type", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_Type_Property")), new DisplayNameAttribute("Type") });
                builder.AddCustomAttributes(type, "Point", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_Point_Property")), new DisplayNameAttribute("Point") });
                builder.AddCustomAttributes(type, "IsLargeArc", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_IsLargeArc_Property")), new DisplayNameAttribute("IsLargeArc") });
                builder.AddCustomAttributes(type, "IsCounterClockwise", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_IsCounterClockwise_Property")), new DisplayNameAttribute("IsCounterClockwise") });
                builder.AddCustomAttributes(type, "SizeX", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_SizeX_Property")), new DisplayNameAttribute("SizeX") });
                builder.AddCustomAttributes(type, "SizeY", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_SizeY_Property")), new DisplayNameAttribute("SizeY") });
                builder.AddCustomAttributes(type, "RotationAngle", new Attribute[] { new DescriptionAttribute(SR.GetString("ArcSegmentData_RotationAngle_Property")), new DisplayNameAttribute("RotationAngle") });
                // InteractionHelper gets six member entries: Control, IsFocused, IsMouseOver,
                // IsReadOnly, IsPressed and ClickCount.
                type = assembly.GetType("Infragistics.InteractionHelper");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                builder.AddCustomAttributes(type, "Control", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractionHelper_Control_Property")), new DisplayNameAttribute("Control") });
                builder.AddCustomAttributes(type, "IsFocused", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractionHelper_IsFocused_Property")), new DisplayNameAttribute("IsFocused") });
                builder.AddCustomAttributes(type, "IsMouseOver", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractionHelper_IsMouseOver_Property")), new DisplayNameAttribute("IsMouseOver") });
                builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractionHelper_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly") });
                builder.AddCustomAttributes(type, "IsPressed", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractionHelper_IsPressed_Property")), new DisplayNameAttribute("IsPressed") });
                builder.AddCustomAttributes(type, "ClickCount", new Attribute[] { new DescriptionAttribute(SR.GetString("InteractionHelper_ClickCount_Property")), new DisplayNameAttribute("ClickCount") });
                // WFSuppressWidgetMemberAttribute and WFSuppressWidgetMemberCopyAttribute get only
                // the toolbox setting, with no telemetry call.
                type = assembly.GetType("System.Runtime.CompilerServices.WFSuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("System.Runtime.CompilerServices.WFSuppressWidgetMemberCopyAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // PolygonUtil is a type-level entry only.
                type = assembly.GetType("Infragistics.PolygonUtil");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // JAVASuppressWidgetMemberAttribute and its Copy variant, just below, also stop at
                // the toolbox setting.
                type = assembly.GetType("System.Runtime.CompilerServices.JAVASuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                type = assembly.GetType("System.Runtime.CompilerServices.JAVASuppressWidgetMemberCopyAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                // From here to the end, each lookup is followed by the toolbox entry and a
                // Utility.AddTelemetryAttributes call, eight types in all. Only the last of them
                // also registers a member.
                type = assembly.GetType("System.Runtime.CompilerServices.XamSuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // XamiOSSuppressWidgetMemberAttribute follows the same three-step pattern: lookup,
                // toolbox entry, then the Utility.AddTelemetryAttributes call.
                type = assembly.GetType("System.Runtime.CompilerServices.XamiOSSuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                type = assembly.GetType("System.Runtime.CompilerServices.XamAndroidSuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // XamWPSuppressWidgetMemberAttribute and XamWrapperSuppressWidgetMemberAttribute,
                // just below, repeat the same pattern with their own type objects.
                type = assembly.GetType("System.Runtime.CompilerServices.XamWPSuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                type = assembly.GetType("System.Runtime.CompilerServices.XamWrapperSuppressWidgetMemberAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // XamiOSTreatAsDoubleAttribute and XamiOSTreatAsFloatAttribute, just below, each
                // get a toolbox entry and a telemetry call, and no member entries.
                type = assembly.GetType("System.Runtime.CompilerServices.XamiOSTreatAsDoubleAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                type = assembly.GetType("System.Runtime.CompilerServices.XamiOSTreatAsFloatAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // XamiOSEnumNameAttribute is the last type in the list and the only one in this
                // final run with a member, Value.
                type = assembly.GetType("System.Runtime.CompilerServices.XamiOSEnumNameAttribute");
                builder.AddCustomAttributes(type, new Attribute[] { new ToolboxBrowsableAttribute(!isVisualStudio && !string.IsNullOrEmpty("")) });
                Utility.AddTelemetryAttributes(builder, type);
                // Follows the category form used for XamDock: the key
                // XamiOSEnumNameAttribute_Properties, the assembly, and the short type name
                // literal. The description key is XamiOSEnumNameAttribute_Value_Property.
                builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("XamiOSEnumNameAttribute_Value_Property")), new DisplayNameAttribute("Value"), new CategoryAttributeAnalytics(SR.GetString("XamiOSEnumNameAttribute_Properties"), assembly, "XamiOSEnumNameAttribute") });

                // CreateTable turns everything the builder collected, including whatever the
                // telemetry calls added, into the returned table. Since each read uses a fresh
                // builder and fresh attribute instances, tables from separate reads share no
                // attribute objects.
                return builder.CreateTable();
            }
        }

        #endregion // AttributeTable

        #endregion // IProvideAttributeTable Members
    }
}
