/*
 * Checks the design-time attribute tables that design assemblies publish for the toolbox and the
 * property editor. Each test loads a table through Read, which follows the assembly's
 * ProvideMetadata attribute to its provider type. It then finds a listed type with Listed and
 * inspects the attributes the table holds for that type or one of its members. The last test also
 * runs a local HTTP listener to capture what reading a table posts while the notice address
 * variable is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.PropertyEditing;
using Xunit;

namespace Design.Tests
{
	public class DesignTests
	{
		// Reads a design assembly's table as the designer does: through the store its ProvideMetadata names.
		private static AttributeTable Read(string designAssembly)
		{
			// Assembly.Load resolves the assembly by name, so the design assembly must be loadable
			// from the test's probing paths; GetCustomAttribute returns null when there is no
			// ProvideMetadata attribute, and the next line would then throw.
			var provide = Assembly.Load(designAssembly).GetCustomAttribute<ProvideMetadataAttribute>();
			// Activator.CreateInstance needs a public parameterless constructor on the provider
			// type; the table itself comes from the provider's AttributeTable property.
			return ((IProvideAttributeTable)Activator.CreateInstance(provide.MetadataProviderType)).AttributeTable;
		}

		private static Type Listed(AttributeTable table, string typeName)
		{
			// Single throws when no listed type, or more than one, has this full name, so a type
			// missing from the table fails the test here rather than yielding null.
			return table.AttributedTypes.Single(t => t.FullName == typeName);
		}

		/// <summary>
		/// Each row names a design assembly, a type it lists and the expected ToolboxBrowsable
		/// value; a row may also name a property with its expected display name and description,
		/// and a null member checks only the type-level attribute.
		/// </summary>
		[Theory]
		[InlineData("CyviDor.Toolkit.v15.1.Design", "Infragistics.Toolkit.Controls.Editors.DatePicker", false, null, null)]
		[InlineData("CyviDor.v15.1.Design", "Infragistics.Controls.Primitives.EmbeddedTextBox", false, "IsUndoEnabled", "The IsUndoEnabled of the EmbeddedTextBox.")]
		[InlineData("CyviDor.DataVisualization.v15.1.Design", "Infragistics.Clipper", false, "Target", "The Target of the Clipper.")]
		[InlineData("CyviDor.Controls.Authentication.v15.1.Design", "Infragistics.Controls.Authentication.XamAccessControlCatalog", false, "AuthenticationServices", "The AuthenticationServices of the XamAccessControlCatalog.")]
		[InlineData("CyviDor.Controls.Charts.XamGauge.v15.1.Design", "Infragistics.Controls.Charts.XamLinearGauge", true, "Scales", "The Scales of the XamLinearGauge.")]
		[InlineData("CyviDor.Controls.Charts.XamTreemap.v15.1.Design", "Infragistics.Controls.Charts.XamTreemap", false, "ValueMappers", "The ValueMappers of the XamTreemap.")]
		[InlineData("CyviDor.Controls.Grids.XamList.v15.1.Design", "Infragistics.Controls.Grids.XamList", false, "ItemLayout", "The ItemLayout of the XamList.")]
		public void StoreDescribesTypeAndProperty(string designAssembly, string typeName, bool browsable, string member, string description)
		{
			var table = Read(designAssembly);
			var type = Listed(table, typeName);

			// Exactly one ToolboxBrowsableAttribute must be registered on the type itself; of
			// these rows, only XamLinearGauge expects true.
			Assert.Equal(browsable, table.GetCustomAttributes(type).OfType<ToolboxBrowsableAttribute>().Single().Browsable);
			if (member == null)
				return;
			// The member's attributes are gathered once into a list, so both checks below filter
			// the same set, and each expects exactly one match.
			var attributes = table.GetCustomAttributes(type, member).ToList();
			Assert.Equal(member, attributes.OfType<DisplayNameAttribute>().Single().DisplayName);
			Assert.Equal(description, attributes.OfType<DescriptionAttribute>().Single().Description);
		}

		[Fact]
		public void GaugesCarryTheirToolboxCategory()
		{
			var table = Read("CyviDor.Controls.Charts.XamGauge.v15.1.Design");
			foreach (var name in new[] { "XamLinearGauge", "XamRadialGauge", "XamSegmentedDisplay", "XamBulletGraph" })
			{
				var type = Listed(table, "Infragistics.Controls.Charts." + name);
				// Each of the four gauge types must carry exactly one ToolboxCategory attribute
				// with this path; the first that lacks it fails the test.
				Assert.Equal("Gauge Assets", table.GetCustomAttributes(type).OfType<ToolboxCategoryAttribute>().Single().CategoryPath);
			}
		}

		[Fact]
		public void TreemapValueMappersOfferTheFourMappers()
		{
			var table = Read("CyviDor.Controls.Charts.XamTreemap.v15.1.Design");
			var types = table.GetCustomAttributes(Listed(table, "Infragistics.Controls.Charts.XamTreemap"), "ValueMappers").OfType<NewItemTypesAttribute>().Single().Types;
			// The sequences are compared element by element and by simple type name, so the
			// NewItemTypes list must hold the mappers in exactly this order.
			Assert.Equal(new[] { "GroupValueMapper", "DoubleMapper", "ColorMapper", "RadialColorMapper" }, types.Select(t => t.Name));
		}

		[Fact]
		public void FilterPresetValueEditsAsText()
		{
			var table = Read("CyviDor.Controls.Grids.XamList.v15.1.Design");
			var converter = table.GetCustomAttributes(Listed(table, "Infragistics.Controls.Grids.FilterPreset"), "Value").OfType<TypeConverterAttribute>().Single();
			// TypeConverterAttribute keeps a type name rather than a Type, so the converter is
			// matched by its assembly-qualified name.
			Assert.Equal(typeof(StringConverter).AssemblyQualifiedName, converter.ConverterTypeName);
		}

		[Fact]
		public void ListedTypesTheAssemblyDoesNotHoldAreLeftOut()
		{
			// The toolkit store lists 66 types; of them the described assembly holds only DatePicker.
			var table = Read("CyviDor.Toolkit.v15.1.Design");
			// The whole sequence is compared, so any other listed type left in the table would
			// fail the test.
			Assert.Equal(new[] { "DatePicker" }, table.AttributedTypes.Select(t => t.Name));
			// Its texts are also read through its strings class, under that class's own resource name.
			Assert.Equal("The FilterMode of the AutoCompleteBox.", Infragistics.Controls.Editors.Design.strings.AutoCompleteBox_FilterMode_Property);
		}

		[Fact]
		public void ReadingATablePostsOneUsageNoticeOnlyWhenAnAddressIsSet()
		{
			// Binding to port 0 lets the operating system pick a free loopback port; the probe is
			// stopped at once so that HttpListener can claim that port under the notice prefix.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/notice/";
			probe.Stop();

			var listener = new HttpListener();
			// HttpListener prefixes must end in a slash, as this one does.
			listener.Prefixes.Add(address);
			listener.Start();
			var bodies = new List<string>();
			// The request loop runs in the background and has no exit of its own; closing the
			// listener in finally ends the pending GetContextAsync with an exception, which ends
			// the loop.
			Task.Run(async () =>
			{
				while (true)
				{
					var context = await listener.GetContextAsync();
					using (var reader = new StreamReader(context.Request.InputStream))
						bodies.Add(reader.ReadToEnd());
					// Closing the response answers the request, so the posting side is not left
					// waiting.
					context.Response.Close();
				}
			});
			try
			{
				// The first read runs with the address set and the second without it, so exactly
				// one body is expected below.
				Environment.SetEnvironmentVariable("DESIGN_USAGE_NOTICE_ADDRESS", address);
				Read("CyviDor.Toolkit.v15.1.Design");
				Environment.SetEnvironmentVariable("DESIGN_USAGE_NOTICE_ADDRESS", null);
				Read("CyviDor.Toolkit.v15.1.Design");

				string body = Assert.Single(bodies);
				// The body is form-encoded: it opens with the assembly field and closes with the
				// action field, where '+' encodes the space in "Read attributes".
				Assert.StartsWith("assembly=CyviDor.v15.1&", body);
				Assert.EndsWith("&action=Read+attributes", body);
			}
			finally
			{
				// The variable is cleared again here, so a failing assertion above does not leave
				// it set for other tests in the same process.
				Environment.SetEnvironmentVariable("DESIGN_USAGE_NOTICE_ADDRESS", null);
				listener.Close();
			}
		}
	}
}
