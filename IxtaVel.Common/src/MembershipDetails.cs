/*
 * Holds four string values for a membership (MemberId, ExchangeName, SId and SName) as a plain
 * get/set container. It does no validation, has no defaults and has no behaviour beyond storing
 * what callers assign.
 */
using System.Windows.Controls;
using System.Windows;



namespace IxtaVel.Common
{
    public class MembershipDetails
    {
        /// <summary>
        /// The backing fields start as null and are stored exactly as assigned, with no trimming or
        /// checks, so callers must handle null for any value that was never set.
        /// </summary>
        private string m_strMemberId;
        private string m_strExchangeName;
        private string m_strsId;
        private string m_strsName;

        public string MemberId
        {
            get
            {
                return m_strMemberId;
            }

            set
            {
                m_strMemberId = value;
            }
        }

        public string ExchangeName
        {
            get
            {
                return m_strExchangeName;
            }

            set
            {
                m_strExchangeName = value;
            }
        }

        public string SId
        {
            get
            {
                return m_strsId;
            }

            set
            {
                m_strsId = value;
            }
        }

        public string SName
        {
            get
            {
                return m_strsName;
            }

            set
            {
                m_strsName = value;
            }
        }
    }
}
