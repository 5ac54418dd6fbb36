/*
 * Holds the brokerage charge settings for one market segment and exchange: a percentage rate, a
 * flat value and a minimum flat value. No calculation is applied to them here.
 */
namespace IxtaVel.Common
{
    public class BrokerageDetails
    {
        string mktSegId;
        public string MktSegId
        {
            get { return mktSegId; }
            set { mktSegId = value; }
        }

        string exchange;
        public string Exchange
        {
            get { return exchange; }
            set { exchange = value; }
        }

        /// <summary>
        /// A plain double with no range check, and nothing here says whether it is a fraction or a
        /// whole percent.
        /// </summary>
        double brokeragePercent;
        public double BrokeragePercent
        {
            get { return brokeragePercent; }
            set { brokeragePercent = value; }
        }

        double flatValue;
        public double FlatValue
        {
            get { return flatValue; }
            set { flatValue = value; }
        }

        double minFlatValue;
        public double MinFlatValue
        {
            get { return minFlatValue; }
            set { minFlatValue = value; }
        }
    }
}
