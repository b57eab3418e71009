using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace CustomControls.Tests
{
    // Reads Themes/Generic.xaml as XML; WPF itself does not load here.
    public class GenericXamlTests
    {
        private static readonly XNamespace P = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly XElement Theme =
            XElement.Load(Path.Combine(AppContext.BaseDirectory, "Generic.xaml"));

        // The PART_DropDown in the template of the keyless DemoControl style.
        private static XElement DropDown()
        {
            return Theme.Elements(P + "Style")
                .Single(s => s.Attribute(X + "Key") == null
                    && (string)s.Attribute("TargetType") == "{x:Type local:DemoControl}")
                .Descendants(P + "ControlTemplate").Single()
                .Descendants(P + "ComboBox").Single(c => (string)c.Attribute(X + "Name") == "PART_DropDown");
        }

        [Fact]
        public void DefaultTemplateHoldsDropDown()
        {
            Assert.NotNull(DropDown());
        }

        [Fact]
        public void EveryStyleNameHasKeyedStyleWithoutTemplate()
        {
            Assert.NotEmpty(DropDown().Elements(P + "ComboBoxItem"));
            foreach (XElement item in DropDown().Elements(P + "ComboBoxItem"))
            {
                string key = "{ComponentResourceKey {x:Type local:DemoControl}, " + (string)item.Attribute("Content") + "}";
                XElement style = Theme.Elements(P + "Style").Single(s => (string)s.Attribute(X + "Key") == key);
                // A Template setter here would drop PART_DropDown after a switch.
                Assert.DoesNotContain(style.Elements(P + "Setter"), t => (string)t.Attribute("Property") == "Template");
            }
        }
    }
}
