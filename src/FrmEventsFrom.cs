using System.Windows.Forms;

namespace CardControler
{
    /// <summary>
    /// Formulár pre výber dátumu, od ktorého sa čítajú udalosti
    /// </summary>
    public partial class FrmEventsFrom : Form
    {
        public FrmEventsFrom()
        {
            InitializeComponent();
        }
    }
}
