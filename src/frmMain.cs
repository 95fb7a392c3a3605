/*
 * Form handlers that show PublicVarClass's settings on load, correct a typed X and Y through
 * interpolator and send them with A, and store settings or a new password only after the typed
 * password passes. All of them work through PublicVarClass's static fields, and the load handler
 * reads those fields only after calling loadSetting.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            PublicVarClass.loadSetting();
            txtXOffset.Text = PublicVarClass.xOffset.ToString();
            txtYOffset.Text = PublicVarClass.yOffset.ToString();
            txtX0.Text = PublicVarClass.x0.ToString();
            txtY0.Text = PublicVarClass.y0.ToString();
            txtScale.Text = PublicVarClass.scale.ToString();
            lblPort.Text = PublicVarClass.ports;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            int x, y, a;
            // All three values are parsed before anything is stored, so bad input leaves the
            // previous command in PublicVarClass as it was.
            if (!int.TryParse(txtX.Text, out x) || !int.TryParse(txtY.Text, out y) || !int.TryParse(txtA.Text, out a))
            {
                MessageBox.Show("Cannot read X, Y and A as whole numbers.");
                return;
            }
            Pair pair;
            // Any exception from the calibration lookup stops the send with a message, and nothing
            // is stored.
            try
            {
                pair = interpolator.calculateMapping(x, y);
            }
            catch
            {
                MessageBox.Show("Cannot correct the position with the calibration tables.");
                return;
            }
            // The int cast drops any fraction toward zero, so 53.9 gives 53 and -4.7 gives -4.
            PublicVarClass.x = (int)pair.x;
            PublicVarClass.y = (int)pair.y;
            PublicVarClass.a = a;
            lblCorrected.Text = "(" + PublicVarClass.x + ", " + PublicVarClass.y + ")";
            PublicVarClass.send();
        }

        private bool passwordAccepted()
        {
            // The typed text is hashed twice and compared with pass, which btnChange_Click fills
            // with the same double hash.
            if (PublicVarClass.CalculateMD5Hash(PublicVarClass.CalculateMD5Hash(txtPassword.Text)) == PublicVarClass.pass)
                return true;
            MessageBox.Show("Cannot accept the password.");
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The password check comes first, so a wrong password is reported even when the
            // numbers are also bad.
            if (!passwordAccepted())
                return;
            int xOffset, yOffset, x0, y0;
            double scale;
            // scale is parsed with the current culture, which matches the scale.ToString() text
            // that the load handler shows.
            if (!int.TryParse(txtXOffset.Text, out xOffset) || !int.TryParse(txtYOffset.Text, out yOffset)
                || !int.TryParse(txtX0.Text, out x0) || !int.TryParse(txtY0.Text, out y0) || !double.TryParse(txtScale.Text, out scale))
            {
                MessageBox.Show("Cannot read the settings as numbers.");
                return;
            }
            PublicVarClass.xOffset = xOffset;
            PublicVarClass.yOffset = yOffset;
            PublicVarClass.x0 = x0;
            PublicVarClass.y0 = y0;
            PublicVarClass.scale = scale;
            PublicVarClass.savesettings();
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            if (!passwordAccepted())
                return;
            // The new password is stored in the same double-hashed form that passwordAccepted
            // compares against.
            PublicVarClass.pass = PublicVarClass.CalculateMD5Hash(PublicVarClass.CalculateMD5Hash(txtNewPassword.Text));
            PublicVarClass.savePassword();
        }
    }
}
