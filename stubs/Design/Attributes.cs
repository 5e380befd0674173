// Stand-in for the designer's toolbox and property-editing attributes (Microsoft.Windows.Design.*): values stored only.
using System;

namespace Microsoft.Windows.Design
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ToolboxBrowsableAttribute : Attribute
	{
		public ToolboxBrowsableAttribute(bool browsable)
		{
			this.Browsable = browsable;
		}

		public bool Browsable { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ToolboxCategoryAttribute : Attribute
	{
		public ToolboxCategoryAttribute(string categoryPath)
		{
			this.CategoryPath = categoryPath;
		}

		public string CategoryPath { get; private set; }
	}
}

namespace Microsoft.Windows.Design.PropertyEditing
{
	/// <summary>The item types that the designer offers to add to a collection property.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
	public sealed class NewItemTypesAttribute : Attribute
	{
		public NewItemTypesAttribute(params Type[] types)
		{
			this.Types = types;
		}

		public Type[] Types { get; private set; }
	}
}
