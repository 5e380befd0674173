/*
 * Builds the design-time attribute table for the library that holds EmbeddedTextBox. The
 * AttributeTable getter first works out whether it runs inside devenv.exe. It then creates one
 * AttributeTableBuilder and looks up each type by its full name in the same Assembly object. Every
 * type gets a ToolboxBrowsableAttribute, and chosen members of some types get a
 * DescriptionAttribute and DisplayNameAttribute pair. A single local, type, is reassigned before
 * each block, so every registration and both telemetry calls act on the type looked up most
 * recently. The private hook runs last, then CreateTable produces the result; nothing is cached,
 * so each read repeats the whole sequence, including the opening web request.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Infragistics.Controls.Primitives;


namespace InfragisticsDesign
{
    /// <summary>
    /// The class has no fields, and its only public surface is the
    /// IProvideAttributeTable.AttributeTable property. All state therefore lives in locals of that
    /// getter and is rebuilt from scratch on every read. Being internal, it cannot be reached by
    /// name from outside this design assembly, only through the interface.
    /// </summary>
    internal class MetadataStore : IProvideAttributeTable
    {
        /// <summary>
        /// Runs as the very last step of the getter, after every generated block and both telemetry
        /// calls, and just before CreateTable. Attributes it registers therefore go into the same
        /// builder, on top of the generated ones. It receives the builder created by the current
        /// getter call, so each call sees a fresh builder. As written the body registers nothing,
        /// so the returned table holds only the generated entries and whatever the telemetry calls
        /// add.
        /// </summary>
        private void AddCustomAttributes(AttributeTableBuilder builder)
        {
        }

        /// <summary>
        /// Has a getter only. Each access allocates a new builder and reissues every type lookup,
        /// registration and the web request. Two reads return two separate AttributeTable objects
        /// built the same way, and the cost and side effects of the getter are paid on every read.
        /// </summary>
        public AttributeTable AttributeTable
        {
            // Order of work: decide designMode, create the builder, take the assembly from
            // EmbeddedTextBox, send the request, then run one block per type, then the hook, and
            // finally CreateTable. The builder must exist before the first block. CreateTable
            // comes only after every registration, so each one above it is part of the input it
            // turns into the returned table.
            get
            {
                /******* Setup ********/

                // Are we in the right application?
                bool designMode = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");

                // Create a builder for our metadata
                AttributeTableBuilder builder = new AttributeTableBuilder();

                // Get our assembly
                var type = typeof(EmbeddedTextBox);
                // typeof(EmbeddedTextBox) is used only to reach the assembly that defines the
                // names looked up below. EmbeddedTextBox resolves through the
                // Infragistics.Controls.Primitives using. After this line the type local serves as
                // scratch. Its first value is never passed to the builder directly, and the
                // EmbeddedTextBox block further down looks the same type up again by its full
                // name.
                Assembly asm = type.Assembly;

                // Runs once per getter call, after the assembly is known and before the first
                // lookup. It receives a RequestData built from asm and the fixed label "Read
                // attributes", and its result is ignored. Because it comes before the blocks, an
                // exception escaping from it leaves the getter before any table is built.
                Utility.SendWebRequest(new RequestData(asm, "Read attributes"));



							/******* Infragistics.CoreUtilities ********/
				type = asm.GetType("Infragistics.CoreUtilities");
				// ToolboxBrowsableAttribute takes a single flag that says whether the type may be
				// listed in the toolbox. The flag here is a conjunction that begins with
				// !designMode. Worked through for devenv.exe: designMode is true, so !designMode
				// is false, && short-circuits, and the type is registered as not browsable. In any
				// other host the result rests on the second operand. Every block below passes this
				// same expression, so changing the toolbox rule means editing each one.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Input.GestureService ********/
				type = asm.GetType("Infragistics.Input.GestureService");
				// Assembly.GetType(string) matches the full name case-sensitively and returns
				// null, rather than throwing, when asm has no such type. No block checks for null
				// before handing type to the builder. Each name in these blocks therefore has to
				// match a type defined in asm itself, not in an assembly it references.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Imaging.EncodingProperty ********/
				type = asm.GetType("Infragistics.Imaging.EncodingProperty");
				// Each block has the same shape: a lookup, the toolbox flag, and then zero or more
				// member entries. This block has no member entries, so the toolbox flag is the
				// only attribute EncodingProperty receives from the generated code.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Collections.ReadOnlyKeyedChildsCollection`1 ********/
				type = asm.GetType("Infragistics.Collections.ReadOnlyKeyedChildsCollection`1");
				// The `1 suffix is the CLR name of a generic type definition with one type
				// parameter. This lookup therefore returns the open
				// ReadOnlyKeyedChildsCollection<T> definition, and the flag is attached to that
				// open type. Without the suffix the name would point at a different, non-generic
				// type.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.StringResourceLocationAttribute ********/
				type = asm.GetType("Infragistics.StringResourceLocationAttribute");
				// First block with a member entry. The toolbox flag goes on the type, and the next
				// call attaches attributes to one of its members. That next call relies on type
				// still holding the StringResourceLocationAttribute lookup made just above.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// The three-argument overload attaches an array of attributes to the member named
				// in the second argument. Worked through: the description is whatever SR.GetString
				// returns for StringResourceLocationAttribute_Location_Property, and the display
				// name is the literal Location. Most later keys follow the same pattern: simple
				// type name, underscore, member name, underscore, Property.
				builder.AddCustomAttributes(type, "Location", new Attribute[] { new DescriptionAttribute(SR.GetString("StringResourceLocationAttribute_Location_Property")), new DisplayNameAttribute("Location"), });



							/******* Infragistics.Imaging.ImageFormat ********/
				type = asm.GetType("Infragistics.Imaging.ImageFormat");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Same pattern, with key ImageFormat_Guid_Property. The display name repeats the
				// member name unchanged, so a property grid that honours DisplayNameAttribute
				// shows Guid, exactly as the member is spelled.
				builder.AddCustomAttributes(type, "Guid", new Attribute[] { new DescriptionAttribute(SR.GetString("ImageFormat_Guid_Property")), new DisplayNameAttribute("Guid"), });



							/******* Infragistics.Collections.CollectionBaseEnumerator`1 ********/
				type = asm.GetType("Infragistics.Collections.CollectionBaseEnumerator`1");
				// CollectionBaseEnumerator`1 is another one-parameter generic definition and gets
				// only the toolbox flag. The `1 is part of the name GetType needs.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.PropertyChangeNotifier ********/
				type = asm.GetType("Infragistics.PropertyChangeNotifier");
				// A toolbox-only block. Without member entries, any description the designer shows
				// for PropertyChangeNotifier's members has to come from somewhere other than this
				// table.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.AssemblyVersion ********/
				type = asm.GetType("Infragistics.AssemblyVersion");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.CommandSourceManager ********/
				type = asm.GetType("Infragistics.CommandSourceManager");
				// The flag is registered on CommandSourceManager. The member-rich CommandSource
				// block much further down is a separate type with its own lookup.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.CancellableEventArgs ********/
				type = asm.GetType("Infragistics.CancellableEventArgs");
				// CancellableEventArgs gets the toolbox flag and one member entry. Both use the
				// same lookup result.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// The member name Cancel appears three times in this call: as the member to attach
				// to, inside the key CancellableEventArgs_Cancel_Property, and as the display
				// name. Renaming the member means changing all three strings together, along with
				// whatever SR holds for the old key.
				builder.AddCustomAttributes(type, "Cancel", new Attribute[] { new DescriptionAttribute(SR.GetString("CancellableEventArgs_Cancel_Property")), new DisplayNameAttribute("Cancel"), });



							/******* Infragistics.CurrentItemEventArgs ********/
				type = asm.GetType("Infragistics.CurrentItemEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Item is also registered on ItemPropertyChangedEventArgs below. Keys carry the
				// type's simple name, so the two get separate texts:
				// CurrentItemEventArgs_Item_Property here and
				// ItemPropertyChangedEventArgs_Item_Property there.
				builder.AddCustomAttributes(type, "Item", new Attribute[] { new DescriptionAttribute(SR.GetString("CurrentItemEventArgs_Item_Property")), new DisplayNameAttribute("Item"), });



							/******* Infragistics.Controls.Commanding ********/
				type = asm.GetType("Infragistics.Controls.Commanding");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.InvalidEventNameException ********/
				type = asm.GetType("Infragistics.InvalidEventNameException");
				// Exception types get only the toolbox flag. The same holds for the five other
				// exception names looked up later in the getter.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Controls.Primitives.SystemResourceProvider ********/
				type = asm.GetType("Infragistics.Controls.Primitives.SystemResourceProvider");
				// SystemResourceProvider sits in the Primitives namespace. The full namespace must
				// be part of the name, because GetType does not search by simple name.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Controls.Primitives.ResourceProvider`1 ********/
				type = asm.GetType("Infragistics.Controls.Primitives.ResourceProvider`1");
				// ResourceProvider`1 and ResourceProvider, looked up next, are distinct CLR types
				// that share a base name. The arity suffix is what keeps the two lookups apart.
				// This generic one gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Controls.Primitives.ResourceProvider ********/
				type = asm.GetType("Infragistics.Controls.Primitives.ResourceProvider");
				// Unlike ResourceProvider`1 above, the non-generic ResourceProvider also gets
				// member entries.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// The key is built from the non-generic name, so it is
				// ResourceProvider_IsHighContrast_Property with no backtick.
				builder.AddCustomAttributes(type, "IsHighContrast", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceProvider_IsHighContrast_Property")), new DisplayNameAttribute("IsHighContrast"), });
				// The second member entry for ResourceProvider is a separate call with its own
				// attribute array. The two members do not share attribute instances.
				builder.AddCustomAttributes(type, "ResourceVersion", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceProvider_ResourceVersion_Property")), new DisplayNameAttribute("ResourceVersion"), });



							/******* Infragistics.Controls.Primitives.ResourceStringBase ********/
				type = asm.GetType("Infragistics.Controls.Primitives.ResourceStringBase");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ResourceStringBase gets two entries, ResourceName and Value. Value also appears
				// on AnimationEventArgs, GroupByDataContext and SummaryResult, each under its own
				// type-prefixed key.
				builder.AddCustomAttributes(type, "ResourceName", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceStringBase_ResourceName_Property")), new DisplayNameAttribute("ResourceName"), });
				builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceStringBase_Value_Property")), new DisplayNameAttribute("Value"), });



							/******* Infragistics.Collections.WeakDictionary`2 ********/
				type = asm.GetType("Infragistics.Collections.WeakDictionary`2");
				// WeakDictionary`2 is the generic definition with two type parameters, for example
				// the open form of a key and value pair of types.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// For generic types the key keeps the backtick and arity:
				// WeakDictionary`2_Count_Property, not WeakDictionary_Count_Property. Any resource
				// entry meant for this member has to be spelled with the backtick too.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakDictionary`2_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "Keys", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakDictionary`2_Keys_Property")), new DisplayNameAttribute("Keys"), });
				// Third and last entry for WeakDictionary`2. Count, Keys and Values each get a
				// description and a display name equal to their own member name.
				builder.AddCustomAttributes(type, "Values", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakDictionary`2_Values_Property")), new DisplayNameAttribute("Values"), });



							/******* Infragistics.Collections.ItemPropertyChangedEventArgs ********/
				type = asm.GetType("Infragistics.Collections.ItemPropertyChangedEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Same member name as on CurrentItemEventArgs, but the key prefix differs, so the
				// description can differ too.
				builder.AddCustomAttributes(type, "Item", new Attribute[] { new DescriptionAttribute(SR.GetString("ItemPropertyChangedEventArgs_Item_Property")), new DisplayNameAttribute("Item"), });



							/******* Infragistics.Controls.Layouts.Primitives.GridBagConstraintConstants ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.GridBagConstraintConstants");
				// GridBagConstraintConstants gets only the toolbox flag. The GridBagConstraint
				// block later is a different type with nine member entries.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Collections.SparseArray ********/
				type = asm.GetType("Infragistics.Collections.SparseArray");
				// SparseArray gets four member entries, one per call.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("SparseArray_Count_Property")), new DisplayNameAttribute("Count"), });
				// IsSynchronized and SyncRoot are both registered here. WeakList`1 below registers
				// SyncRoot but not IsSynchronized.
				builder.AddCustomAttributes(type, "IsSynchronized", new Attribute[] { new DescriptionAttribute(SR.GetString("SparseArray_IsSynchronized_Property")), new DisplayNameAttribute("IsSynchronized"), });
				builder.AddCustomAttributes(type, "SyncRoot", new Attribute[] { new DescriptionAttribute(SR.GetString("SparseArray_SyncRoot_Property")), new DisplayNameAttribute("SyncRoot"), });
				// NonNullItems is the last of SparseArray's four entries, keyed
				// SparseArray_NonNullItems_Property.
				builder.AddCustomAttributes(type, "NonNullItems", new Attribute[] { new DescriptionAttribute(SR.GetString("SparseArray_NonNullItems_Property")), new DisplayNameAttribute("NonNullItems"), });



							/******* Infragistics.RecyclingManager ********/
				type = asm.GetType("Infragistics.RecyclingManager");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// RecyclingManager gets one member entry, Manager. RecyclingContainer`1 and
				// DependencyObjectRecyclingContainer`1 further down get only toolbox flags.
				builder.AddCustomAttributes(type, "Manager", new Attribute[] { new DescriptionAttribute(SR.GetString("RecyclingManager_Manager_Property")), new DisplayNameAttribute("Manager"), });



							/******* Infragistics.Controls.Primitives.ResourceProviderWithOverrides`1 ********/
				type = asm.GetType("Infragistics.Controls.Primitives.ResourceProviderWithOverrides`1");
				// A generic with one type parameter that gets member entries. Its keys will carry
				// the `1.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// The key is ResourceProviderWithOverrides`1_IsHighContrastSupported_Property.
				// This member differs from IsHighContrast on ResourceProvider, even though the
				// names start the same.
				builder.AddCustomAttributes(type, "IsHighContrastSupported", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceProviderWithOverrides`1_IsHighContrastSupported_Property")), new DisplayNameAttribute("IsHighContrastSupported"), });
				builder.AddCustomAttributes(type, "ResourceOverrides", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceProviderWithOverrides`1_ResourceOverrides_Property")), new DisplayNameAttribute("ResourceOverrides"), });
				// ResourceOverridesHighContrast is the third entry for this type. Each of its
				// three keys includes the backtick and arity.
				builder.AddCustomAttributes(type, "ResourceOverridesHighContrast", new Attribute[] { new DescriptionAttribute(SR.GetString("ResourceProviderWithOverrides`1_ResourceOverridesHighContrast_Property")), new DisplayNameAttribute("ResourceOverridesHighContrast"), });



							/******* Infragistics.Collections.WeakList`1 ********/
				type = asm.GetType("Infragistics.Collections.WeakList`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// WeakList`1 uses its own keys, such as WeakList`1_Count_Property. It does not
				// share the CollectionBase`1 keys that several collection types below borrow.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakList`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "SyncRoot", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakList`1_SyncRoot_Property")), new DisplayNameAttribute("SyncRoot"), });



							/******* Infragistics.NullableEnumTypeConverter`1 ********/
				type = asm.GetType("Infragistics.NullableEnumTypeConverter`1");
				// NullableEnumTypeConverter`1 gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Collections.TypedEnumerable`1 ********/
				type = asm.GetType("Infragistics.Collections.TypedEnumerable`1");
				// TypedEnumerable`1 is another toolbox-only generic definition.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Animation ********/
				type = asm.GetType("Infragistics.Animation");
				// Animation gets four member entries: Duration, IsPlaying, Time and
				// EasingFunction.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "Duration", new Attribute[] { new DescriptionAttribute(SR.GetString("Animation_Duration_Property")), new DisplayNameAttribute("Duration"), });
				builder.AddCustomAttributes(type, "IsPlaying", new Attribute[] { new DescriptionAttribute(SR.GetString("Animation_IsPlaying_Property")), new DisplayNameAttribute("IsPlaying"), });
				builder.AddCustomAttributes(type, "Time", new Attribute[] { new DescriptionAttribute(SR.GetString("Animation_Time_Property")), new DisplayNameAttribute("Time"), });
				// EasingFunction closes the Animation run, keyed
				// Animation_EasingFunction_Property.
				builder.AddCustomAttributes(type, "EasingFunction", new Attribute[] { new DescriptionAttribute(SR.GetString("Animation_EasingFunction_Property")), new DisplayNameAttribute("EasingFunction"), });



							/******* Infragistics.AnimationEventArgs ********/
				type = asm.GetType("Infragistics.AnimationEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// AnimationEventArgs gets Value and Difference. The Animation block's members are
				// not repeated here, because each type is registered separately.
				builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("AnimationEventArgs_Value_Property")), new DisplayNameAttribute("Value"), });
				builder.AddCustomAttributes(type, "Difference", new Attribute[] { new DescriptionAttribute(SR.GetString("AnimationEventArgs_Difference_Property")), new DisplayNameAttribute("Difference"), });



							/******* Infragistics.DataField ********/
				type = asm.GetType("Infragistics.DataField");
				// DataField gets twelve member entries, the longest run up to this point in the
				// getter.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Each of the twelve entries is an independent call. Deleting one drops only that
				// member's description and display name and leaves the other eleven unchanged.
				builder.AddCustomAttributes(type, "Name", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_Name_Property")), new DisplayNameAttribute("Name"), });
				builder.AddCustomAttributes(type, "FieldType", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_FieldType_Property")), new DisplayNameAttribute("FieldType"), });
				builder.AddCustomAttributes(type, "AutoGenerate", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_AutoGenerate_Property")), new DisplayNameAttribute("AutoGenerate"), });
				builder.AddCustomAttributes(type, "DisplayName", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_DisplayName_Property")), new DisplayNameAttribute("DisplayName"), });
				builder.AddCustomAttributes(type, "GroupName", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_GroupName_Property")), new DisplayNameAttribute("GroupName"), });
				builder.AddCustomAttributes(type, "Order", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_Order_Property")), new DisplayNameAttribute("Order"), });
				builder.AddCustomAttributes(type, "FormatString", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_FormatString_Property")), new DisplayNameAttribute("FormatString"), });
				// A longer member name follows the same rule: key
				// DataField_ApplyFormatStringInEditMode_Property, display name
				// ApplyFormatStringInEditMode with no spaces added.
				builder.AddCustomAttributes(type, "ApplyFormatStringInEditMode", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_ApplyFormatStringInEditMode_Property")), new DisplayNameAttribute("ApplyFormatStringInEditMode"), });
				builder.AddCustomAttributes(type, "NullDisplayText", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_NullDisplayText_Property")), new DisplayNameAttribute("NullDisplayText"), });
				builder.AddCustomAttributes(type, "ConvertEmptyStringToNull", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_ConvertEmptyStringToNull_Property")), new DisplayNameAttribute("ConvertEmptyStringToNull"), });
				builder.AddCustomAttributes(type, "AllowEdit", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_AllowEdit_Property")), new DisplayNameAttribute("AllowEdit"), });
				// Last DataField entry. AllowEditingForAddNew and AllowEdit are separate members
				// with separate keys.
				builder.AddCustomAttributes(type, "AllowEditingForAddNew", new Attribute[] { new DescriptionAttribute(SR.GetString("DataField_AllowEditingForAddNew_Property")), new DisplayNameAttribute("AllowEditingForAddNew"), });



							/******* Infragistics.CachedTypedInfo ********/
				type = asm.GetType("Infragistics.CachedTypedInfo");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// CachedTypedInfo_CachedType_Property is this type's key. DataManagerBase
				// registers a member named CachedType under its own key, and also a member named
				// CachedTypedInfo, which matches this type's simple name.
				builder.AddCustomAttributes(type, "CachedType", new Attribute[] { new DescriptionAttribute(SR.GetString("CachedTypedInfo_CachedType_Property")), new DisplayNameAttribute("CachedType"), });



							/******* Infragistics.HandleableEventArgs ********/
				type = asm.GetType("Infragistics.HandleableEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Handled is also registered on CommandSource and GestureEventArgs. Each uses its
				// own type-prefixed key, so the three texts are independent.
				builder.AddCustomAttributes(type, "Handled", new Attribute[] { new DescriptionAttribute(SR.GetString("HandleableEventArgs_Handled_Property")), new DisplayNameAttribute("Handled"), });



							/******* Infragistics.HandleableObjectGenerationEventArgs ********/
				type = asm.GetType("Infragistics.HandleableObjectGenerationEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// HandleableObjectGenerationEventArgs gets three entries: NewObject, ObjectType
				// and CollectionType.
				builder.AddCustomAttributes(type, "NewObject", new Attribute[] { new DescriptionAttribute(SR.GetString("HandleableObjectGenerationEventArgs_NewObject_Property")), new DisplayNameAttribute("NewObject"), });
				builder.AddCustomAttributes(type, "ObjectType", new Attribute[] { new DescriptionAttribute(SR.GetString("HandleableObjectGenerationEventArgs_ObjectType_Property")), new DisplayNameAttribute("ObjectType"), });
				builder.AddCustomAttributes(type, "CollectionType", new Attribute[] { new DescriptionAttribute(SR.GetString("HandleableObjectGenerationEventArgs_CollectionType_Property")), new DisplayNameAttribute("CollectionType"), });



							/******* Infragistics.DataAcquisitionEventArgs ********/
				type = asm.GetType("Infragistics.DataAcquisitionEventArgs");
				// DataAcquisitionEventArgs gets seven member entries.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// DataSource, EnablePaging, PageSize, CurrentPage and Filters reappear later on
				// DataManagerBase under DataManagerBase_ keys. Editing a text here does not change
				// the text shown there.
				builder.AddCustomAttributes(type, "DataSource", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_DataSource_Property")), new DisplayNameAttribute("DataSource"), });
				builder.AddCustomAttributes(type, "EnablePaging", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_EnablePaging_Property")), new DisplayNameAttribute("EnablePaging"), });
				builder.AddCustomAttributes(type, "PageSize", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_PageSize_Property")), new DisplayNameAttribute("PageSize"), });
				builder.AddCustomAttributes(type, "CurrentPage", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_CurrentPage_Property")), new DisplayNameAttribute("CurrentPage"), });
				builder.AddCustomAttributes(type, "CurrentSort", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_CurrentSort_Property")), new DisplayNameAttribute("CurrentSort"), });
				// GroupByContext as a member name here is separate from the GroupByContext type
				// looked up below. This call attaches attributes to a member of
				// DataAcquisitionEventArgs, not to that type.
				builder.AddCustomAttributes(type, "GroupByContext", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_GroupByContext_Property")), new DisplayNameAttribute("GroupByContext"), });
				builder.AddCustomAttributes(type, "Filters", new Attribute[] { new DescriptionAttribute(SR.GetString("DataAcquisitionEventArgs_Filters_Property")), new DisplayNameAttribute("Filters"), });



							/******* Infragistics.InvalidEnumeratorException ********/
				type = asm.GetType("Infragistics.InvalidEnumeratorException");
				// The next several blocks, InvalidEnumeratorException through DataManagerProvider,
				// get only the toolbox flag, with no member entries between them.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.DataSourceDoesNotSupportIListException ********/
				type = asm.GetType("Infragistics.DataSourceDoesNotSupportIListException");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.DataObjectTypeMismatchException ********/
				type = asm.GetType("Infragistics.DataObjectTypeMismatchException");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.RequireEmptyConstructorException ********/
				type = asm.GetType("Infragistics.RequireEmptyConstructorException");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.DataManagerProvider ********/
				type = asm.GetType("Infragistics.DataManagerProvider");
				// DataManagerProvider is the last of that toolbox-only run. FilterContext, next,
				// starts getting member entries again.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.FilterContext ********/
				type = asm.GetType("Infragistics.FilterContext");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// FilterContext gets CaseSensitive and FieldDataType. CaseSensitive is also
				// registered on InformationContext and ComparisonCondition under their own keys.
				builder.AddCustomAttributes(type, "CaseSensitive", new Attribute[] { new DescriptionAttribute(SR.GetString("FilterContext_CaseSensitive_Property")), new DisplayNameAttribute("CaseSensitive"), });
				builder.AddCustomAttributes(type, "FieldDataType", new Attribute[] { new DescriptionAttribute(SR.GetString("FilterContext_FieldDataType_Property")), new DisplayNameAttribute("FieldDataType"), });



							/******* Infragistics.FilterContext`1 ********/
				type = asm.GetType("Infragistics.FilterContext`1");
				// FilterContext`1 is a separate generic type from FilterContext and gets only the
				// toolbox flag. The members just registered on the non-generic type are not copied
				// to it by this code.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.GroupByContext ********/
				type = asm.GetType("Infragistics.GroupByContext");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// GroupByContext gets one entry, PropertyName. InformationContext and
				// MergedDataContext register PropertyName under their own keys.
				builder.AddCustomAttributes(type, "PropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByContext_PropertyName_Property")), new DisplayNameAttribute("PropertyName"), });



							/******* Infragistics.GroupByContext`1 ********/
				type = asm.GetType("Infragistics.GroupByContext`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// This member entry goes on the generic GroupByContext`1, so the key carries the
				// arity: GroupByContext`1_Comparer_Property.
				builder.AddCustomAttributes(type, "Comparer", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByContext`1_Comparer_Property")), new DisplayNameAttribute("Comparer"), });



							/******* Infragistics.GroupByDataContext ********/
				type = asm.GetType("Infragistics.GroupByDataContext");
				// GroupByDataContext gets eight member entries, including four summary-related
				// ones at the end.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_Value_Property")), new DisplayNameAttribute("Value"), });
				builder.AddCustomAttributes(type, "Records", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_Records_Property")), new DisplayNameAttribute("Records"), });
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "DisplayValue", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_DisplayValue_Property")), new DisplayNameAttribute("DisplayValue"), });
				// SummaryLookupResults and SummaryResults precede the two GroupBy-prefixed
				// variants. Each of the four is a distinct member with its own key.
				builder.AddCustomAttributes(type, "SummaryLookupResults", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_SummaryLookupResults_Property")), new DisplayNameAttribute("SummaryLookupResults"), });
				builder.AddCustomAttributes(type, "SummaryResults", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_SummaryResults_Property")), new DisplayNameAttribute("SummaryResults"), });
				builder.AddCustomAttributes(type, "GroupBySummaryLookupResults", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_GroupBySummaryLookupResults_Property")), new DisplayNameAttribute("GroupBySummaryLookupResults"), });
				builder.AddCustomAttributes(type, "GroupBySummaryResults", new Attribute[] { new DescriptionAttribute(SR.GetString("GroupByDataContext_GroupBySummaryResults_Property")), new DisplayNameAttribute("GroupBySummaryResults"), });



							/******* Infragistics.InformationContext ********/
				type = asm.GetType("Infragistics.InformationContext");
				// InformationContext gets seven member entries, from PropertyName through Lambda.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "PropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_PropertyName_Property")), new DisplayNameAttribute("PropertyName"), });
				builder.AddCustomAttributes(type, "DataType", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_DataType_Property")), new DisplayNameAttribute("DataType"), });
				builder.AddCustomAttributes(type, "PropertyType", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_PropertyType_Property")), new DisplayNameAttribute("PropertyType"), });
				builder.AddCustomAttributes(type, "CaseSensitive", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_CaseSensitive_Property")), new DisplayNameAttribute("CaseSensitive"), });
				builder.AddCustomAttributes(type, "SortAscending", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_SortAscending_Property")), new DisplayNameAttribute("SortAscending"), });
				builder.AddCustomAttributes(type, "Comparer", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_Comparer_Property")), new DisplayNameAttribute("Comparer"), });
				// Lambda is the seventh InformationContext entry, keyed
				// InformationContext_Lambda_Property.
				builder.AddCustomAttributes(type, "Lambda", new Attribute[] { new DescriptionAttribute(SR.GetString("InformationContext_Lambda_Property")), new DisplayNameAttribute("Lambda"), });



							/******* Infragistics.InformationContext`2 ********/
				type = asm.GetType("Infragistics.InformationContext`2");
				// InformationContext`2 is a two-parameter generic definition and gets only the
				// toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.MergedDataContext ********/
				type = asm.GetType("Infragistics.MergedDataContext");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// MergedDataContext gets four entries. SortAscending also appears on
				// InformationContext and SortContext under their own keys.
				builder.AddCustomAttributes(type, "PropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedDataContext_PropertyName_Property")), new DisplayNameAttribute("PropertyName"), });
				builder.AddCustomAttributes(type, "SortContext", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedDataContext_SortContext_Property")), new DisplayNameAttribute("SortContext"), });
				builder.AddCustomAttributes(type, "SortAscending", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedDataContext_SortAscending_Property")), new DisplayNameAttribute("SortAscending"), });
				builder.AddCustomAttributes(type, "MergedObject", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedDataContext_MergedObject_Property")), new DisplayNameAttribute("MergedObject"), });



							/******* Infragistics.MergedDataContext`2 ********/
				type = asm.GetType("Infragistics.MergedDataContext`2");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// The only member entry on the generic MergedDataContext`2 is Comparer, keyed with
				// the `2 suffix.
				builder.AddCustomAttributes(type, "Comparer", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedDataContext`2_Comparer_Property")), new DisplayNameAttribute("Comparer"), });



							/******* Infragistics.MergedRowInfo ********/
				type = asm.GetType("Infragistics.MergedRowInfo");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// MergedRowInfo gets four entries: MergedGroups, Data, IsLastRowInGroup and
				// IsFirstRowInGroup.
				builder.AddCustomAttributes(type, "MergedGroups", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedRowInfo_MergedGroups_Property")), new DisplayNameAttribute("MergedGroups"), });
				builder.AddCustomAttributes(type, "Data", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedRowInfo_Data_Property")), new DisplayNameAttribute("Data"), });
				builder.AddCustomAttributes(type, "IsLastRowInGroup", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedRowInfo_IsLastRowInGroup_Property")), new DisplayNameAttribute("IsLastRowInGroup"), });
				builder.AddCustomAttributes(type, "IsFirstRowInGroup", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedRowInfo_IsFirstRowInGroup_Property")), new DisplayNameAttribute("IsFirstRowInGroup"), });



							/******* Infragistics.MergedColumnInfo ********/
				type = asm.GetType("Infragistics.MergedColumnInfo");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// MergedColumnInfo gets eight member entries, from Key through TypedInfo.
				builder.AddCustomAttributes(type, "Key", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_Key_Property")), new DisplayNameAttribute("Key"), });
				builder.AddCustomAttributes(type, "Children", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_Children_Property")), new DisplayNameAttribute("Children"), });
				builder.AddCustomAttributes(type, "ParentMergedColumnInfo", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_ParentMergedColumnInfo_Property")), new DisplayNameAttribute("ParentMergedColumnInfo"), });
				builder.AddCustomAttributes(type, "DataType", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_DataType_Property")), new DisplayNameAttribute("DataType"), });
				builder.AddCustomAttributes(type, "Summaries", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_Summaries_Property")), new DisplayNameAttribute("Summaries"), });
				builder.AddCustomAttributes(type, "SummaryResultCollection", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_SummaryResultCollection_Property")), new DisplayNameAttribute("SummaryResultCollection"), });
				builder.AddCustomAttributes(type, "MergingObject", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_MergingObject_Property")), new DisplayNameAttribute("MergingObject"), });
				// TypedInfo is the eighth and last MergedColumnInfo entry.
				builder.AddCustomAttributes(type, "TypedInfo", new Attribute[] { new DescriptionAttribute(SR.GetString("MergedColumnInfo_TypedInfo_Property")), new DisplayNameAttribute("TypedInfo"), });



							/******* Infragistics.MergeDelegate`6 ********/
				type = asm.GetType("Infragistics.MergeDelegate`6");
				// MergeDelegate`6 is a generic definition with six type parameters. The `6 has to
				// match that count, or GetType finds nothing under this name.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.SortContext ********/
				type = asm.GetType("Infragistics.SortContext");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SortContext gets five entries. CaseSensitiveSort here is a different member name
				// from CaseSensitive on the filter and information types.
				builder.AddCustomAttributes(type, "SortPropertyName", new Attribute[] { new DescriptionAttribute(SR.GetString("SortContext_SortPropertyName_Property")), new DisplayNameAttribute("SortPropertyName"), });
				builder.AddCustomAttributes(type, "SortAscending", new Attribute[] { new DescriptionAttribute(SR.GetString("SortContext_SortAscending_Property")), new DisplayNameAttribute("SortAscending"), });
				builder.AddCustomAttributes(type, "PropertyType", new Attribute[] { new DescriptionAttribute(SR.GetString("SortContext_PropertyType_Property")), new DisplayNameAttribute("PropertyType"), });
				builder.AddCustomAttributes(type, "DataType", new Attribute[] { new DescriptionAttribute(SR.GetString("SortContext_DataType_Property")), new DisplayNameAttribute("DataType"), });
				builder.AddCustomAttributes(type, "CaseSensitiveSort", new Attribute[] { new DescriptionAttribute(SR.GetString("SortContext_CaseSensitiveSort_Property")), new DisplayNameAttribute("CaseSensitiveSort"), });



							/******* Infragistics.SortContext`2 ********/
				type = asm.GetType("Infragistics.SortContext`2");
				// SortContext`2 gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.SummaryContext ********/
				type = asm.GetType("Infragistics.SummaryContext");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SummaryContext gets FieldName and LinqSummary. The generic SummaryContext`2 that
				// follows gets none.
				builder.AddCustomAttributes(type, "FieldName", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryContext_FieldName_Property")), new DisplayNameAttribute("FieldName"), });
				builder.AddCustomAttributes(type, "LinqSummary", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryContext_LinqSummary_Property")), new DisplayNameAttribute("LinqSummary"), });



							/******* Infragistics.SummaryContext`2 ********/
				type = asm.GetType("Infragistics.SummaryContext`2");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.ComparisonCondition ********/
				type = asm.GetType("Infragistics.ComparisonCondition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ComparisonCondition gets three entries. FilterValue is also registered on
				// CustomComparisonCondition under its own key.
				builder.AddCustomAttributes(type, "Operator", new Attribute[] { new DescriptionAttribute(SR.GetString("ComparisonCondition_Operator_Property")), new DisplayNameAttribute("Operator"), });
				builder.AddCustomAttributes(type, "FilterValue", new Attribute[] { new DescriptionAttribute(SR.GetString("ComparisonCondition_FilterValue_Property")), new DisplayNameAttribute("FilterValue"), });
				builder.AddCustomAttributes(type, "CaseSensitive", new Attribute[] { new DescriptionAttribute(SR.GetString("ComparisonCondition_CaseSensitive_Property")), new DisplayNameAttribute("CaseSensitive"), });



							/******* Infragistics.ComparisonConditionBase ********/
				type = asm.GetType("Infragistics.ComparisonConditionBase");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ComparisonConditionBase gets one entry, Parent. ConditionCollection registers a
				// Parent member later with its own key.
				builder.AddCustomAttributes(type, "Parent", new Attribute[] { new DescriptionAttribute(SR.GetString("ComparisonConditionBase_Parent_Property")), new DisplayNameAttribute("Parent"), });



							/******* Infragistics.CustomComparisonCondition ********/
				type = asm.GetType("Infragistics.CustomComparisonCondition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// CustomComparisonCondition gets Expression and FilterValue.
				builder.AddCustomAttributes(type, "Expression", new Attribute[] { new DescriptionAttribute(SR.GetString("CustomComparisonCondition_Expression_Property")), new DisplayNameAttribute("Expression"), });
				builder.AddCustomAttributes(type, "FilterValue", new Attribute[] { new DescriptionAttribute(SR.GetString("CustomComparisonCondition_FilterValue_Property")), new DisplayNameAttribute("FilterValue"), });



							/******* Infragistics.SummaryCalculatorBase ********/
				type = asm.GetType("Infragistics.SummaryCalculatorBase");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SummaryExecution is registered here on SummaryCalculatorBase and again on
				// DataManagerBase, each with a type-prefixed key.
				builder.AddCustomAttributes(type, "SummaryExecution", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryCalculatorBase_SummaryExecution_Property")), new DisplayNameAttribute("SummaryExecution"), });



							/******* Infragistics.SynchronousSummaryCalculator ********/
				type = asm.GetType("Infragistics.SynchronousSummaryCalculator");
				// SynchronousSummaryCalculator gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.SummaryResult ********/
				type = asm.GetType("Infragistics.SummaryResult");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SummaryResult gets SummaryDefinition and Value. SummaryDefinition is also the
				// simple name of a type looked up later, but here it is used as a member name.
				builder.AddCustomAttributes(type, "SummaryDefinition", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryResult_SummaryDefinition_Property")), new DisplayNameAttribute("SummaryDefinition"), });
				builder.AddCustomAttributes(type, "Value", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryResult_Value_Property")), new DisplayNameAttribute("Value"), });



							/******* Infragistics.Properties.Resources ********/
				type = asm.GetType("Infragistics.Properties.Resources");
				// Infragistics.Properties.Resources gets eight member entries. The key prefix is
				// the simple name Resources, not the full namespace path.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Keys use only the simple type name. Two types with the same simple name in
				// different namespaces would therefore share keys. Resources and ControlResources
				// differ, so their ResourceManager and Culture entries stay apart.
				builder.AddCustomAttributes(type, "ResourceManager", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_ResourceManager_Property")), new DisplayNameAttribute("ResourceManager"), });
				builder.AddCustomAttributes(type, "Culture", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_Culture_Property")), new DisplayNameAttribute("Culture"), });
				builder.AddCustomAttributes(type, "InvalidSelectedIndex", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_InvalidSelectedIndex_Property")), new DisplayNameAttribute("InvalidSelectedIndex"), });
				builder.AddCustomAttributes(type, "InvalidSelectedItem", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_InvalidSelectedItem_Property")), new DisplayNameAttribute("InvalidSelectedItem"), });
				// Underscores in a member name carry straight into the key. This one becomes
				// Resources_TypeConverters_Convert_CannotConvert_Property, and the display name
				// keeps its underscores too.
				builder.AddCustomAttributes(type, "TypeConverters_Convert_CannotConvert", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_TypeConverters_Convert_CannotConvert_Property")), new DisplayNameAttribute("TypeConverters_Convert_CannotConvert"), });
				builder.AddCustomAttributes(type, "TypeConverters_ConvertFrom_CannotConvertFromType", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_TypeConverters_ConvertFrom_CannotConvertFromType_Property")), new DisplayNameAttribute("TypeConverters_ConvertFrom_CannotConvertFromType"), });
				builder.AddCustomAttributes(type, "WrapPanel_OnItemHeightOrWidthPropertyChanged_InvalidValue", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_WrapPanel_OnItemHeightOrWidthPropertyChanged_InvalidValue_Property")), new DisplayNameAttribute("WrapPanel_OnItemHeightOrWidthPropertyChanged_InvalidValue"), });
				// Eighth and last Resources entry.
				builder.AddCustomAttributes(type, "WrapPanel_OnOrientationPropertyChanged_InvalidValue", new Attribute[] { new DescriptionAttribute(SR.GetString("Resources_WrapPanel_OnOrientationPropertyChanged_InvalidValue_Property")), new DisplayNameAttribute("WrapPanel_OnOrientationPropertyChanged_InvalidValue"), });



							/******* Infragistics.Toolkit.LocalizedResources.ControlResources ********/
				type = asm.GetType("Infragistics.Toolkit.LocalizedResources.ControlResources");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ControlResources gets four entries. ResourceManager and Culture are keyed
				// ControlResources_..., separate from the Resources block above.
				builder.AddCustomAttributes(type, "ResourceManager", new Attribute[] { new DescriptionAttribute(SR.GetString("ControlResources_ResourceManager_Property")), new DisplayNameAttribute("ResourceManager"), });
				builder.AddCustomAttributes(type, "Culture", new Attribute[] { new DescriptionAttribute(SR.GetString("ControlResources_Culture_Property")), new DisplayNameAttribute("Culture"), });
				builder.AddCustomAttributes(type, "DateTimePickerCancelText", new Attribute[] { new DescriptionAttribute(SR.GetString("ControlResources_DateTimePickerCancelText_Property")), new DisplayNameAttribute("DateTimePickerCancelText"), });
				builder.AddCustomAttributes(type, "DateTimePickerDoneText", new Attribute[] { new DescriptionAttribute(SR.GetString("ControlResources_DateTimePickerDoneText_Property")), new DisplayNameAttribute("DateTimePickerDoneText"), });



							/******* Infragistics.Toolkit.LengthConverter ********/
				type = asm.GetType("Infragistics.Toolkit.LengthConverter");
				// LengthConverter and the next three names are toolbox-only. TransitionService
				// comes from a different namespace than its neighbours, so each full name must be
				// spelled out.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.DateRangeConverter ********/
				type = asm.GetType("Infragistics.DateRangeConverter");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.Controls.TransitionService ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.TransitionService");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Collections.DateCollection ********/
				type = asm.GetType("Infragistics.Collections.DateCollection");
				// DateCollection gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Collections.ObservableCollectionExtended`1 ********/
				type = asm.GetType("Infragistics.Collections.ObservableCollectionExtended`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ObservableCollectionExtended`1 gets one member entry, IsUpdating, keyed with the
				// `1.
				builder.AddCustomAttributes(type, "IsUpdating", new Attribute[] { new DescriptionAttribute(SR.GetString("ObservableCollectionExtended`1_IsUpdating_Property")), new DisplayNameAttribute("IsUpdating"), });



							/******* Infragistics.Collections.BindableItemCollection`1 ********/
				type = asm.GetType("Infragistics.Collections.BindableItemCollection`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Unlike most blocks, these keys are CollectionBase`1_Count_Property and
				// CollectionBase`1_IsReadOnly_Property, not keys built from
				// BindableItemCollection`1. This type therefore shows the same Count and
				// IsReadOnly texts as CollectionBase`1, and one resource entry drives both.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.Collections.CollectionBase`1 ********/
				type = asm.GetType("Infragistics.Collections.CollectionBase`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// CollectionBase`1 uses the same two keys as the block above. Which text each type
				// gets depends only on the key, not on the order of the blocks.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.Collections.KeyedItemsCollection`1 ********/
				type = asm.GetType("Infragistics.Collections.KeyedItemsCollection`1");
				// KeyedItemsCollection`1 gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.CommandBase ********/
				type = asm.GetType("Infragistics.CommandBase");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// CommandBase gets CommandSource and CurrentTarget. CommandSource is also the
				// simple name of a type looked up later, but here it is a member of CommandBase.
				builder.AddCustomAttributes(type, "CommandSource", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandBase_CommandSource_Property")), new DisplayNameAttribute("CommandSource"), });
				builder.AddCustomAttributes(type, "CurrentTarget", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandBase_CurrentTarget_Property")), new DisplayNameAttribute("CurrentTarget"), });



							/******* Infragistics.FormattingRuleCollection`1 ********/
				type = asm.GetType("Infragistics.FormattingRuleCollection`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// FormattingRuleCollection`1 also borrows the CollectionBase`1 keys for Count and
				// IsReadOnly.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.DataManagerBase ********/
				type = asm.GetType("Infragistics.DataManagerBase");
				// DataManagerBase gets twenty-six member entries, the longest run in the getter.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Sort, ConditionalFormattingRules, Filters and Summaries open the run. Each is a
				// separate call keyed DataManagerBase_<member>_Property.
				builder.AddCustomAttributes(type, "Sort", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_Sort_Property")), new DisplayNameAttribute("Sort"), });
				builder.AddCustomAttributes(type, "ConditionalFormattingRules", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_ConditionalFormattingRules_Property")), new DisplayNameAttribute("ConditionalFormattingRules"), });
				builder.AddCustomAttributes(type, "Filters", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_Filters_Property")), new DisplayNameAttribute("Filters"), });
				builder.AddCustomAttributes(type, "Summaries", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_Summaries_Property")), new DisplayNameAttribute("Summaries"), });
				builder.AddCustomAttributes(type, "SummaryResultCollection", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_SummaryResultCollection_Property")), new DisplayNameAttribute("SummaryResultCollection"), });
				builder.AddCustomAttributes(type, "SummaryExecution", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_SummaryExecution_Property")), new DisplayNameAttribute("SummaryExecution"), });
				builder.AddCustomAttributes(type, "GroupByObject", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_GroupByObject_Property")), new DisplayNameAttribute("GroupByObject"), });
				builder.AddCustomAttributes(type, "GroupBySortContext", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_GroupBySortContext_Property")), new DisplayNameAttribute("GroupBySortContext"), });
				builder.AddCustomAttributes(type, "GroupBySortAscending", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_GroupBySortAscending_Property")), new DisplayNameAttribute("GroupBySortAscending"), });
				// CurrentPage, PageSize and EnablePaging repeat names already registered on
				// DataAcquisitionEventArgs. Different key prefixes keep the descriptions separate.
				builder.AddCustomAttributes(type, "CurrentPage", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_CurrentPage_Property")), new DisplayNameAttribute("CurrentPage"), });
				builder.AddCustomAttributes(type, "PageSize", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_PageSize_Property")), new DisplayNameAttribute("PageSize"), });
				builder.AddCustomAttributes(type, "EnablePaging", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_EnablePaging_Property")), new DisplayNameAttribute("EnablePaging"), });
				builder.AddCustomAttributes(type, "DataSource", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_DataSource_Property")), new DisplayNameAttribute("DataSource"), });
				builder.AddCustomAttributes(type, "OriginalDataSource", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_OriginalDataSource_Property")), new DisplayNameAttribute("OriginalDataSource"), });
				// PageCount, TotalRecordCount and RecordCount are registered as three separate
				// members, so each one can carry its own description.
				builder.AddCustomAttributes(type, "PageCount", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_PageCount_Property")), new DisplayNameAttribute("PageCount"), });
				builder.AddCustomAttributes(type, "CachedCollectionType", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_CachedCollectionType_Property")), new DisplayNameAttribute("CachedCollectionType"), });
				builder.AddCustomAttributes(type, "CachedType", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_CachedType_Property")), new DisplayNameAttribute("CachedType"), });
				// The member named CachedTypedInfo shares its name with the CachedTypedInfo type.
				// The key DataManagerBase_CachedTypedInfo_Property is unrelated to that type's own
				// CachedType entry.
				builder.AddCustomAttributes(type, "CachedTypedInfo", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_CachedTypedInfo_Property")), new DisplayNameAttribute("CachedTypedInfo"), });
				builder.AddCustomAttributes(type, "TotalRecordCount", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_TotalRecordCount_Property")), new DisplayNameAttribute("TotalRecordCount"), });
				builder.AddCustomAttributes(type, "RecordCount", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_RecordCount_Property")), new DisplayNameAttribute("RecordCount"), });
				builder.AddCustomAttributes(type, "SupportsDataManipulations", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_SupportsDataManipulations_Property")), new DisplayNameAttribute("SupportsDataManipulations"), });
				builder.AddCustomAttributes(type, "SuspendInvalidateDataSource", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_SuspendInvalidateDataSource_Property")), new DisplayNameAttribute("SuspendInvalidateDataSource"), });
				builder.AddCustomAttributes(type, "AllowCollectionViewOverrides", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_AllowCollectionViewOverrides_Property")), new DisplayNameAttribute("AllowCollectionViewOverrides"), });
				builder.AddCustomAttributes(type, "MergeDataContexts", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_MergeDataContexts_Property")), new DisplayNameAttribute("MergeDataContexts"), });
				builder.AddCustomAttributes(type, "SupportsEditing", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_SupportsEditing_Property")), new DisplayNameAttribute("SupportsEditing"), });
				// SortedFilteredDataSource is the twenty-sixth and last entry for DataManagerBase.
				builder.AddCustomAttributes(type, "SortedFilteredDataSource", new Attribute[] { new DescriptionAttribute(SR.GetString("DataManagerBase_SortedFilteredDataSource_Property")), new DisplayNameAttribute("SortedFilteredDataSource"), });



							/******* Infragistics.TypelessDataManager ********/
				type = asm.GetType("Infragistics.TypelessDataManager");
				// TypelessDataManager and DataManager`1 get only toolbox flags. The member entries
				// above were registered on DataManagerBase only.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.DataManager`1 ********/
				type = asm.GetType("Infragistics.DataManager`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.ConditionCollection ********/
				type = asm.GetType("Infragistics.ConditionCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ConditionCollection mixes key styles. Parent and LogicalOperator use
				// ConditionCollection_ keys, while Count and IsReadOnly below use the shared
				// CollectionBase`1 keys.
				builder.AddCustomAttributes(type, "Parent", new Attribute[] { new DescriptionAttribute(SR.GetString("ConditionCollection_Parent_Property")), new DisplayNameAttribute("Parent"), });
				builder.AddCustomAttributes(type, "LogicalOperator", new Attribute[] { new DescriptionAttribute(SR.GetString("ConditionCollection_LogicalOperator_Property")), new DisplayNameAttribute("LogicalOperator"), });
				// The shared key means this Count shows the same description as CollectionBase`1's
				// Count.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.RecordFilterCollection ********/
				type = asm.GetType("Infragistics.RecordFilterCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// RecordFilterCollection has its own key for LogicalOperator and the shared
				// CollectionBase`1 keys for the two collection members.
				builder.AddCustomAttributes(type, "LogicalOperator", new Attribute[] { new DescriptionAttribute(SR.GetString("RecordFilterCollection_LogicalOperator_Property")), new DisplayNameAttribute("LogicalOperator"), });
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.SummaryResultCollection ********/
				type = asm.GetType("Infragistics.SummaryResultCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SummaryResultCollection registers only the two shared-key members.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.WeakReferenceHelper`1 ********/
				type = asm.GetType("Infragistics.WeakReferenceHelper`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// WeakReferenceHelper`1 keys its Count with its own name, unlike the collection
				// types that borrow CollectionBase`1 keys.
				builder.AddCustomAttributes(type, "Values", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakReferenceHelper`1_Values_Property")), new DisplayNameAttribute("Values"), });
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("WeakReferenceHelper`1_Count_Property")), new DisplayNameAttribute("Count"), });



							/******* Infragistics.DependencyObjectNotifier ********/
				type = asm.GetType("Infragistics.DependencyObjectNotifier");
				// DependencyObjectNotifier gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Controls.Primitives.EmbeddedTextBox ********/
				type = asm.GetType("Infragistics.Controls.Primitives.EmbeddedTextBox");
				// This is the same type used with typeof to find asm. It is looked up again by
				// name here because the type local has been reused many times since.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// The single member entry for EmbeddedTextBox is IsUndoEnabled.
				builder.AddCustomAttributes(type, "IsUndoEnabled", new Attribute[] { new DescriptionAttribute(SR.GetString("EmbeddedTextBox_IsUndoEnabled_Property")), new DisplayNameAttribute("IsUndoEnabled"), });



							/******* Infragistics.Controls.Primitives.FixedValueConverter ********/
				type = asm.GetType("Infragistics.Controls.Primitives.FixedValueConverter");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// FixedValueConverter gets SourceValue and DestinationValue. ValueConverterBase,
				// next, gets only the toolbox flag.
				builder.AddCustomAttributes(type, "SourceValue", new Attribute[] { new DescriptionAttribute(SR.GetString("FixedValueConverter_SourceValue_Property")), new DisplayNameAttribute("SourceValue"), });
				builder.AddCustomAttributes(type, "DestinationValue", new Attribute[] { new DescriptionAttribute(SR.GetString("FixedValueConverter_DestinationValue_Property")), new DisplayNameAttribute("DestinationValue"), });



							/******* Infragistics.ValueConverterBase ********/
				type = asm.GetType("Infragistics.ValueConverterBase");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.AutomationPeers.FrameworkElementAutomationPeerBase ********/
				type = asm.GetType("Infragistics.AutomationPeers.FrameworkElementAutomationPeerBase");
				// FrameworkElementAutomationPeerBase gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Controls.Layouts.Primitives.GridBagConstraint ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.GridBagConstraint");
				// GridBagConstraint gets nine member entries covering alignment, row and column
				// placement, spans, weights and margin.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "HorizontalAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_HorizontalAlignment_Property")), new DisplayNameAttribute("HorizontalAlignment"), });
				builder.AddCustomAttributes(type, "Column", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_Column_Property")), new DisplayNameAttribute("Column"), });
				builder.AddCustomAttributes(type, "ColumnSpan", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_ColumnSpan_Property")), new DisplayNameAttribute("ColumnSpan"), });
				builder.AddCustomAttributes(type, "ColumnWeight", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_ColumnWeight_Property")), new DisplayNameAttribute("ColumnWeight"), });
				builder.AddCustomAttributes(type, "Margin", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_Margin_Property")), new DisplayNameAttribute("Margin"), });
				builder.AddCustomAttributes(type, "Row", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_Row_Property")), new DisplayNameAttribute("Row"), });
				builder.AddCustomAttributes(type, "RowSpan", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_RowSpan_Property")), new DisplayNameAttribute("RowSpan"), });
				builder.AddCustomAttributes(type, "RowWeight", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_RowWeight_Property")), new DisplayNameAttribute("RowWeight"), });
				// VerticalAlignment is the ninth and last GridBagConstraint entry.
				builder.AddCustomAttributes(type, "VerticalAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagConstraint_VerticalAlignment_Property")), new DisplayNameAttribute("VerticalAlignment"), });



							/******* Infragistics.Controls.Layouts.Primitives.GridBagLayoutItemDimensions ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.GridBagLayoutItemDimensions");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// GridBagLayoutItemDimensions gets five entries. Column, ColumnSpan, Row and
				// RowSpan repeat GridBagConstraint's member names under separate keys.
				builder.AddCustomAttributes(type, "Bounds", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensions_Bounds_Property")), new DisplayNameAttribute("Bounds"), });
				builder.AddCustomAttributes(type, "Column", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensions_Column_Property")), new DisplayNameAttribute("Column"), });
				builder.AddCustomAttributes(type, "ColumnSpan", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensions_ColumnSpan_Property")), new DisplayNameAttribute("ColumnSpan"), });
				builder.AddCustomAttributes(type, "Row", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensions_Row_Property")), new DisplayNameAttribute("Row"), });
				builder.AddCustomAttributes(type, "RowSpan", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensions_RowSpan_Property")), new DisplayNameAttribute("RowSpan"), });



							/******* Infragistics.Controls.Layouts.Primitives.GridBagLayoutItemDimensionsCollection ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.GridBagLayoutItemDimensionsCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// GridBagLayoutItemDimensionsCollection gets five entries, ordered ColumnDims, the
				// three size members, then RowDims.
				builder.AddCustomAttributes(type, "ColumnDims", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensionsCollection_ColumnDims_Property")), new DisplayNameAttribute("ColumnDims"), });
				builder.AddCustomAttributes(type, "MaximumSize", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensionsCollection_MaximumSize_Property")), new DisplayNameAttribute("MaximumSize"), });
				builder.AddCustomAttributes(type, "MinimumSize", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensionsCollection_MinimumSize_Property")), new DisplayNameAttribute("MinimumSize"), });
				builder.AddCustomAttributes(type, "PreferredSize", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensionsCollection_PreferredSize_Property")), new DisplayNameAttribute("PreferredSize"), });
				builder.AddCustomAttributes(type, "RowDims", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutItemDimensionsCollection_RowDims_Property")), new DisplayNameAttribute("RowDims"), });



							/******* Infragistics.Controls.Layouts.Primitives.GridBagLayoutManager ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.GridBagLayoutManager");
				// GridBagLayoutManager gets fifteen member entries, the second-longest run after
				// DataManagerBase.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "ColumnWeights", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_ColumnWeights_Property")), new DisplayNameAttribute("ColumnWeights"), });
				builder.AddCustomAttributes(type, "ColumnWidths", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_ColumnWidths_Property")), new DisplayNameAttribute("ColumnWidths"), });
				// ExpandToFitHeight, ExpandToFitWidth, ShrinkToFitHeight and ShrinkToFitWidth are
				// four separate members with four separate keys.
				builder.AddCustomAttributes(type, "ExpandToFitHeight", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_ExpandToFitHeight_Property")), new DisplayNameAttribute("ExpandToFitHeight"), });
				builder.AddCustomAttributes(type, "ExpandToFitWidth", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_ExpandToFitWidth_Property")), new DisplayNameAttribute("ExpandToFitWidth"), });
				builder.AddCustomAttributes(type, "ShrinkToFitHeight", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_ShrinkToFitHeight_Property")), new DisplayNameAttribute("ShrinkToFitHeight"), });
				builder.AddCustomAttributes(type, "ShrinkToFitWidth", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_ShrinkToFitWidth_Property")), new DisplayNameAttribute("ShrinkToFitWidth"), });
				builder.AddCustomAttributes(type, "HorizontalContentAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_HorizontalContentAlignment_Property")), new DisplayNameAttribute("HorizontalContentAlignment"), });
				builder.AddCustomAttributes(type, "VerticalContentAlignment", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_VerticalContentAlignment_Property")), new DisplayNameAttribute("VerticalContentAlignment"), });
				builder.AddCustomAttributes(type, "IncludeMarginInPositionRect", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_IncludeMarginInPositionRect_Property")), new DisplayNameAttribute("IncludeMarginInPositionRect"), });
				builder.AddCustomAttributes(type, "InterItemSpacingHorizontal", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_InterItemSpacingHorizontal_Property")), new DisplayNameAttribute("InterItemSpacingHorizontal"), });
				builder.AddCustomAttributes(type, "InterItemSpacingVertical", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_InterItemSpacingVertical_Property")), new DisplayNameAttribute("InterItemSpacingVertical"), });
				builder.AddCustomAttributes(type, "LayoutMode", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_LayoutMode_Property")), new DisplayNameAttribute("LayoutMode"), });
				builder.AddCustomAttributes(type, "PreferredSizeIncludesMargin", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_PreferredSizeIncludesMargin_Property")), new DisplayNameAttribute("PreferredSizeIncludesMargin"), });
				builder.AddCustomAttributes(type, "RowHeights", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_RowHeights_Property")), new DisplayNameAttribute("RowHeights"), });
				// RowWeights closes the fifteen GridBagLayoutManager entries.
				builder.AddCustomAttributes(type, "RowWeights", new Attribute[] { new DescriptionAttribute(SR.GetString("GridBagLayoutManager_RowWeights_Property")), new DisplayNameAttribute("RowWeights"), });



							/******* Infragistics.Controls.Layouts.Primitives.LayoutManagerBase ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.LayoutManagerBase");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// LayoutManagerBase gets one entry, LayoutItems.
				builder.AddCustomAttributes(type, "LayoutItems", new Attribute[] { new DescriptionAttribute(SR.GetString("LayoutManagerBase_LayoutItems_Property")), new DisplayNameAttribute("LayoutItems"), });



							/******* Infragistics.Controls.Layouts.Primitives.LayoutItemsCollection ********/
				type = asm.GetType("Infragistics.Controls.Layouts.Primitives.LayoutItemsCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// LayoutItemsCollection keys Count with its own name, not with the shared
				// CollectionBase`1 key.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("LayoutItemsCollection_Count_Property")), new DisplayNameAttribute("Count"), });



							/******* Infragistics.RecyclingContainer`1 ********/
				type = asm.GetType("Infragistics.RecyclingContainer`1");
				// RecyclingContainer`1 and DependencyObjectRecyclingContainer`1, next, are
				// toolbox-only generic definitions.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.DependencyObjectRecyclingContainer`1 ********/
				type = asm.GetType("Infragistics.DependencyObjectRecyclingContainer`1");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Controls.Primitives.UniformGrid ********/
				type = asm.GetType("Infragistics.Controls.Primitives.UniformGrid");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// UniformGrid gets four entries: Columns, FirstColumn, FirstRow and Rows.
				builder.AddCustomAttributes(type, "Columns", new Attribute[] { new DescriptionAttribute(SR.GetString("UniformGrid_Columns_Property")), new DisplayNameAttribute("Columns"), });
				builder.AddCustomAttributes(type, "FirstColumn", new Attribute[] { new DescriptionAttribute(SR.GetString("UniformGrid_FirstColumn_Property")), new DisplayNameAttribute("FirstColumn"), });
				builder.AddCustomAttributes(type, "FirstRow", new Attribute[] { new DescriptionAttribute(SR.GetString("UniformGrid_FirstRow_Property")), new DisplayNameAttribute("FirstRow"), });
				builder.AddCustomAttributes(type, "Rows", new Attribute[] { new DescriptionAttribute(SR.GetString("UniformGrid_Rows_Property")), new DisplayNameAttribute("Rows"), });



							/******* Infragistics.Controls.Primitives.ValueConverterGroup ********/
				type = asm.GetType("Infragistics.Controls.Primitives.ValueConverterGroup");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// ValueConverterGroup gets one entry, Converters.
				builder.AddCustomAttributes(type, "Converters", new Attribute[] { new DescriptionAttribute(SR.GetString("ValueConverterGroup_Converters_Property")), new DisplayNameAttribute("Converters"), });



							/******* Infragistics.Controls.Primitives.XamlHelper ********/
				type = asm.GetType("Infragistics.Controls.Primitives.XamlHelper");
				// XamlHelper gets the toolbox flag. The telemetry call that follows also targets
				// it.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
			// Utility.AddTelemetryAttributes receives the shared builder and the XamlHelper type
			// found just above, so whatever it registers goes into the same table. The next lookup
			// reassigns type, so this call has to stay directly after the XamlHelper block to keep
			// acting on that type.
			Utility.AddTelemetryAttributes(builder, type);



							/******* Infragistics.Controls.CommandSource ********/
				type = asm.GetType("Infragistics.Controls.CommandSource");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// CommandSource gets twelve member entries, from EventName through
				// OriginEventArgs.
				builder.AddCustomAttributes(type, "EventName", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_EventName_Property")), new DisplayNameAttribute("EventName"), });
				builder.AddCustomAttributes(type, "SourceElement", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_SourceElement_Property")), new DisplayNameAttribute("SourceElement"), });
				builder.AddCustomAttributes(type, "Target", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_Target_Property")), new DisplayNameAttribute("Target"), });
				builder.AddCustomAttributes(type, "TargetName", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_TargetName_Property")), new DisplayNameAttribute("TargetName"), });
				builder.AddCustomAttributes(type, "Parameter", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_Parameter_Property")), new DisplayNameAttribute("Parameter"), });
				// ParameterBinding and ParameterBindingDataContext are separate members, and
				// ParameterResolved follows as a third. Each has its own CommandSource_ key.
				builder.AddCustomAttributes(type, "ParameterBinding", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_ParameterBinding_Property")), new DisplayNameAttribute("ParameterBinding"), });
				builder.AddCustomAttributes(type, "ParameterBindingDataContext", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_ParameterBindingDataContext_Property")), new DisplayNameAttribute("ParameterBindingDataContext"), });
				builder.AddCustomAttributes(type, "ParameterResolved", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_ParameterResolved_Property")), new DisplayNameAttribute("ParameterResolved"), });
				builder.AddCustomAttributes(type, "Command", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_Command_Property")), new DisplayNameAttribute("Command"), });
				builder.AddCustomAttributes(type, "Handled", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_Handled_Property")), new DisplayNameAttribute("Handled"), });
				builder.AddCustomAttributes(type, "AllowEventHandling", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_AllowEventHandling_Property")), new DisplayNameAttribute("AllowEventHandling"), });
				// OriginEventArgs is the twelfth and last CommandSource entry.
				builder.AddCustomAttributes(type, "OriginEventArgs", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSource_OriginEventArgs_Property")), new DisplayNameAttribute("OriginEventArgs"), });



							/******* Infragistics.CommandSourceCollection ********/
				type = asm.GetType("Infragistics.CommandSourceCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// CommandSourceCollection keys Element with its own name, while Count and
				// IsReadOnly use the shared CollectionBase`1 keys.
				builder.AddCustomAttributes(type, "Element", new Attribute[] { new DescriptionAttribute(SR.GetString("CommandSourceCollection_Element_Property")), new DisplayNameAttribute("Element"), });
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.SummaryDefinition ********/
				type = asm.GetType("Infragistics.SummaryDefinition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SummaryDefinition gets ColumnKey and SummaryOperand.
				builder.AddCustomAttributes(type, "ColumnKey", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryDefinition_ColumnKey_Property")), new DisplayNameAttribute("ColumnKey"), });
				builder.AddCustomAttributes(type, "SummaryOperand", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryDefinition_SummaryOperand_Property")), new DisplayNameAttribute("SummaryOperand"), });



							/******* Infragistics.SummaryDefinitionCollection ********/
				type = asm.GetType("Infragistics.SummaryDefinitionCollection");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// SummaryDefinitionCollection registers only the two shared CollectionBase`1 keys.
				builder.AddCustomAttributes(type, "Count", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_Count_Property")), new DisplayNameAttribute("Count"), });
				builder.AddCustomAttributes(type, "IsReadOnly", new Attribute[] { new DescriptionAttribute(SR.GetString("CollectionBase`1_IsReadOnly_Property")), new DisplayNameAttribute("IsReadOnly"), });



							/******* Infragistics.SummaryOperandBase ********/
				type = asm.GetType("Infragistics.SummaryOperandBase");
				// SummaryOperandBase gets eight member entries.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "SelectionDisplayLabel", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_SelectionDisplayLabel_Property")), new DisplayNameAttribute("SelectionDisplayLabel"), });
				// Each label member is paired with a Resolved variant: SelectionDisplayLabel with
				// SelectionDisplayLabelResolved, and RowDisplayLabel with RowDisplayLabelResolved.
				// All four are registered as distinct members.
				builder.AddCustomAttributes(type, "SelectionDisplayLabelResolved", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_SelectionDisplayLabelResolved_Property")), new DisplayNameAttribute("SelectionDisplayLabelResolved"), });
				builder.AddCustomAttributes(type, "RowDisplayLabel", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_RowDisplayLabel_Property")), new DisplayNameAttribute("RowDisplayLabel"), });
				builder.AddCustomAttributes(type, "RowDisplayLabelResolved", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_RowDisplayLabelResolved_Property")), new DisplayNameAttribute("RowDisplayLabelResolved"), });
				builder.AddCustomAttributes(type, "FormatString", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_FormatString_Property")), new DisplayNameAttribute("FormatString"), });
				builder.AddCustomAttributes(type, "SummaryCalculator", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_SummaryCalculator_Property")), new DisplayNameAttribute("SummaryCalculator"), });
				builder.AddCustomAttributes(type, "LinqSummaryOperator", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_LinqSummaryOperator_Property")), new DisplayNameAttribute("LinqSummaryOperator"), });
				// IsApplied is the eighth and last SummaryOperandBase entry.
				builder.AddCustomAttributes(type, "IsApplied", new Attribute[] { new DescriptionAttribute(SR.GetString("SummaryOperandBase_IsApplied_Property")), new DisplayNameAttribute("IsApplied"), });



							/******* Infragistics.Controls.Primitives.BoolToVisibilityConverter ********/
				type = asm.GetType("Infragistics.Controls.Primitives.BoolToVisibilityConverter");
				// BoolToVisibilityConverter gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Input.GestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.GestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// GestureEventArgs gets OriginalSource and Handled. The gesture subclasses below
				// register their own members, each under its own type name.
				builder.AddCustomAttributes(type, "OriginalSource", new Attribute[] { new DescriptionAttribute(SR.GetString("GestureEventArgs_OriginalSource_Property")), new DisplayNameAttribute("OriginalSource"), });
				builder.AddCustomAttributes(type, "Handled", new Attribute[] { new DescriptionAttribute(SR.GetString("GestureEventArgs_Handled_Property")), new DisplayNameAttribute("Handled"), });



							/******* Infragistics.Input.DragStartedGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.DragStartedGestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// DragStartedGestureEventArgs gets Direction. DragDelta, DragCompleted and Flick
				// also register a member named Direction, each keyed separately.
				builder.AddCustomAttributes(type, "Direction", new Attribute[] { new DescriptionAttribute(SR.GetString("DragStartedGestureEventArgs_Direction_Property")), new DisplayNameAttribute("Direction"), });



							/******* Infragistics.Input.DragDeltaGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.DragDeltaGestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// DragDeltaGestureEventArgs gets three entries: HorizontalChange, VerticalChange
				// and Direction.
				builder.AddCustomAttributes(type, "HorizontalChange", new Attribute[] { new DescriptionAttribute(SR.GetString("DragDeltaGestureEventArgs_HorizontalChange_Property")), new DisplayNameAttribute("HorizontalChange"), });
				builder.AddCustomAttributes(type, "VerticalChange", new Attribute[] { new DescriptionAttribute(SR.GetString("DragDeltaGestureEventArgs_VerticalChange_Property")), new DisplayNameAttribute("VerticalChange"), });
				builder.AddCustomAttributes(type, "Direction", new Attribute[] { new DescriptionAttribute(SR.GetString("DragDeltaGestureEventArgs_Direction_Property")), new DisplayNameAttribute("Direction"), });



							/******* Infragistics.Input.DragCompletedGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.DragCompletedGestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// DragCompletedGestureEventArgs gets five entries, adding HorizontalVelocity and
				// VerticalVelocity to the three the DragDelta block uses.
				builder.AddCustomAttributes(type, "HorizontalChange", new Attribute[] { new DescriptionAttribute(SR.GetString("DragCompletedGestureEventArgs_HorizontalChange_Property")), new DisplayNameAttribute("HorizontalChange"), });
				builder.AddCustomAttributes(type, "VerticalChange", new Attribute[] { new DescriptionAttribute(SR.GetString("DragCompletedGestureEventArgs_VerticalChange_Property")), new DisplayNameAttribute("VerticalChange"), });
				builder.AddCustomAttributes(type, "Direction", new Attribute[] { new DescriptionAttribute(SR.GetString("DragCompletedGestureEventArgs_Direction_Property")), new DisplayNameAttribute("Direction"), });
				builder.AddCustomAttributes(type, "HorizontalVelocity", new Attribute[] { new DescriptionAttribute(SR.GetString("DragCompletedGestureEventArgs_HorizontalVelocity_Property")), new DisplayNameAttribute("HorizontalVelocity"), });
				builder.AddCustomAttributes(type, "VerticalVelocity", new Attribute[] { new DescriptionAttribute(SR.GetString("DragCompletedGestureEventArgs_VerticalVelocity_Property")), new DisplayNameAttribute("VerticalVelocity"), });



							/******* Infragistics.Input.FlickGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.FlickGestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// FlickGestureEventArgs gets four entries, including Angle, which
				// PinchStartedGestureEventArgs also registers under its own key.
				builder.AddCustomAttributes(type, "HorizontalVelocity", new Attribute[] { new DescriptionAttribute(SR.GetString("FlickGestureEventArgs_HorizontalVelocity_Property")), new DisplayNameAttribute("HorizontalVelocity"), });
				builder.AddCustomAttributes(type, "VerticalVelocity", new Attribute[] { new DescriptionAttribute(SR.GetString("FlickGestureEventArgs_VerticalVelocity_Property")), new DisplayNameAttribute("VerticalVelocity"), });
				builder.AddCustomAttributes(type, "Angle", new Attribute[] { new DescriptionAttribute(SR.GetString("FlickGestureEventArgs_Angle_Property")), new DisplayNameAttribute("Angle"), });
				builder.AddCustomAttributes(type, "Direction", new Attribute[] { new DescriptionAttribute(SR.GetString("FlickGestureEventArgs_Direction_Property")), new DisplayNameAttribute("Direction"), });



							/******* Infragistics.Input.MultiTouchGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.MultiTouchGestureEventArgs");
				// MultiTouchGestureEventArgs gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Input.PinchStartedGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.PinchStartedGestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// PinchStartedGestureEventArgs gets Distance and Angle.
				builder.AddCustomAttributes(type, "Distance", new Attribute[] { new DescriptionAttribute(SR.GetString("PinchStartedGestureEventArgs_Distance_Property")), new DisplayNameAttribute("Distance"), });
				builder.AddCustomAttributes(type, "Angle", new Attribute[] { new DescriptionAttribute(SR.GetString("PinchStartedGestureEventArgs_Angle_Property")), new DisplayNameAttribute("Angle"), });



							/******* Infragistics.Input.PinchGestureEventArgs ********/
				type = asm.GetType("Infragistics.Input.PinchGestureEventArgs");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// PinchGestureEventArgs gets DistanceRatio and TotalAngleDelta.
				builder.AddCustomAttributes(type, "DistanceRatio", new Attribute[] { new DescriptionAttribute(SR.GetString("PinchGestureEventArgs_DistanceRatio_Property")), new DisplayNameAttribute("DistanceRatio"), });
				builder.AddCustomAttributes(type, "TotalAngleDelta", new Attribute[] { new DescriptionAttribute(SR.GetString("PinchGestureEventArgs_TotalAngleDelta_Property")), new DisplayNameAttribute("TotalAngleDelta"), });



							/******* Infragistics.Input.GestureListener ********/
				type = asm.GetType("Infragistics.Input.GestureListener");
				// GestureListener gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.TiltEffect ********/
				type = asm.GetType("Infragistics.TiltEffect");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// TiltEffect gets two entries: UseLogarithmicEase and TiltableItems.
				builder.AddCustomAttributes(type, "UseLogarithmicEase", new Attribute[] { new DescriptionAttribute(SR.GetString("TiltEffect_UseLogarithmicEase_Property")), new DisplayNameAttribute("UseLogarithmicEase"), });
				builder.AddCustomAttributes(type, "TiltableItems", new Attribute[] { new DescriptionAttribute(SR.GetString("TiltEffect_TiltableItems_Property")), new DisplayNameAttribute("TiltableItems"), });



							/******* Infragistics.Toolkit.ListPicker.ListPicker ********/
				type = asm.GetType("Infragistics.Toolkit.ListPicker.ListPicker");
				// ListPicker gets thirteen member entries. Its keys use the simple name
				// ListPicker, not the namespace path Infragistics.Toolkit.ListPicker.ListPicker.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "SummaryForSelectedItemsDelegate", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_SummaryForSelectedItemsDelegate_Property")), new DisplayNameAttribute("SummaryForSelectedItemsDelegate"), });
				builder.AddCustomAttributes(type, "ListPickerMode", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_ListPickerMode_Property")), new DisplayNameAttribute("ListPickerMode"), });
				// SelectedIndex and SelectedItem are separate members. Resources above also
				// registers InvalidSelectedIndex and InvalidSelectedItem, which are different
				// names on a different type.
				builder.AddCustomAttributes(type, "SelectedIndex", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_SelectedIndex_Property")), new DisplayNameAttribute("SelectedIndex"), });
				builder.AddCustomAttributes(type, "SelectedItem", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_SelectedItem_Property")), new DisplayNameAttribute("SelectedItem"), });
				builder.AddCustomAttributes(type, "FullModeItemTemplate", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_FullModeItemTemplate_Property")), new DisplayNameAttribute("FullModeItemTemplate"), });
				builder.AddCustomAttributes(type, "Header", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_Header_Property")), new DisplayNameAttribute("Header"), });
				builder.AddCustomAttributes(type, "HeaderTemplate", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_HeaderTemplate_Property")), new DisplayNameAttribute("HeaderTemplate"), });
				builder.AddCustomAttributes(type, "FullModeHeader", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_FullModeHeader_Property")), new DisplayNameAttribute("FullModeHeader"), });
				builder.AddCustomAttributes(type, "ItemCountThreshold", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_ItemCountThreshold_Property")), new DisplayNameAttribute("ItemCountThreshold"), });
				builder.AddCustomAttributes(type, "PickerPageUri", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_PickerPageUri_Property")), new DisplayNameAttribute("PickerPageUri"), });
				builder.AddCustomAttributes(type, "ExpansionMode", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_ExpansionMode_Property")), new DisplayNameAttribute("ExpansionMode"), });
				builder.AddCustomAttributes(type, "SelectionMode", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_SelectionMode_Property")), new DisplayNameAttribute("SelectionMode"), });
				// SelectedItems is the thirteenth and last ListPicker entry, distinct from
				// SelectedItem.
				builder.AddCustomAttributes(type, "SelectedItems", new Attribute[] { new DescriptionAttribute(SR.GetString("ListPicker_SelectedItems_Property")), new DisplayNameAttribute("SelectedItems"), });



							/******* Infragistics.Toolkit.ListPicker.ListPickerItem ********/
				type = asm.GetType("Infragistics.Toolkit.ListPicker.ListPickerItem");
				// ListPickerItem gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.PerformanceProgressBar ********/
				type = asm.GetType("Infragistics.Toolkit.PerformanceProgressBar");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// PerformanceProgressBar gets ActualIsIndeterminate and IsIndeterminate as two
				// separate members.
				builder.AddCustomAttributes(type, "ActualIsIndeterminate", new Attribute[] { new DescriptionAttribute(SR.GetString("PerformanceProgressBar_ActualIsIndeterminate_Property")), new DisplayNameAttribute("ActualIsIndeterminate"), });
				builder.AddCustomAttributes(type, "IsIndeterminate", new Attribute[] { new DescriptionAttribute(SR.GetString("PerformanceProgressBar_IsIndeterminate_Property")), new DisplayNameAttribute("IsIndeterminate"), });



							/******* Infragistics.Toolkit.RelativeAnimatingContentControl ********/
				type = asm.GetType("Infragistics.Toolkit.RelativeAnimatingContentControl");
				// RelativeAnimatingContentControl and NavigationInTransition, next, get only
				// toolbox flags.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.Controls.NavigationInTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.NavigationInTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.Controls.NavigationTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.NavigationTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// NavigationTransition gets Backward and Forward. NavigationInTransition and
				// NavigationOutTransition are looked up separately, and this code gives them no
				// member entries.
				builder.AddCustomAttributes(type, "Backward", new Attribute[] { new DescriptionAttribute(SR.GetString("NavigationTransition_Backward_Property")), new DisplayNameAttribute("Backward"), });
				builder.AddCustomAttributes(type, "Forward", new Attribute[] { new DescriptionAttribute(SR.GetString("NavigationTransition_Forward_Property")), new DisplayNameAttribute("Forward"), });



							/******* Infragistics.Toolkit.Controls.NavigationOutTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.NavigationOutTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.Controls.TransitionElement ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.TransitionElement");
				// TransitionElement gets only the toolbox flag.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.Controls.RotateTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.RotateTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// Rotate, Slide, Swivel and Turnstile transitions each register a member named
				// Mode, keyed by their own simple name. For example, this one is
				// RotateTransition_Mode_Property and the next is SlideTransition_Mode_Property.
				builder.AddCustomAttributes(type, "Mode", new Attribute[] { new DescriptionAttribute(SR.GetString("RotateTransition_Mode_Property")), new DisplayNameAttribute("Mode"), });



							/******* Infragistics.Toolkit.Controls.SlideTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.SlideTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "Mode", new Attribute[] { new DescriptionAttribute(SR.GetString("SlideTransition_Mode_Property")), new DisplayNameAttribute("Mode"), });



							/******* Infragistics.Toolkit.Controls.SwivelTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.SwivelTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "Mode", new Attribute[] { new DescriptionAttribute(SR.GetString("SwivelTransition_Mode_Property")), new DisplayNameAttribute("Mode"), });



							/******* Infragistics.Toolkit.Controls.Transition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.Transition");
				// Transition gets only the toolbox flag and no Mode entry, unlike the four
				// transition types around it.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						



							/******* Infragistics.Toolkit.Controls.TurnstileTransition ********/
				type = asm.GetType("Infragistics.Toolkit.Controls.TurnstileTransition");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				builder.AddCustomAttributes(type, "Mode", new Attribute[] { new DescriptionAttribute(SR.GetString("TurnstileTransition_Mode_Property")), new DisplayNameAttribute("Mode"), });



							/******* Infragistics.Toolkit.WrapPanel ********/
				type = asm.GetType("Infragistics.Toolkit.WrapPanel");
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
				// WrapPanel gets ItemHeight, ItemWidth and Orientation. Resources has separate
				// entries whose member names start with WrapPanel_, but those belong to the
				// Resources type.
				builder.AddCustomAttributes(type, "ItemHeight", new Attribute[] { new DescriptionAttribute(SR.GetString("WrapPanel_ItemHeight_Property")), new DisplayNameAttribute("ItemHeight"), });
				builder.AddCustomAttributes(type, "ItemWidth", new Attribute[] { new DescriptionAttribute(SR.GetString("WrapPanel_ItemWidth_Property")), new DisplayNameAttribute("ItemWidth"), });
				builder.AddCustomAttributes(type, "Orientation", new Attribute[] { new DescriptionAttribute(SR.GetString("WrapPanel_Orientation_Property")), new DisplayNameAttribute("Orientation"), });



							/******* Infragistics.XamVisualTreeHelper ********/
				type = asm.GetType("Infragistics.XamVisualTreeHelper");
				// XamVisualTreeHelper gets the toolbox flag, and the second telemetry call targets
				// it.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
						
			// The second telemetry call, with the same builder. At this point type holds
			// XamVisualTreeHelper, so it must stay between that lookup and the next one.
			Utility.AddTelemetryAttributes(builder, type);
				// PropertyChangeNotifierExtended is looked up after the telemetry call, so it gets
				// only the toolbox flag. It reuses type one last time before the hook runs.
				type = asm.GetType("Infragistics.PropertyChangeNotifierExtended");
				// The same toolbox expression as every other block. This is the final generated
				// registration before the hook.
				builder.AddCustomAttributes(type, new ToolboxBrowsableAttribute(!designMode && !String.IsNullOrEmpty("")));
				// Passes the shared builder to the private hook after all generated and telemetry
				// entries.
				AddCustomAttributes(builder);
                // Turns everything registered on this builder into the table returned to the
                // caller. A new builder and a new table come from each read of the property.
                return builder.CreateTable();
            }
        }
    }
}
