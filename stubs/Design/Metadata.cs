// Stand-in for the designer's metadata API (Microsoft.Windows.Design.Metadata): the members that the design
// stores call, plus the queries a host (or a test) reads the table with. Nothing here is the designer itself.
using System;
using System.Collections.Generic;

namespace Microsoft.Windows.Design.Metadata
{
	/// <summary>Implemented by a metadata store; the designer reads the table from it.</summary>
	public interface IProvideAttributeTable
	{
		AttributeTable AttributeTable { get; }
	}

	/// <summary>Names the store of a design assembly, so that the designer can find it.</summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ProvideMetadataAttribute : Attribute
	{
		public ProvideMetadataAttribute(Type metadataProviderType)
		{
			this.MetadataProviderType = metadataProviderType;
		}

		public Type MetadataProviderType { get; private set; }
	}

	/// <summary>Collects attributes per type and per member; a null type adds nothing.</summary>
	public sealed class AttributeTableBuilder
	{
		private readonly Dictionary<Type, Dictionary<string, List<Attribute>>> entries = new Dictionary<Type, Dictionary<string, List<Attribute>>>();

		public void AddCustomAttributes(Type type, params Attribute[] attributes)
		{
			this.Add(type, string.Empty, attributes);
		}

		public void AddCustomAttributes(Type ownerType, string memberName, params Attribute[] attributes)
		{
			this.Add(ownerType, memberName, attributes);
		}

		public AttributeTable CreateTable()
		{
			return new AttributeTable(this.entries);
		}

		private void Add(Type type, string memberName, Attribute[] attributes)
		{
			if (type == null)
				return;

			Dictionary<string, List<Attribute>> members;
			if (!this.entries.TryGetValue(type, out members))
				this.entries.Add(type, members = new Dictionary<string, List<Attribute>>());

			List<Attribute> list;
			if (!members.TryGetValue(memberName, out list))
				members.Add(memberName, list = new List<Attribute>());
			list.AddRange(attributes);
		}
	}

	/// <summary>The attributes that a store gives the designer, per type and per member, in the order added.</summary>
	public sealed class AttributeTable
	{
		private readonly Dictionary<Type, Dictionary<string, List<Attribute>>> entries;

		internal AttributeTable(Dictionary<Type, Dictionary<string, List<Attribute>>> entries)
		{
			this.entries = entries;
		}

		public IEnumerable<Type> AttributedTypes
		{
			get { return this.entries.Keys; }
		}

		public IEnumerable<object> GetCustomAttributes(Type type)
		{
			return this.GetCustomAttributes(type, string.Empty);
		}

		public IEnumerable<object> GetCustomAttributes(Type ownerType, string memberName)
		{
			Dictionary<string, List<Attribute>> members;
			List<Attribute> list;
			if (ownerType != null && this.entries.TryGetValue(ownerType, out members) && members.TryGetValue(memberName, out list))
				return list.ToArray();
			return new object[0];
		}
	}
}
