// Stands in for AvalonDock.Layout.Serialization.XmlLayoutSerializer of AvalonDock: saves and restores the
// DockingManager's layout as XAML text.
using System.IO;
using System.Windows.Markup;
using System.Xml;

namespace AvalonDock.Layout.Serialization
{
    public class XmlLayoutSerializer
    {
        private readonly DockingManager manager;

        public XmlLayoutSerializer(DockingManager manager)
        {
            this.manager = manager;
        }

        public void Serialize(TextWriter writer)
        {
            writer.Write(XamlWriter.Save(manager.Content));
        }

        public void Deserialize(TextReader reader)
        {
            using (var xmlReader = XmlReader.Create(reader))
                manager.Content = XamlReader.Load(xmlReader);
        }
    }
}
