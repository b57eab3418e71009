using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CustomControls
{
    // Specify template part
    [TemplatePart(Name = "PART_DropDown", Type = typeof(ComboBox))]
    public class DemoControl : Control
    {
        // Declare a member dropDown
        private ComboBox dropDown = null;
        // Set once the SayHello binding is added
        private bool sayHelloBound = false;

        // Declare the static constructor
        static DemoControl()
        {
            // Overiside DefaultStyleKey properties metadata
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DemoControl),
                new FrameworkPropertyMetadata(typeof(DemoControl)));
        }

        /// <summary>
        /// Runs each time a template is applied, so the drop-down reference is refreshed; the
        /// SayHello binding is added on the first call only.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Base call first so the template's visual tree is in place before its parts are
            // looked up.
            base.OnApplyTemplate();
            // Saving the template child
            this.dropDown = this.GetTemplateChild("PART_DropDown") as ComboBox;
            // Register an event handler for selection changes.
            if (this.dropDown != null) this.dropDown.SelectionChanged +=
                new SelectionChangedEventHandler(dropDown_SelectionChanged);
   
            // Bind the SayHello Command of this control with its event handler.
            if (!this.sayHelloBound) this.CommandBindings.Add(new
                CommandBinding(DemoCommands.SayHello, delegate(object s, ExecutedRoutedEventArgs e)
                {
                    // Only a DemoControl, or an element routing to it, gets the greeting;
                    // elsewhere the command finds no handler.
                    MessageBox.Show("Hello");
                }));
            this.sayHelloBound = true;
        }


        // Handle drop down selection changes

        private void dropDown_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Retrieve the name of the selected style.
            string style = (this.dropDown.SelectedItem as
            ComboBoxItem).Content.ToString();
            // Set to control style to the resource based on the name style.

            Style ns = (Style)this.TryFindResource(new
            ComponentResourceKey(typeof(DemoControl), style));
            // A missing resource leaves the current style as it is instead of clearing it.
            if (ns != null) this.Style = ns;
        }

    }

}
