/*
 * Builds the design-time attribute table that a WPF designer host reads for the treemap control
 * library, attaching descriptions, display names, categories and toolbox visibility to the
 * assembly's public types and their members. The AttributeTable getter does all the work in one
 * pass: it detects the host process, sends one request through Utility, and resolves each type by
 * full name from the assembly that holds XamTreemap. It then feeds one shared
 * AttributeTableBuilder block by block. A private helper adds the collection-editor item types
 * last, just before the builder is turned into the table. No state is kept between calls; every
 * read of the property repeats the whole sequence.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.PropertyEditing;
using System.ComponentModel;
using System.Windows.Design;
using System.Diagnostics;


namespace Infragistics.Controls.Charts.XamTreemapDesign
{
    /// <summary>
    /// Supplies the designer metadata; nothing here is stored in fields, so the class holds no
    /// state between requests for the table.
    /// </summary>
    internal class MetadataStore : IProvideAttributeTable
    {
        /// <summary>
        /// Every get creates a fresh builder and a fresh table, and runs the process check and the
        /// Utility calls again, so a host that reads the property twice triggers all of this twice.
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // ModuleName is compared with string.Equals, which is ordinal and case-sensitive,
                // so a host module whose name differs only in letter case counts as not matching;
                // the result feeds each ToolboxBrowsableAttribute below.
                bool isDesigner = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");
				
                // One builder collects every attribute added in this getter and in
                // AddCustomAttributes, and it must not be turned into a table until all of them
                // are in.
                AttributeTableBuilder builder = new AttributeTableBuilder();
				// The XamTreemap type is the anchor for locating the assembly; every other type
				// below is looked up by name inside that same assembly, so they all have to ship
				// in it.
				var controlType = typeof(XamTreemap);
				var asm = controlType.Assembly;
				// Called once per table build, before any attribute is added, with the control
				// assembly and a fixed label.
				Utility.SendWebRequest(new RequestData(asm, "Read attributes"));

                // TreemapNodeClickEventArgs
                var argsType = asm.GetType("Infragistics.Controls.Charts.TreemapNodeClickEventArgs");

                // Attributes added with only a type and no member name apply to the type itself;
                // here that is toolbox visibility, taken from the isDesigner flag combined with a
                // string check.
                builder.AddCustomAttributes(
                    argsType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The description text is looked up in SR under a key built as
                // TypeName_MemberName_Property, and the display name is the member name unchanged;
                // the blocks below follow this same pattern for each type.
                builder.AddCustomAttributes(argsType, "Node",
                    new DescriptionAttribute(global::SR.GetString("TreemapNodeClickEventArgs_Node_Property"))
                    , new DisplayNameAttribute("Node")
                );
                // The member name string must match a real property on the event-args type,
                // because the builder attaches metadata by name.
                builder.AddCustomAttributes(argsType, "MouseEventArgs",
                    new DescriptionAttribute(global::SR.GetString("TreemapNodeClickEventArgs_MouseEventArgs_Property"))
                    , new DisplayNameAttribute("MouseEventArgs")
                );
                // TreemapNodeMouseEventArgs
                argsType = asm.GetType("Infragistics.Controls.Charts.TreemapNodeMouseEventArgs");

                // The Assembly.GetType(string) call above returns null rather than throwing when
                // no type of that full name exists in the assembly.
                builder.AddCustomAttributes(
                    argsType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The node-mouse args get the same Node and MouseEventArgs pair as the click args,
                // each with its own resource key prefix.
                builder.AddCustomAttributes(argsType, "Node",
                    new DescriptionAttribute(global::SR.GetString("TreemapNodeMouseEventArgs_Node_Property"))
                    , new DisplayNameAttribute("Node")
                );
                // The key prefix TreemapNodeMouseEventArgs keeps this description separate from
                // the click args' text for the same property name.
                builder.AddCustomAttributes(argsType, "MouseEventArgs",
                    new DescriptionAttribute(global::SR.GetString("TreemapNodeMouseEventArgs_MouseEventArgs_Property"))
                    , new DisplayNameAttribute("MouseEventArgs")
                );
                // LayoutTypeChangedEventArgs
                argsType = asm.GetType("Infragistics.Controls.Charts.LayoutTypeChangedEventArgs");

                // Layout-type change args carry a single described member, NewLayoutType.
                builder.AddCustomAttributes(
                    argsType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The resource key follows the usual TypeName_Member_Property pattern, so renaming
                // the property means changing both this string and the SR entry.
                builder.AddCustomAttributes(argsType, "NewLayoutType",
                    new DescriptionAttribute(global::SR.GetString("LayoutTypeChangedEventArgs_NewLayoutType_Property"))
                    , new DisplayNameAttribute("NewLayoutType")
                );

                // TreemapNodeMouseWheelEventArgs
                argsType = asm.GetType("Infragistics.Controls.Charts.TreemapNodeMouseWheelEventArgs");

                // The mouse-wheel args repeat the Node and MouseEventArgs pattern under their own
                // type name.
                builder.AddCustomAttributes(
                    argsType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The resource key prefix here is TreemapNodeMouseWheelEventArgs.
                builder.AddCustomAttributes(argsType, "Node",
                    new DescriptionAttribute(global::SR.GetString("TreemapNodeMouseWheelEventArgs_Node_Property"))
                    , new DisplayNameAttribute("Node")
                );
                // Descriptions are per type, so the same member name on different args types can
                // carry different text.
                builder.AddCustomAttributes(argsType, "MouseEventArgs",
                    new DescriptionAttribute(global::SR.GetString("TreemapNodeMouseWheelEventArgs_MouseEventArgs_Property"))
                    , new DisplayNameAttribute("MouseEventArgs")
                );

				// TreemapNodeTapEventArgs
				argsType = asm.GetType("Infragistics.Controls.Charts.TreemapNodeTapEventArgs");

				// The tap args use the same toolbox flag as every other type in this getter.
				builder.AddCustomAttributes(
					argsType,
					new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
				// Node is described in the same way as on the mouse args types.
				builder.AddCustomAttributes(argsType, "Node",
					new DescriptionAttribute(global::SR.GetString("TreemapNodeTapEventArgs_Node_Property"))
					, new DisplayNameAttribute("Node")
				);
				// The tap args expose GestureEventArgs where the mouse args expose MouseEventArgs,
				// so this block differs from the mouse blocks only in that member.
				builder.AddCustomAttributes(argsType, "GestureEventArgs",
					new DescriptionAttribute(global::SR.GetString("TreemapNodeTapEventArgs_GestureEventArgs_Property"))
					, new DisplayNameAttribute("GestureEventArgs")
				);

				// TreemapNodeAutomationPeer
				var automationPeerType = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.TreemapNodeAutomationPeer");
                // The node automation peer gets only its toolbox flag; none of its members are
                // described.
                builder.AddCustomAttributes(
                    automationPeerType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));

                // XamTreemapAutomationPeer
                automationPeerType = asm.GetType("Infragistics.Controls.Charts.AutomationPeers.XamTreemapAutomationPeer");
                // The automationPeerType variable is reused, so from here on it refers to
                // XamTreemapAutomationPeer.
                builder.AddCustomAttributes(
                    automationPeerType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
				// Utility.AddTelemetryAttributes is called only for this peer type and for
				// XamTreemap, the two types whose members below also get
				// CategoryAttributeAnalytics.
				Utility.AddTelemetryAttributes(builder, automationPeerType);
                // Besides a description and display name, each peer member gets a
                // CategoryAttributeAnalytics built from the XamTreemapAutomationPeer_Properties
                // resource text, the assembly and the type name.
                builder.AddCustomAttributes(automationPeerType, "Treemap",
                    new DescriptionAttribute(global::SR.GetString("XamTreemapAutomationPeer_Treemap_Property"))
                    , new DisplayNameAttribute("Treemap")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemapAutomationPeer_Properties"), asm, "XamTreemapAutomationPeer")
                );
                // CurrentView shares the same category text and type name as Treemap, so both
                // appear under one category.
                builder.AddCustomAttributes(automationPeerType, "CurrentView",
                    new DescriptionAttribute(global::SR.GetString("XamTreemapAutomationPeer_CurrentView_Property"))
                    , new DisplayNameAttribute("CurrentView")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemapAutomationPeer_Properties"), asm, "XamTreemapAutomationPeer")
                );
				
                // NodeBinder
                Type nodeBinderType = asm.GetType("Infragistics.Controls.Charts.NodeBinder");
                // The NodeBinder block describes seven properties and sets no category on any of
                // them.
                builder.AddCustomAttributes(
                    nodeBinderType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // TargetTypeName is described like the others; only its text and display name are
                // attached here.
                builder.AddCustomAttributes(nodeBinderType, "TargetTypeName",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_TargetTypeName_Property"))
                    , new DisplayNameAttribute("TargetTypeName")
                );
                // ValuePath also appears on ValueMapper further down, but each has its own
                // NodeBinder_ or ValueMapper_ resource key.
                builder.AddCustomAttributes(nodeBinderType, "ValuePath",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_ValuePath_Property"))
                    , new DisplayNameAttribute("ValuePath")
                );
                // The display name repeats the property name, so renaming TextPath means changing
                // both this string and the resource key.
                builder.AddCustomAttributes(nodeBinderType, "TextPath",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_TextPath_Property"))
                    , new DisplayNameAttribute("TextPath")
                );
                // The key NodeBinder_ItemsSourcePath_Property has to exist in SR for the
                // description lookup.
                builder.AddCustomAttributes(nodeBinderType, "ItemsSourcePath",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_ItemsSourcePath_Property"))
                    , new DisplayNameAttribute("ItemsSourcePath")
                );
                // ToolTipMemberPath is paired with ToolTipContentTemplate in the next block.
                builder.AddCustomAttributes(nodeBinderType, "ToolTipMemberPath",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_ToolTipMemberPath_Property"))
                    , new DisplayNameAttribute("ToolTipMemberPath")
                );
                // The template property is described the same way as the path properties.
                builder.AddCustomAttributes(nodeBinderType, "ToolTipContentTemplate",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_ToolTipContentTemplate_Property"))
                    , new DisplayNameAttribute("ToolTipContentTemplate")
                );
                // NodeStyle is the last NodeBinder member that gets a description.
                builder.AddCustomAttributes(nodeBinderType, "NodeStyle",
                    new DescriptionAttribute(global::SR.GetString("NodeBinder_NodeStyle_Property"))
                    , new DisplayNameAttribute("NodeStyle")
                );

                // NodeBinderCollection
                Type nodeBinderCollectionType = asm.GetType("Infragistics.Controls.Charts.NodeBinderCollection");
                // The binder collection type only gets its toolbox flag, with no member metadata.
                builder.AddCustomAttributes(
                    nodeBinderCollectionType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                
                // NodesPanel
                Type nodesPanelType = asm.GetType("Infragistics.Controls.Charts.NodesPanel");
                // NodesPanel is treated the same way, with a toolbox flag and nothing else.
                builder.AddCustomAttributes(
                    nodesPanelType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));

                // TreemapNode
                Type nodeType = asm.GetType("Infragistics.Controls.Charts.TreemapNode");
                // TreemapNode gets four described members, listed one per block below.
                builder.AddCustomAttributes(
                    nodeType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // ToolTip, Text, Fill and CornerRadius each get a description and display name and
                // no category.
                builder.AddCustomAttributes(nodeType, "ToolTip",
                    new DescriptionAttribute(global::SR.GetString("TreemapNode_ToolTip_Property"))
                    , new DisplayNameAttribute("ToolTip")
                );
                // Text uses the key TreemapNode_Text_Property.
                builder.AddCustomAttributes(nodeType, "Text",
                    new DescriptionAttribute(global::SR.GetString("TreemapNode_Text_Property"))
                    , new DisplayNameAttribute("Text")
                );
                // Fill uses the key TreemapNode_Fill_Property.
                builder.AddCustomAttributes(nodeType, "Fill",
                    new DescriptionAttribute(global::SR.GetString("TreemapNode_Fill_Property"))
                    , new DisplayNameAttribute("Fill")
                );
                // Written with its arguments on separate lines, but this block does the same as
                // its neighbours.
                builder.AddCustomAttributes(nodeType,
                    "CornerRadius",
                    new DescriptionAttribute(global::SR.GetString("TreemapNode_CornerRadius_Property")),
                    new DisplayNameAttribute("CornerRadius")
				);

                // LayoutOrientationChangedEventArgs
                argsType = asm.GetType("Infragistics.Controls.Charts.LayoutOrientationChangedEventArgs");

                // argsType is reused again, now for the orientation change args.
                builder.AddCustomAttributes(
                    argsType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // NewLayoutOrientation is the only member described on this type.
                builder.AddCustomAttributes(argsType, "NewLayoutOrientation",
                    new DescriptionAttribute(global::SR.GetString("LayoutOrientationChangedEventArgs_NewLayoutOrientation_Property"))
                    , new DisplayNameAttribute("NewLayoutOrientation")
                );
                
                // GroupValueMapper
                Type groupValueMapperType = asm.GetType("Infragistics.Controls.Charts.GroupValueMapper");
                // The mapper types follow, each with a toolbox flag and then its own properties.
                builder.AddCustomAttributes(
                    groupValueMapperType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // GroupValues and Order are the two described GroupValueMapper members.
                builder.AddCustomAttributes(groupValueMapperType, "GroupValues",
                    new DescriptionAttribute(global::SR.GetString("GroupValueMapper_GroupValues_Property"))
                    , new DisplayNameAttribute("GroupValues")
                );
                // Order uses the key GroupValueMapper_Order_Property.
                builder.AddCustomAttributes(groupValueMapperType, "Order",
                    new DescriptionAttribute(global::SR.GetString("GroupValueMapper_Order_Property"))
                    , new DisplayNameAttribute("Order")
                );
				
				// ValueMapper
                Type valueMapperType = asm.GetType("Infragistics.Controls.Charts.ValueMapper");
                // ValueMapper has the most described members of the mapper types, five in all.
                builder.AddCustomAttributes(
                    valueMapperType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // TargetName and TargetProperty are separate entries, each with its own resource
                // key.
                builder.AddCustomAttributes(valueMapperType, "TargetName",
                    new DescriptionAttribute(global::SR.GetString("ValueMapper_TargetName_Property"))
                    , new DisplayNameAttribute("TargetName")
                );
                // The member name passed here is matched against a property on ValueMapper.
                builder.AddCustomAttributes(valueMapperType, "TargetProperty",
                    new DescriptionAttribute(global::SR.GetString("ValueMapper_TargetProperty_Property"))
                    , new DisplayNameAttribute("TargetProperty")
                );
                // ValueTypeName is described in the same way as the other string-named members.
                builder.AddCustomAttributes(valueMapperType, "ValueTypeName",
                    new DescriptionAttribute(global::SR.GetString("ValueMapper_ValueTypeName_Property"))
                    , new DisplayNameAttribute("ValueTypeName")
                );
                // Shares its name with NodeBinder.ValuePath, but the metadata goes only to
                // ValueMapper's member.
                builder.AddCustomAttributes(valueMapperType, "ValuePath",
                    new DescriptionAttribute(global::SR.GetString("ValueMapper_ValuePath_Property"))
                    , new DisplayNameAttribute("ValuePath")
                );
                // MappingMode is the last ValueMapper member that gets a description.
                builder.AddCustomAttributes(valueMapperType, "MappingMode",
                    new DescriptionAttribute(global::SR.GetString("ValueMapper_MappingMode_Property"))
                    , new DisplayNameAttribute("MappingMode")
                );
				
				// ColorMapper
				Type colorMapperType = asm.GetType("Infragistics.Controls.Charts.ColorMapper");
                // ColorMapper, DoubleMapper and RadialColorMapper each describe a From and To pair
                // under their own key prefix.
                builder.AddCustomAttributes(
                    colorMapperType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The key prefix ColorMapper keeps this text separate from the other mappers' From
                // entries.
                builder.AddCustomAttributes(colorMapperType, "From",
                    new DescriptionAttribute(global::SR.GetString("ColorMapper_From_Property"))
                    , new DisplayNameAttribute("From")
                );
                // To is added in a separate call from From, with its own key.
                builder.AddCustomAttributes(colorMapperType, "To",
                    new DescriptionAttribute(global::SR.GetString("ColorMapper_To_Property"))
                    , new DisplayNameAttribute("To")
                );
				
				// RangeMapper
                Type rangeMapperType = asm.GetType("Infragistics.Controls.Charts.RangeMapper");
                // RangeMapper describes four members: the set minimum and maximum and their Actual
                // counterparts.
                builder.AddCustomAttributes(
                    rangeMapperType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // DataMinimum and DataMaximum are described apart from the ActualDataMinimum and
                // ActualDataMaximum members that follow.
                builder.AddCustomAttributes(rangeMapperType, "DataMinimum",
                    new DescriptionAttribute(global::SR.GetString("RangeMapper_DataMinimum_Property"))
                    , new DisplayNameAttribute("DataMinimum")
                );
                // The key for this description is RangeMapper_DataMaximum_Property.
                builder.AddCustomAttributes(rangeMapperType, "DataMaximum",
                    new DescriptionAttribute(global::SR.GetString("RangeMapper_DataMaximum_Property"))
                    , new DisplayNameAttribute("DataMaximum")
                );
                // ActualDataMinimum has its own resource key and display name, separate from
                // DataMinimum.
                builder.AddCustomAttributes(rangeMapperType, "ActualDataMinimum",
                    new DescriptionAttribute(global::SR.GetString("RangeMapper_ActualDataMinimum_Property"))
                    , new DisplayNameAttribute("ActualDataMinimum")
                );
                // This is the last of RangeMapper's four described members.
                builder.AddCustomAttributes(rangeMapperType, "ActualDataMaximum",
                    new DescriptionAttribute(global::SR.GetString("RangeMapper_ActualDataMaximum_Property"))
                    , new DisplayNameAttribute("ActualDataMaximum")
                );

				// DoubleMapper
                Type doubleMapperType = asm.GetType("Infragistics.Controls.Charts.DoubleMapper");
                // DoubleMapper repeats the From/To pattern.
                builder.AddCustomAttributes(
                    doubleMapperType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The resource key here is DoubleMapper_From_Property.
                builder.AddCustomAttributes(doubleMapperType, "From",
                    new DescriptionAttribute(global::SR.GetString("DoubleMapper_From_Property"))
                    , new DisplayNameAttribute("From")
                );
                // DoubleMapper_To_Property supplies this description.
                builder.AddCustomAttributes(doubleMapperType, "To",
                    new DescriptionAttribute(global::SR.GetString("DoubleMapper_To_Property"))
                    , new DisplayNameAttribute("To")
                );

				// RadialColorMapper
                Type radialColorMapperType = asm.GetType("Infragistics.Controls.Charts.RadialColorMapper");
                // RadialColorMapper repeats the From/To pattern.
                builder.AddCustomAttributes(
                    radialColorMapperType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
                // The resource key here is RadialColorMapper_From_Property.
                builder.AddCustomAttributes(radialColorMapperType, "From",
                    new DescriptionAttribute(global::SR.GetString("RadialColorMapper_From_Property"))
                    , new DisplayNameAttribute("From")
                );
                // This is the last mapper member described before the collection and control
                // blocks.
                builder.AddCustomAttributes(radialColorMapperType, "To",
                    new DescriptionAttribute(global::SR.GetString("RadialColorMapper_To_Property"))
                    , new DisplayNameAttribute("To")
                );
				
				// ValueMapperCollection
				argsType = asm.GetType("Infragistics.Controls.Charts.ValueMapperCollection");
                // argsType now holds ValueMapperCollection, which only gets its toolbox flag.
                builder.AddCustomAttributes(
                    argsType,
                    new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));

				// XamTreemap
				controlType = asm.GetType("Infragistics.Controls.Charts.XamTreemap");
				// controlType is looked up by name here, while the getter began from
				// typeof(XamTreemap), and the helper at the end uses typeof directly.
				builder.AddCustomAttributes(controlType, new ToolboxBrowsableAttribute(!isDesigner && !string.IsNullOrEmpty("")));
				// As for the automation peer, the Utility call on XamTreemap comes before its
				// members are described.
				Utility.AddTelemetryAttributes(builder, controlType);
                // Every XamTreemap member gets a description, a display name, and a
                // CategoryAttributeAnalytics built from the XamTreemap_Properties text, so all of
                // them are grouped under one category.
                builder.AddCustomAttributes(controlType, "NodeBinders",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_NodeBinders_Property"))
                    , new DisplayNameAttribute("NodeBinders")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // ValueMappers gets more metadata later from AddCustomAttributes, which runs after
                // this block.
                builder.AddCustomAttributes(controlType, "ValueMappers",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_ValueMappers_Property"))
                    , new DisplayNameAttribute("ValueMappers")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // LayoutType and LayoutOrientation match the properties reported by the two
                // change-args types described above.
                builder.AddCustomAttributes(controlType, "LayoutType",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_LayoutType_Property"))
                    , new DisplayNameAttribute("LayoutType")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // The block is built in the same way as its neighbours, with only the member name
                // and resource key changed.
                builder.AddCustomAttributes(controlType, "LayoutOrientation",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_LayoutOrientation_Property"))
                    , new DisplayNameAttribute("LayoutOrientation")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // ShowingDepth and ActualShowingDepth are separate entries, each with its own
                // resource key.
                builder.AddCustomAttributes(controlType, "ShowingDepth",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_ShowingDepth_Property"))
                    , new DisplayNameAttribute("ShowingDepth")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // The resource key here is XamTreemap_ItemMinSize_Property.
                builder.AddCustomAttributes(controlType, "ItemMinSize",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_ItemMinSize_Property"))
                    , new DisplayNameAttribute("ItemMinSize")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // ItemsSource and ItemsSourceRoot are described separately.
                builder.AddCustomAttributes(controlType, "ItemsSource",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_ItemsSource_Property"))
                    , new DisplayNameAttribute("ItemsSource")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // Uses the shared XamTreemap_Properties category like the rest of this group.
                builder.AddCustomAttributes(controlType, "ItemsSourceRoot",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_ItemsSourceRoot_Property"))
                    , new DisplayNameAttribute("ItemsSourceRoot")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // DefaultStyle is described in the same category.
                builder.AddCustomAttributes(controlType, "DefaultStyle",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_DefaultStyle_Property"))
                    , new DisplayNameAttribute("DefaultStyle")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // ActualShowingDepth is described in the same way as ShowingDepth.
                builder.AddCustomAttributes(controlType, "ActualShowingDepth",
                    new DescriptionAttribute(global::SR.GetString("XamTreemap_ActualShowingDepth_Property"))
                    , new DisplayNameAttribute("ActualShowingDepth")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
                );
                // ToolTipStyle is described in the same category as the other XamTreemap members.
                builder.AddCustomAttributes(controlType, "ToolTipStyle",
					new DescriptionAttribute(global::SR.GetString("XamTreemap_ToolTipStyle_Property"))
					, new DisplayNameAttribute("ToolTipStyle")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
				);
				
				// CustomValueMappers is the last XamTreemap member described in the getter itself.
				builder.AddCustomAttributes(controlType, "CustomValueMappers",
					new DescriptionAttribute(global::SR.GetString("XamTreemap_CustomValueMappers_Property"))
					, new DisplayNameAttribute("CustomValueMappers")
					, new CategoryAttributeAnalytics(global::SR.GetString("XamTreemap_Properties"), asm, "XamTreemap")
				);

                // The helper runs after every other entry and before CreateTable, so its attribute
                // is part of the table this getter returns.
                AddCustomAttributes(builder);

                // CreateTable turns everything added to the builder so far into the table handed
                // to the designer host.
                return builder.CreateTable();
            }
        }

        /// <summary>
        /// Adds metadata that names concrete types at compile time, so it uses typeof rather than
        /// looking types up by name.
        /// </summary>
        private void AddCustomAttributes(AttributeTableBuilder builder) {

            // NewItemTypesAttribute lists the types the designer's collection editor offers when
            // adding items to ValueMappers; only these four mapper types are listed.
            builder.AddCustomAttributes(typeof(XamTreemap), "ValueMappers",
                new NewItemTypesAttribute(typeof(GroupValueMapper), typeof(DoubleMapper), typeof(ColorMapper), typeof(RadialColorMapper))
            );
        }
    }
}
