/*
 * TextBox for whole numbers. Typing is limited to digits and backspace. On Validating the text is
 * turned into an int and written back, and when errProvider is set an error icon shows whether the
 * value passes validate. validate checks the inclusive minValue–maxValue range only when isLimited
 * is set, so new boxes accept any value until a range is set.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CardControler
{
    public class NumericTextBox : TextBox
    {


        public NumericTextBox()
        {
            this.TextAlign = HorizontalAlignment.Right;
            isLimited = false;
            needValidate = true;
        }

        public bool needValidate { get; set; }

        public bool isLimited { get; set; }


        public int minValue { get; set; }

        public int maxValue { get; set; }


        public ErrorProvider errProvider { get; set; }



        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (!e.Handled)
            {
                // Only digits and backspace (char 8) get through, so a minus sign cannot be typed.
                // Keys already handled by an earlier handler are left as they are.
                e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == (char)8);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // Does nothing when another handler has already cancelled validation or when
            // needValidate is off.
            if (!e.Cancel && needValidate)
            {
                int intTemp;
                string strErr;
                string strTemp = Text;
                if (int.TryParse(strTemp, out intTemp))
                {
                    // Writes back the parsed value, so "007" becomes "7". Text that does not
                    // parse, such as an empty box or a number too large for int, becomes "0" and
                    // is checked as 0.
                    Text = intTemp.ToString();
                }
                else
                {
                    Text = "0";
                    intTemp = 0;
                }

                if (errProvider != null)
                {
                    if (validate(out strErr, intTemp))
                    {
                        errProvider.SetError(this, null);
                    }
                    else
                    {
                        errProvider.SetError(this, strErr);
                    }
                }

            }
        }

        public bool validate(out string errMsg, int value)
        {
            if (isLimited)
            {
                if (value > maxValue || value < minValue)
                {
                    // The message is the localized prefix followed by the range, for example "1 ;
                    // 65534>". Both bounds count as valid.
                    errMsg = Helper.getLocale("msgValueOutOfRange") + minValue.ToString() + " ; " + maxValue.ToString() + ">";
                    return false;
                }

            }

            errMsg = string.Empty;
            return true;
        }

    }
}
