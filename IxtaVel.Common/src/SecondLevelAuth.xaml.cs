/*
 * Code-behind for a modal second-level authentication window that collects a one-time token, plus
 * a second synchronization token for the C_S_VENDOR_VERISIGN vendor, and reports OK or Cancel
 * through DialogResult. The constructor shapes the form from User.AuthVendorId. For eCipher users
 * it also shows a message parsed from User.CipherRespMsg and a regenerate button. Regeneration
 * runs as a chain: a click requests a cooling period, its completion starts a new cipher
 * generation and a one-second countdown, and generation completion re-reads the response message.
 * The countdown re-enables the button at zero unless the response carries the maximum-attempt
 * error.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Browser;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using C1.Silverlight;
using IxtaVel.Common;
namespace IxtaVel.Common
{
    public partial class SecondLevelAuth : C1Window
    {
        #region Variable Declaration
        /// <summary>
        /// Service object used for cooling-period requests; its completion event is wired in the
        /// constructor for eCipher users only.
        /// </summary>
        Authentication objAuth = null;
        /// <summary>
        /// Seconds left in the regeneration countdown; Each_Tick decrements it and acts when it
        /// reaches zero.
        /// </summary>
        int iCounter = 0;
        int RegenAttempts = 3;
        /// <summary>
        /// Incremented on each regenerate click before the cooling period is requested.
        /// </summary>
        int RegenCounter = 0;
        public bool isUserCreated = true;
        int nCoolingPeriod = 0;
        /// <summary>
        /// Set from the cooling-period response: true shows the remaining seconds in the button
        /// caption, false shows only the plain caption.
        /// </summary>
        bool DisplayTimer = false;
        /// <summary>
        /// Replaced with a new timer by every StartTimer call.
        /// </summary>
        DispatcherTimer myDispatcherTimer = null;
        #endregion

        #region Function Declaration
        public SecondLevelAuth()
        {
            try
            {
                InitializeComponent();
                objAuth = new Authentication(); 
                // The validation summary starts hidden; DisplayValidation and OKButton_Click show
                // it when they add an error.
                stkVsSummary.Visibility = System.Windows.Visibility.Collapsed; //VALIDATION
                lblOTPMsg.Content = ConfigManager.dMsgMaster["OTP1"];
                OKButton.Content = ConfigManager.AUTHENTICATE_BUTTON_CAPTION;
                Loaded += new RoutedEventHandler(SecondLevelAuth_Loaded);
                // For the PTN vendor both token boxes are limited to the configured PTN length;
                // other vendors keep their existing MaxLength.
                if (User.AuthVendorId == Constants.C_S_VENDOR_PTN)
                {
                    txtOTP.MaxLength = ConfigManager.PTN_LENGTH;
                    txtOTP1.MaxLength = ConfigManager.PTN_LENGTH;
                }
                // The two branches cover every vendor: non-eCipher vendors hide the cipher panel
                // and message, while eCipher users get password captions and the regenerate
                // controls.
                if (User.AuthVendorId != Constants.C_S_VENDOR_ECIPHER)
                {
                    lblOTP.Content =ConfigManager.SECONDLEVELAUTH_OTP_CAPTION;
                    lblCipherMsg.Visibility = System.Windows.Visibility.Collapsed;
                    stkpnlCipher.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (User.AuthVendorId == Constants.C_S_VENDOR_ECIPHER)
                {
                    lblOTP.Content = ConfigManager.ECIPHER_PASSWORD_CAPTION;
                    lblOTP1.Content = ConfigManager.ECIPHER_PASSWORD_CAPTION;
                    stkpnlCipher.Visibility = System.Windows.Visibility.Visible;
                    btnRegenCipher.Content = ConfigManager.GENERATE_CIPHER_CAPTION;
                    // The regenerate button starts visible only when cipher is enabled and
                    // CipherValidity is not 1. For example, CipherValidity 1 hides it, and a
                    // disabled cipher hides it regardless of validity.
                    if (User.IsCipherEnabled)
                    {
                        if (User.CipherValidity == 1)
                        {
                            btnRegenCipher.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else
                        {
                            btnRegenCipher.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    else
                    {
                        btnRegenCipher.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    // Runs after the button visibility is set because a two-field response goes
                    // through DisplayValidation, which may show or collapse btnRegenCipher again.
                    DisplayECipherMsg();

                    // The disclaimer link appears only when the flag is exactly the uppercase
                    // string ON.
                    if (ConfigManager.ECIPHER_TNC_FLAG == "ON")
                        hylbtnCipherDisc.Visibility = System.Windows.Visibility.Visible;
                    else
                        hylbtnCipherDisc.Visibility = System.Windows.Visibility.Collapsed;

                    objAuth.evtGetCipherCoolingPeriodCompleted += new Authentication.GetCipherCoolingPeriodCompleted(objAuth_evtGetCipherCoolingPeriodCompleted);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SecondLevelAuth.xaml.cs", "SecondLevelAuth", ex);
            }


        }

        void SecondLevelAuth_Loaded(object sender, RoutedEventArgs e)
        {
            // Layout is forced before Focus so the token box can take focus as the window appears.
            txtOTP.UpdateLayout();
            txtOTP.Focus();
        }

        /// <summary>
        /// This function call back function on Getting Cipher Cooling Period which in turn calls the generate cipher function
        /// </summary>
        private void objAuth_evtGetCipherCoolingPeriodCompleted(bool DisplayTimer, int CoolingTime)
        {
            // A new Authentication instance is created for each generation request. The timer
            // starts right after GenerateNewCipher is called and does not wait for its completion
            // event. The DisplayTimer parameter hides the field of the same name; StartTimer
            // copies it into the field.
            Authentication objGenerateCipher = new  Authentication();
            objGenerateCipher.evtGenerateCipherCompleted += new Authentication.GenerateCipherCompleted(objAuth_evtGenerateCipherCompleted);
            objGenerateCipher.GenerateNewCipher();
            StartTimer(DisplayTimer, CoolingTime);
        }



        /// <summary>
        /// This function call back function on Generates Cipher which in turn calls the display Cipher message function
        /// </summary>
        private void objAuth_evtGenerateCipherCompleted()
        {
            if (objAuth != null && User.AuthVendorId == Constants.C_S_VENDOR_ECIPHER)
                objAuth.evtGenerateCipherCompleted -= new Authentication.GenerateCipherCompleted(objAuth_evtGenerateCipherCompleted);
            // Re-reads User.CipherRespMsg so the label or validation summary reflects the latest
            // generation result.
            DisplayECipherMsg();
        }

        public string OTPToken
        {
            // Trimmed, so surrounding spaces are never returned; OKButton_Click applies the same
            // trim when checking for an empty token.
            get { return txtOTP.Password.Trim(); }
        }
        public string OTPSynchToken
        {
            get { return txtOTP1.Password.Trim(); }
        }
        #endregion
        /// <summary>
        /// Read by DisplayValidation: the regenerate button is shown there only when this and
        /// User.IsCipherEnabled are both true. DisplayECipherMsg sets it false for a two-field
        /// response with code 9.
        /// </summary>
        public bool IsGenerateCipherEnabled
        {
            get;
            set;
        }
        #region Events Declaration
        /// <summary>
        /// Function is for Displaying the Exception Message
        /// </summary>
        /// <param name="strErrorMsg">Exception Message</param>
        public void DisplayValidation(string strErrorMsg)
        {
            try
            {
                // An empty message leaves the summary and button untouched. A non-empty one
                // replaces any earlier errors, so the summary then holds that single message.
                if (strErrorMsg != string.Empty)
                {
                    stkVsSummary.Visibility = System.Windows.Visibility.Visible;
                    vsSecondLevelAuth.Errors.Clear();
                    ValidationSummaryItem errLogIn = new ValidationSummaryItem();
                    errLogIn.Message = strErrorMsg;
                    vsSecondLevelAuth.Errors.Add(errLogIn);
                    if (IsGenerateCipherEnabled && User.IsCipherEnabled)
                    {
                        btnRegenCipher.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        btnRegenCipher.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    txtOTP.Focus();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DisplayValidation.cs", "DisplayValidation", ex);
            }
        }

        private void btnvsSecondLevelAuth_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Dismisses the summary by clearing its errors and hiding its panel.
                vsSecondLevelAuth.Errors.Clear();
                stkVsSummary.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SecondLevelAuth.xaml.cs", "btnvsSecondLevelAuth_Click", ex);
            }
        }

        /// <summary>
        /// This function validate the OTP Length and shows respective error message
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors from a previous attempt are cleared so the count check below sees only
                // this attempt.
                vsSecondLevelAuth.Errors.Clear();
                ValidationSummaryItem errLogIn = new ValidationSummaryItem();
                if (txtOTP.Password.Trim().Length == 0)
                {
                    errLogIn.Message = ConfigManager.dMsgMaster["OTP5"];
                    vsSecondLevelAuth.Errors.Add(errLogIn);
                    txtOTP.Focus();
                }
                // Only the VERISIGN vendor requires the second synchronization token.
                if (User.AuthVendorId == Constants.C_S_VENDOR_VERISIGN)
                {
                    if (txtOTP1.Password.Trim().Length == 0)
                    {
                        errLogIn.Message = ConfigManager.dMsgMaster["OTP6"];
                        vsSecondLevelAuth.Errors.Add(errLogIn);
                        txtOTP1.Focus();
                    }
                }
                //If User Has Succeeded for Everything
                if (vsSecondLevelAuth.Errors.Count == 0)
                {
                    this.DialogResult = MessageBoxResult.OK;
                }
                else
                {
                    stkVsSummary.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SecondLevelAuth.xaml.cs", "OKButton_Click", ex);
            }
        }

        /// <summary>
        /// This function closes the popup
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Reports Cancel without validating any input.
            this.DialogResult = MessageBoxResult.Cancel;
        }


        /// <summary>
        /// This function invokes the eCipher Disclaimer HTML Page
        /// </summary>
        private void hylbtnCipherDisc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The application root is everything before /ClientBin in the host source address,
                // and the Files path is appended to it. For example, .../app/ClientBin/Main.xap
                // yields .../app/Files/Cipher Terms And Conditions.htm. If /ClientBin is absent,
                // IndexOf returns -1, Substring throws, and the catch below logs the exception.
                string strUri = Application.Current.Host.Source.AbsoluteUri;
                strUri = strUri.Substring(0, strUri.IndexOf("/ClientBin"));
                strUri += "/Files/Cipher Terms And Conditions.htm"; ;

                // Out of browser there is no host page to script, so the document is shown modally
                // in a LanteTorAllied window. The window is centered on the root Grid and is 200
                // pixels smaller than it in each dimension.
                if (Application.Current.IsRunningOutOfBrowser)
                {
                    LanteTorAllied win = new LanteTorAllied(strUri);
                    win.Header = "Terms and Conditons";
                    // A root visual that is not a Grid makes this null, and the resulting
                    // exception is logged by the catch.
                    Grid objLayoutRoot = Application.Current.RootVisual as Grid;
                    win.Height = objLayoutRoot.ActualHeight - 200;
                    win.Width = objLayoutRoot.ActualWidth - 200;
                    win.Position(Anchor.Center, objLayoutRoot, Anchor.Center);
                    win.ShowModal();
                }
                else
                {
                    // In the browser, a JavaScript function named InvokeCipherDisclaimer on the
                    // host page receives the URI followed by the remaining arguments in this
                    // order.
                    HtmlPage.Window.Invoke("InvokeCipherDisclaimer", new object[] { strUri, "CipherDisclaimer", "Terms and Conditons", null, null });
                }

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SecondLevelAuth.xaml.cs", "hylbtnCipherDisc_Click", ex);
            }
        }


        /// <summary>
        /// This function check eCipher server status and show respective message and Regenerate Button
        /// </summary>
        private void DisplayECipherMsg()
        {
            string strMsg = string.Empty;
            if (User.CipherRespMsg != string.Empty)
            {
                // The response is pipe-delimited and matched by field count and code values. Six
                // or more fields with field 0 "0" and field 5 "3" show field 1. Five or more
                // fields with field 0 "3" and field 4 "3" show field 3. Exactly two fields send
                // field 1 to the validation summary. For example, 0|Text|a|b|c|3 shows Text, while
                // 9|Text sends Text to the summary.
                string[] strMsgArray = User.CipherRespMsg.Split(Convert.ToChar("|"));

                if (strMsgArray.Length > 5 && strMsgArray[0] == "0" && strMsgArray[5] == "3")
                    strMsg = strMsgArray[1];
                else if (strMsgArray.Length > 4 && strMsgArray[0] == "3" && strMsgArray[4] == "3")
                    strMsg = strMsgArray[3];
                else if (strMsgArray.Length == 2)
                {
                    if (strMsgArray[0] == "9" && User.IsCipherEnabled)
                    {
                        // Cleared before DisplayValidation runs so that call collapses the
                        // regenerate button.
                        IsGenerateCipherEnabled = false;
                    }
                    DisplayValidation(strMsgArray[1]);
                }

            }
            else
            {
                strMsg = string.Empty;
            }

            // Any other response shape leaves strMsg empty, so the label is collapsed.
            lblCipherMsg.Visibility = strMsg != string.Empty ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            lblCipherMsg.Content = strMsg;
        }

        /// <summary>
        /// This function invoke the web service to get eCipher Regeneration cooling period
        /// </summary>
        private void GetECipherCoolingPeriod()
        {
            try
            {
                // The result is handled by objAuth_evtGetCipherCoolingPeriodCompleted, which the
                // constructor subscribes for eCipher users.
                objAuth.GetCipherCoolingPeriod();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SecondLevelAuth.xaml.cs", "GetECipherCoolingPeriod", ex);
            }
        }


        /// <summary>
        /// This funtion start the timer in popup and enable the regenerate cipher button when timeout
        /// </summary>
        public void StartTimer(bool bDisplayTimer, int CoolingPeriod)
        {
            // DispatcherTimer ticks on the UI thread, so Each_Tick can update the button directly.
            myDispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            DisplayTimer = bDisplayTimer;
            nCoolingPeriod = CoolingPeriod;
            // The counter starts at the cooling period and drops by one each second. For example,
            // 3 shows captions ending in 3, 2 and 1, then restores the plain caption and
            // re-enables the button on the third tick.
            iCounter = nCoolingPeriod;
            btnRegenCipher.IsEnabled = false;
            if (bDisplayTimer)
                btnRegenCipher.Content = ConfigManager.GENERATE_CIPHER_CAPTION + " in " + iCounter.ToString();
            myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1);
            myDispatcherTimer.Tick += new EventHandler(Each_Tick);
            myDispatcherTimer.Start();
        }

        public void Each_Tick(object sender, EventArgs evtargs)
        {
            // Both counting branches decrement once per tick and differ only in caption. A counter
            // already at zero, as with a cooling period of 0, falls to the last branch, so the
            // button re-enables on the first tick.
            if (DisplayTimer && iCounter != 0)
            {
                iCounter--;
                btnRegenCipher.Content = ConfigManager.GENERATE_CIPHER_CAPTION + " in " + iCounter.ToString();
            }
            else if (!DisplayTimer && iCounter != 0)
            {
                iCounter--;
                btnRegenCipher.Content = ConfigManager.GENERATE_CIPHER_CAPTION;
            }
            else
            {
                iCounter = 0;
            }

            if (iCounter == 0)
            {
                myDispatcherTimer.Stop();
                // Removing a new delegate for the same method and target detaches the handler
                // added in StartTimer.
                myDispatcherTimer.Tick -= new EventHandler(Each_Tick);

                btnRegenCipher.Content = ConfigManager.GENERATE_CIPHER_CAPTION;
                btnRegenCipher.IsEnabled = true;
                // Even after the wait ends, a response whose field 4 equals
                // C_S_ECIPHER_MAX_ATTEMPT_ERROR keeps the button disabled; responses with fewer
                // than five fields skip this check.
                if (!string.IsNullOrEmpty(User.CipherRespMsg))
                {
                    string[] strMsgArray = User.CipherRespMsg.Split(Convert.ToChar("|"));
                    if (strMsgArray.Length >= 5)
                        if (strMsgArray[4] == Constants.C_S_ECIPHER_MAX_ATTEMPT_ERROR) //Disabling regenerate button after Max count exceeds
                            btnRegenCipher.IsEnabled = false;
                }

            }
            else
                btnRegenCipher.IsEnabled = false;
        }


        /// <summary>
        /// This funtion get the eCipher regeneration cooling period from the server
        /// </summary>
        private void btnRegenCipher_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click only requests the cooling period; generation and the countdown follow
                // from that request's completion handler.
                RegenCounter++;
                GetECipherCoolingPeriod();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SecondLevelAuth.xaml.cs", "btnRegenCipher_Click", ex);
            }
        }
        #endregion
    }
}
