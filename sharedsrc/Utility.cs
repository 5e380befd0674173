using System;
using System.Net.Http;
using Microsoft.Windows.Design.Metadata;

/// <summary>
///   The design stores' usage notice and telemetry marks. One source, linked into every design assembly.
/// </summary>
internal static class Utility
{
	/// <summary>
	///   The setting (an environment variable) that holds the address usage notices are posted to. When it is not
	///   set, no notice is sent.
	/// </summary>
	public const string NoticeAddressSetting = "DESIGN_USAGE_NOTICE_ADDRESS";

	/// <summary>Posts the notice's fields, form-encoded, to the address in the setting.</summary>
	public static void SendWebRequest(RequestData data)
	{
		string address = Environment.GetEnvironmentVariable(NoticeAddressSetting);
		if (string.IsNullOrEmpty(address))
			return;

		using (var client = new HttpClient())
			client.Send(new HttpRequestMessage(HttpMethod.Post, address) { Content = new FormUrlEncodedContent(data.ToFields()) }).Dispose();
	}

	/// <summary>Marks a type for usage telemetry: the notice that the designer sends when the type is used.</summary>
	public static void AddTelemetryAttributes(AttributeTableBuilder builder, Type type)
	{
		if (type == null)
			return;

		builder.AddCustomAttributes(type, new TelemetryAttribute(new RequestData(type.Assembly, "Use " + type.Name)));
	}

	/// <summary>The usage notice that belongs to a tracked type.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class TelemetryAttribute : Attribute
	{
		public TelemetryAttribute(RequestData data)
		{
			this.Data = data;
		}

		public RequestData Data { get; private set; }
	}
}
