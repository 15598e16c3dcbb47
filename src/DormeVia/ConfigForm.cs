using System.Windows.Forms;

namespace DormeVia
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// The settings UI lives entirely inside the docked setting control.
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
        }
    }
}
