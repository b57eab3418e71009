/*
 * Checks Generic.xaml as plain XML: it finds the keyless style for DemoControl, takes its
 * template, and asserts on the drop-down, the keyed styles and the SayHello command. The helpers
 * chain, so each test depends on Template finding exactly one match.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace CustomControls.Tests
{
    // Reads Generic.xaml as XML; WPF does not load here.
    public class GenericXamlTests
    {
        private static readonly XNamespace P = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        /// <summary>
        /// Loaded once per test run from the output directory, so Generic.xaml must be copied
        /// there.
        /// </summary>
        private static readonly XElement Theme = XElement.Load(AppContext.BaseDirectory + "Generic.xaml");

        // The template of the keyless DemoControl style, the control's default look.
        private static XElement Template()
        {
            // Single throws unless exactly one keyless DemoControl style and exactly one template
            // exist.
            return Theme.Elements(P + "Style")
                .Single(s => s.Attribute(X + "Key") == null
                    && (string)s.Attribute("TargetType") == "{x:Type local:DemoControl}")
                .Descendants(P + "ControlTemplate").Single();
        }

        private static XElement DropDown()
        {
            return Template().Descendants(P + "ComboBox").Single(c => (string)c.Attribute(X + "Name") == "PART_DropDown");
        }

        [Fact]
        public void DefaultTemplateHoldsDropDown()
        {
            Assert.NotNull(DropDown());
        }

        [Fact]
        public void EveryStyleNameHasKeyedStyle()
        {
            XElement[] items = DropDown().Elements(P + "ComboBoxItem").ToArray();
            Assert.NotEmpty(items);
            foreach (XElement item in items)
            {
                // Content "Dark" gives "{ComponentResourceKey {x:Type local:DemoControl}, Dark}",
                // compared as text.
                string key = "{ComponentResourceKey {x:Type local:DemoControl}, " + (string)item.Attribute("Content") + "}";
                Assert.Single(Theme.Elements(P + "Style"), s => (string)s.Attribute(X + "Key") == key);
            }
        }

        [Fact]
        public void DefaultTemplateSendsSayHello()
        {
            // Searches the whole template at any depth.
            Assert.Contains(Template().Descendants(),
                e => (string)e.Attribute("Command") == "{x:Static local:DemoCommands.SayHello}");
        }
    }
}
