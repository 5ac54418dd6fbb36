using System;
namespace IxtaVel.Common
{
    /// <summary>
    /// Represents online response message from server
    /// </summary>
    public class OnlineResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineResponse"/> class.
        /// </summary>
        public OnlineResponse()
        {
            // Strings start empty rather than null. AlertTriggerCondition and LogOffOnSocket are
            // not set and stay null and false.
            MsgCode = string.Empty;
            MsgData = string.Empty;
            MsgTime = string.Empty;
            MsgCategory = string.Empty;
            OrderSide = string.Empty;
            SubMsgCategory = string.Empty;
            AlertMode = 0;
            AlertSubject = string.Empty;
            OrderType = 0;
            // Taken from ConfigManager when the object is created; a later change to that setting
            // does not reach existing instances.
            BrokerCalls_Caption = ConfigManager.BROKER_CALLS_CAPTION;
        }
        /// <summary>
        /// MsgCode carries codes such as "109", which the logger sends after the third connection
        /// failure.
        /// </summary>
        private string strMsgCode;

        /// <summary>
        /// Gets or sets the STR msg code.
        /// </summary>
        /// <value>The STR msg code.</value>
        public string MsgCode
        {
            get { return strMsgCode; }
            set { strMsgCode = value; }
        }
        private string strMsgData;

        /// <summary>
        /// Gets or sets the STR msg data.
        /// </summary>
        /// <value>The STR msg data.</value>
        public string MsgData
        {
            get { return strMsgData; }
            set { strMsgData = value; }
        }
        private string strMsgTime;

        /// <summary>
        /// Gets or sets the STR msg time.
        /// </summary>
        /// <value>The STR msg time.</value>
        public string MsgTime
        {
            get { return strMsgTime; }
            set { strMsgTime = value; }
        }
        private string strMsgCategory;

        /// <summary>
        /// Gets or sets the category of the STR MSG.
        /// </summary>
        /// <value>The category of the STR MSG.</value>
        public string MsgCategory
        {
            get { return strMsgCategory; }
            set { strMsgCategory = value; }
        }
        private string strOrderSide;

        /// <summary>
        /// Gets or sets the STR order side.
        /// </summary>
        /// <value>The STR order side.</value>
        public string OrderSide
        {
            get { return strOrderSide; }
            set { strOrderSide = value; }
        }
        private string strBrokerCalls_Caption;

        /// <summary>
        /// Gets or sets the STR broker calls_ caption.
        /// </summary>
        /// <value>The STR broker calls_ caption.</value>
        public string BrokerCalls_Caption
        {
            get { return strBrokerCalls_Caption; }
            set { strBrokerCalls_Caption = value; }
        }
        private string strSubMsgCategory;

        /// <summary>
        /// Gets or sets the category of the STR sub MSG.
        /// </summary>
        /// <value>The category of the STR sub MSG.</value>
        public string SubMsgCategory
        {
            get { return strSubMsgCategory; }
            set { strSubMsgCategory = value; }
        }
        private int iAlertMode;

        /// <summary>
        /// Gets or sets the i alert mode.
        /// </summary>
        /// <value>The i alert mode.</value>
        public int AlertMode
        {
            get { return iAlertMode; }
            set { iAlertMode = value; }
        }
        private string strAlertSubject;

        /// <summary>
        /// Gets or sets the STR alert subject.
        /// </summary>
        /// <value>The STR alert subject.</value>
        public string AlertSubject
        {
            get { return strAlertSubject; }
            set { strAlertSubject = value; }
        }

        private string strAlertTriggerCondition;

        /// <summary>
        /// Gets or sets the STR alert trigger condition.
        /// </summary>
        /// <value>The STR alert trigger condition.</value>
        public string AlertTriggerCondition
        {
            get { return strAlertTriggerCondition; }
            set { strAlertTriggerCondition = value; }
        }
        private int iOrderType;

        /// <summary>
        /// Gets or sets the i order type.
        /// </summary>
        /// <value>The i order type.</value>
        public int OrderType
        {
            get { return iOrderType; }
            set { iOrderType = value; }
        }

        private Boolean bLogOffOnSocket;

        /// <summary>
        /// Gets or sets a value indicating whether [log off on socket].
        /// </summary>
        /// <value><c>true</c> if [log off on socket]; otherwise, <c>false</c>.</value>
        public Boolean LogOffOnSocket
        {
            get { return bLogOffOnSocket; }
            set { bLogOffOnSocket = value; }
        }
    }
}
