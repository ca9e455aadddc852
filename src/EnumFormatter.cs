using System;
using MessagePack;
using MessagePack.Formatters;

namespace Norvelio.CommonInfrastructure.Infrastructure.MessagePackFormatters
{
	/// <summary>
	/// Writes an enum member as its underlying integer value and reads that number back into the
	/// member, so stored values follow the members' values rather than their names.
	/// </summary>
	public class EnumFormatter<T> : IMessagePackFormatter<T>
		where T : struct, Enum
	{
		public void Serialize(ref MessagePackWriter writer, T value, MessagePackSerializerOptions options)
		{
			writer.Write(Convert.ToInt64(value));
		}

		public T Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
		{
			return (T)Enum.ToObject(typeof(T), reader.ReadInt64());
		}
	}
}
