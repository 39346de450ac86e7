/*
 * Serializes AgentaDto values with a type discriminator so derived types survive a JSON round
 * trip. The converter re-enters JsonSerializer with copied options that omit itself. Their
 * resolver lists every concrete AgentaDto subclass in the assembly as a derived type named after
 * its class, and the discriminator property name comes from the constructor, adjusted by the
 * naming policy.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Alnolin.Agenta.Shared
{
	/// <summary>
	/// Json- Serialisierung eines AgentaDto soll eine Polymorphische Serialisierung der abgeleiteten Klassen AgentaDto-Typen mitliefern.
	/// </summary>
	public class PolymorphicObjectConverter<T>(string discriminator) : JsonConverter<T> where T : AgentaDto
	{
		private readonly string _discriminator = discriminator;

		public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
			JsonSerializer.Deserialize<T>(ref reader, GetOptions(options));

		public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options) =>
			JsonSerializer.Serialize(writer, value, GetOptions(options));

		private JsonSerializerOptions GetOptions(JsonSerializerOptions options)
		{
			var withoutSelf = new JsonSerializerOptions(options);
			// Removing this converter keeps Read and Write from calling themselves endlessly.
			withoutSelf.Converters.Remove(this);

			var baseResolver = options.TypeInfoResolver ?? new PolymorphicAgentaDtoResolver();
			withoutSelf.TypeInfoResolver = baseResolver.WithAddedModifier(info =>
			{
				if (!typeof(AgentaDto).IsAssignableFrom(info.Type) || info.Kind != JsonTypeInfoKind.Object)
					return;

				// Adds derived types only when the base resolver has not already done so, then
				// overrides the default "agenta-type" property name.
				if (info.PolymorphismOptions == null)
					PolymorphicAgentaDtoResolver.AddTypes(info);
				if (info.PolymorphismOptions != null)
					info.PolymorphismOptions.TypeDiscriminatorPropertyName =
						options.PropertyNamingPolicy?.ConvertName(_discriminator) ?? _discriminator;
			});
			return withoutSelf;
		}
	}

	public class PolymorphicAgentaDtoResolver : DefaultJsonTypeInfoResolver
	{
		/// <summary>
		/// Computed once, on first use of the class, by scanning the assembly that declares
		/// AgentaDto.
		/// </summary>
		private static readonly Type[] AgentaTypes = [.. typeof(AgentaDto).Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(AgentaDto).IsAssignableFrom(t))];
		public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
		{
			var ret = base.GetTypeInfo(type, options);
			AddTypes(ret);
			return ret;
		}

		internal static void AddTypes(JsonTypeInfo info)
		{
			if (!typeof(AgentaDto).IsAssignableFrom(info.Type) || info.Kind != JsonTypeInfoKind.Object)
				return;
			// Includes info.Type itself when it is concrete, so an instance of exactly that type
			// gets its own discriminator too.
			var rules = AgentaTypes.Where(info.Type.IsAssignableFrom).ToArray();
			if (rules.Length > 0)
			{
				info.PolymorphismOptions = new JsonPolymorphismOptions
				{
					TypeDiscriminatorPropertyName = "agenta-type"
				};
				foreach (var r in rules)
					info.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(r, r.Name));
			}
		}
	}
}
