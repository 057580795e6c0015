/*
 * An empty user control that only runs its designer setup.
 */
using System.Windows.Forms;

namespace ImportToEZWS {
    public partial class UserControl1 : UserControl {
        public UserControl1() {
            InitializeComponent();
        }
    }
}
