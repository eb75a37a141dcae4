/*
 * A TextBox for typing dotted IPv4 addresses or network masks. Key presses are filtered to digits,
 * dots and backspace. On validation the text is split at its dots into four bytes, and a mask gets
 * a contiguity check. The outcome is shown through an optional ErrorProvider.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;

namespace CardControler
{
    public class IPTextBox : TextBox
    {
        public IPTextBox()
            : base()
        {
            // Fifteen characters is exactly the length of the longest dotted address,
            // 255.255.255.255.
            MaxLength = 15;
        }

        public bool isMask { get; set; }
        public bool isGateway { get; set; }

        public ErrorProvider errProvider { get; set; }

        /// <summary>
        /// Base runs first so that KeyPress handlers can claim the key; any other key not already
        /// handled is suppressed.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled)
            {
                e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == '.');
            }
        }

        /// <summary>
        /// Validation never cancels focus change; it only sets or clears the provider's message,
        /// and only when errProvider is assigned.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel)
            {
                string errMsg;
                byte[] bytes = new byte[4];

                bool invalid = !validate(out errMsg, bytes);
                if (errProvider != null)
                {
                    if (invalid)
                    {
                        errProvider.SetError(this, errMsg);
                    }
                    else
                    {
                        errProvider.SetError(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Parsed bytes are written into byteAddr, which must hold at least four elements and may
        /// be partly filled on failure; an empty gateway counts as valid and leaves it untouched.
        /// </summary>
        public bool validate(out string errMsg, byte[] byteAddr)
        {
            errMsg = null;
            string txt = Text;
            string substr;
            bool ok;
            int iPos1 = 0;
            int iPos2 = 0;
            int iPos3 = 0;
            if (String.IsNullOrEmpty(txt) && isGateway)
            {
                return true;
            }
            iPos1 = txt.IndexOf(".");
            if (iPos1 > 0 && iPos1 < txt.Length - 2)
            {
                iPos2 = txt.IndexOf(".", iPos1 + 2);
            }
            if (iPos2 > 0 && iPos2 < txt.Length - 2)
            {
                iPos3 = txt.IndexOf(".", iPos2 + 2);
            }
            // The last dot must be followed by text, and a zero position means that dot was not
            // found.
            ok = iPos1 > 0 && iPos2 > 0 && iPos3 > 0 && iPos3 < txt.Length - 1;
            if (ok)
            {
                substr = txt.Substring(0, iPos1);
                ok = Byte.TryParse(substr, out byteAddr[0]);
                if (ok)
                {
                    ok = byteAddr[0] > 0;    // first byte in IP can not be 0!
                }

                substr = txt.Substring(iPos1 + 1, iPos2 - iPos1 - 1);
                if (ok)
                {
                    ok = Byte.TryParse(substr, out byteAddr[1]);
                }

                substr = txt.Substring(iPos2 + 1, iPos3 - iPos2 - 1);
                if (ok)
                {
                    ok = Byte.TryParse(substr, out byteAddr[2]);
                }

                substr = txt.Substring(iPos3 + 1);
                if (ok)
                {
                    ok = Byte.TryParse(substr, out byteAddr[3]);
                }
            }
            if (ok)
            {
                if (isMask)
                {
                    // test network mask - only zero bytes after the first byte below 255, and contiguous 1 bits in that byte
                    int iZeroFrom = 4;
                    // iZeroFrom is the index of the first byte below 255, or 4 when the first
                    // three are all 255.
                    if (byteAddr[0] < 255)
                    {
                        iZeroFrom = 1;
                    }
                    else if (byteAddr[1] < 255)
                    {
                        iZeroFrom = 2;
                    }
                    else if (byteAddr[2] < 255)
                    {
                        iZeroFrom = 3;
                    }
                    for (int i = iZeroFrom; i < 4; i++)
                    {
                        ok = ok && byteAddr[i] == 0;
                    }

                    if (ok)
                    {
                        bool foundOne = false;
                        System.Collections.BitArray lastByte = 
                            new System.Collections.BitArray(new byte[]{byteAddr[iZeroFrom - 1]});
                        for (int i = 0; ok && i < 8; i++)
                        {
                            if (foundOne)
                            {
                                ok = lastByte[i];
                            }
                            else
                            {
                                foundOne = lastByte[i];
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Any exception from building the address marks the text invalid.
                        IPAddress test = new IPAddress(byteAddr);
                    }
                    catch (Exception)
                    {
                        ok = false;
                    }
                }
            }
            if (!ok)
            {
                // The message key depends on the mode.
                if (isMask)
                {
                    errMsg = Helper.getLocale("msgInvalidNetworkMask");
                }
                else
                {
                    errMsg = Helper.getLocale("msgInvalidIP");
                }
            }

            return ok;
        }
    }
}
