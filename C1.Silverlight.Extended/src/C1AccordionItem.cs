using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Automation.Peers;
using C1.Silverlight;
using C1.Silverlight.Automation;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// A C1AccordionItem is a ContentControl.
	/// It is composed of two parts, the header and the content.
	/// </summary>
	public class C1AccordionItem : C1Expander
	{
		/// <summary>
		/// The base class keeps its own private _peer, so this field keeps the accordion item's
		/// peer separately.
		/// </summary>
		private AutomationPeer _peer;




		/// <summary>
		/// Creates System.Windows.Automation.Peers.C1AccordionItemAutomationPeer for
		/// this C1AccordionItem instance.
		/// </summary>
		/// <returns>
		/// The automation peer for this instance of C1AccordionItem.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			// If the factory returns no peer for C1AccordionItem, the base method is called and
			// may return a C1Expander peer.
			if (_peer == null)
				_peer = AutomationPeerFactory.CreateAutomationPeer(this,
					typeof(C1AccordionItem));
			return _peer ?? base.OnCreateAutomationPeer();
		}


	    #region Protected Methods        

	    private void OnAfterApplyTemplate()
	        {
	        }
	    #endregion Protected Methods






	    #region Constructor


	    /// <summary>
	    /// Initializes a new instance of the C1AccordionItem class.
	    /// </summary>
	    public C1AccordionItem()
	        {
	        // DefaultStyleKey is overridden in the constructor
	        // so that the framework can find the control's generic style
	        // and apply it to instances of the control.
	        DefaultStyleKey = typeof(C1AccordionItem);
	        }

	    #endregion Constructor


        #region templatable

        public override void OnApplyTemplate()
        {
            // errors is never filled here, so the error branch below does not run; the
            // required-part check happens inside base.OnApplyTemplate.
            string errors = String.Empty;
            base.OnApplyTemplate();
            
            if (!string.IsNullOrEmpty(errors))
            {
                if ( Template == null )                
                    return;
                if (!PlatformIndependent.IsInDesignMode(this))
                    throw new InvalidOperationException(
                string.Format(CultureInfo.InvariantCulture,
                "Template cannot be applied to C1AccordionItem.\nDetails: {0}", errors));
            }
            else
            {
                OnAfterApplyTemplate();
            }
        }

            #endregion templatable
}
}
