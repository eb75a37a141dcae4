/*
 * Login dialog in which the user either ticks DHCP or enters an IP address and port. The Load
 * handler runs the DHCP check handler once so the fields start in the state that matches the
 * checkbox. OK sets DialogResult.OK without any checks when DHCP is ticked. Otherwise OK first
 * needs the IP box and then the port box to pass their own validate calls, and it shows the first
 * error message and leaves the dialog open if either fails.
 */
using System;
using System.Windows.Forms;

namespace CardControler
{
    /// <summary>
    /// Formulár pre uvodne prihlasenie
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Called with a null EventArgs only to apply the field texts and enabled states for
            // the checkbox's initial value.
            chkDHCP_CheckedChanged(this, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strErr;

            byte[] ip = new byte[4];

            // With DHCP ticked, the IP and port fields hold fixed texts and are disabled, so they
            // are not validated.
            if (chkDHCP.Checked)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            if (!txtIP.validate(out strErr, ip))
            {
                MessageBox.Show(this, strErr, MainForm.ACCO_NAME);
                return;
            }
            // The allowed port range of 1 to 65534 comes from the designer settings of txtPort. An
            // empty or non-numeric port is checked as 0, as txtPort itself does.
            int port;
            int.TryParse(txtPort.Text, out port);
            if (!txtPort.validate(out strErr, port))
            {
                MessageBox.Show(this, strErr, MainForm.ACCO_NAME);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDHCP.Checked)
            {
                txtPort.Text = Controller.DEFAULT_PORT;
                txtIP.Text = Controller.DHCP_NAME;
                txtIP.Enabled = false;
                txtPort.Enabled = false;
                // Clears any error icons left from earlier typing, since the disabled fields can
                // no longer be corrected.
                errorProviderIP.SetError(txtIP, null);
                errProviderPort.SetError(txtPort, null);
            }
            else
            {
                // Unticking overwrites whatever was typed before with the default address and
                // port.
                txtIP.Text = Controller.DEFAULT_IP;
                txtPort.Text = Controller.DEFAULT_PORT;
                txtIP.Enabled = true;
                txtPort.Enabled = true;
            }

        }
    }
}
