// Stand-in for the Charis framework: writing objects as XML elements and reading them back.
using System.Globalization;
using System.Xml;
using de.ixvivia.Charis.Objects.Objects;
using File = de.ixvivia.Charis.Objects.Objects.File;
using Object = de.ixvivia.Charis.Objects.Abstract.Object;

namespace de.ixvivia.Charis.Objects;

public static class XmlWriterExtension
{
    public static void WriteElement(this XmlWriter writer, string name, string? value) => writer.WriteElementString(name, value ?? "");
    public static void WriteElement(this XmlWriter writer, string name, decimal? value) => writer.WriteElement(name, value?.ToString(CultureInfo.InvariantCulture));
    public static void WriteElement(this XmlWriter writer, string name, DateTime? value) => writer.WriteElement(name, value?.ToString("s", CultureInfo.InvariantCulture));
    public static void WriteElement(this XmlWriter writer, string name, bool? value) => writer.WriteElement(name, value?.ToString());
    public static void WriteElement(this XmlWriter writer, string name, int? value) => writer.WriteElement(name, value?.ToString(CultureInfo.InvariantCulture));
    public static void WriteElement(this XmlWriter writer, string name, TimeSpan? value) => writer.WriteElement(name, value?.ToString("c", CultureInfo.InvariantCulture));
    public static void WriteElement(this XmlWriter writer, string name, Guid? value) => writer.WriteElement(name, value?.ToString());
    public static void WriteElement(this XmlWriter writer, string name, File? value) => writer.WriteElement(name, value?.ToBase64());

    /// <summary>A reference: its Loid as attribute, its text as content.</summary>
    public static void WriteElement<T>(this XmlWriter writer, string name, T? value) where T : Object
    {
        writer.WriteStartElement(name);
        if (value?.Loid != null) writer.WriteAttributeString("Loid", value.Loid.ToString());
        writer.WriteString(value?.ToString() ?? "");
        writer.WriteEndElement();
    }

    public static void WriteElement(this XmlWriter writer, string name, IEnumerable<Object>? values)
    {
        writer.WriteStartElement(name);
        foreach (var value in values ?? []) writer.WriteElement(value.GetType().Name, value);
        writer.WriteEndElement();
    }

    /// <summary>Compositions are written whole.</summary>
    public static void IncludeElement(this XmlWriter writer, string name, Object? composition) => writer.IncludeElement(name, composition == null ? [] : [composition]);

    public static void IncludeElement(this XmlWriter writer, string name, IEnumerable<Object>? compositions)
    {
        writer.WriteStartElement(name);
        foreach (var composition in compositions ?? [])
        {
            writer.WriteStartElement(composition.GetType().Name);
            composition.WriteXml(writer);
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }
}

public static class XmlNodeExtension
{
    public static string? GetChildNodeValue(this XmlNode node, string childName) => node[childName]?.InnerText;
}
