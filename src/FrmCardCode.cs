/*
 * Dialog for adding a card by its code. The caller sets countOfDoors before showing it, and OK
 * closes the dialog only once Helper.convert16RTo10 accepts the code and a name is entered. Each
 * failure shows a message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace CardControler
{
    /// <summary>
    /// Formulár pre pridanie karty zadaním jej kódu
    /// </summary>
    public partial class FrmCardCode : Form
    {
        public FrmCardCode()
        {
            InitializeComponent();
        }

        public int countOfDoors { get; set; }

        private void FrmCardCode_Load(object sender, EventArgs e)
        {
            // The door boxes follow the door columns of the Users grid.
            checkBoxDoor1.Visible = (countOfDoors > 1);
            // Box 1 uses the same test as box 2: with countOfDoors of 1 no box shows, and with 3,
            // boxes 1 to 3 show.
            checkBoxDoor2.Visible = (countOfDoors > 1);
            checkBoxDoor3.Visible = (countOfDoors > 2);
            checkBoxDoor4.Visible = (countOfDoors > 3);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string cardNo;

            if (!Helper.convert16RTo10(txtCode.Text, out cardNo))
            {
                MessageBox.Show(this, Helper.getLocale("msgInvalidCard16Nr"), MainForm.ACCO_NAME);
                return;
            }
            if (txtName.Text.Length == 0)
            {
                MessageBox.Show(this, Helper.getLocale("msgEnterCardOwner"), MainForm.ACCO_NAME);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
