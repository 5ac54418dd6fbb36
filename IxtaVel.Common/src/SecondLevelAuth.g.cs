// InitializeComponent of SecondLevelAuth.xaml as a Silverlight build generates it (no build step here writes it).
namespace IxtaVel.Common
{
    public partial class SecondLevelAuth : C1.Silverlight.C1Window
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Grid SecondLevelAuthLayoutRoot;
        internal System.Windows.Controls.Label lblOTPMsg;
        internal System.Windows.Controls.Label lblCipherMsg;
        internal System.Windows.Controls.Label lblOTP;
        internal System.Windows.Controls.PasswordBox txtOTP;
        internal System.Windows.Controls.Label lblOTP1;
        internal System.Windows.Controls.PasswordBox txtOTP1;
        internal System.Windows.Controls.Grid stkpnlCipher;
        internal System.Windows.Controls.HyperlinkButton hylbtnCipherDisc;
        internal System.Windows.Controls.Button btnRegenCipher;
        internal System.Windows.Controls.TextBlock txtCoolingPeriod;
        internal System.Windows.Controls.StackPanel stkVsSummary;
        internal System.Windows.Controls.ValidationSummary vsSecondLevelAuth;
        internal System.Windows.Controls.Button btnvsSecondLevelAuth;
        internal System.Windows.Controls.Button OKButton;
        internal System.Windows.Controls.Button CancelButton;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/IxtaVel.Common;component/src/SecondLevelAuth.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.SecondLevelAuthLayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("SecondLevelAuthLayoutRoot")));
            this.lblOTPMsg = ((System.Windows.Controls.Label)(this.FindName("lblOTPMsg")));
            this.lblCipherMsg = ((System.Windows.Controls.Label)(this.FindName("lblCipherMsg")));
            this.lblOTP = ((System.Windows.Controls.Label)(this.FindName("lblOTP")));
            this.txtOTP = ((System.Windows.Controls.PasswordBox)(this.FindName("txtOTP")));
            this.lblOTP1 = ((System.Windows.Controls.Label)(this.FindName("lblOTP1")));
            this.txtOTP1 = ((System.Windows.Controls.PasswordBox)(this.FindName("txtOTP1")));
            this.stkpnlCipher = ((System.Windows.Controls.Grid)(this.FindName("stkpnlCipher")));
            this.hylbtnCipherDisc = ((System.Windows.Controls.HyperlinkButton)(this.FindName("hylbtnCipherDisc")));
            this.btnRegenCipher = ((System.Windows.Controls.Button)(this.FindName("btnRegenCipher")));
            this.txtCoolingPeriod = ((System.Windows.Controls.TextBlock)(this.FindName("txtCoolingPeriod")));
            this.stkVsSummary = ((System.Windows.Controls.StackPanel)(this.FindName("stkVsSummary")));
            this.vsSecondLevelAuth = ((System.Windows.Controls.ValidationSummary)(this.FindName("vsSecondLevelAuth")));
            this.btnvsSecondLevelAuth = ((System.Windows.Controls.Button)(this.FindName("btnvsSecondLevelAuth")));
            this.OKButton = ((System.Windows.Controls.Button)(this.FindName("OKButton")));
            this.CancelButton = ((System.Windows.Controls.Button)(this.FindName("CancelButton")));
        }
    }
}
