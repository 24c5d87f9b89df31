/*
 * Component wrapping a designer-built TextBox; the container constructor registers it so the
 * container disposes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EasyFlux
{
    public partial class NumericTextBox : Component
    {
        public NumericTextBox()
        {
            InitializeComponent();
        }

        public NumericTextBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
    }
}
