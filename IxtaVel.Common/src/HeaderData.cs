/*
 * Carries header layout data: a list of IntroductionTextBoxObject entries and a width, both plain
 * get/set properties.
 */
using System.Collections.Generic;

namespace IxtaVel.Common
{
    public class HeaderData
    {
        private List<IntroductionTextBoxObject> _HeaderText;
        public List<IntroductionTextBoxObject> HeaderText
        {
            get
            {
                return _HeaderText;
            }
            set
            {
                _HeaderText = value;
            }
        }

        private double _Width;


        public double Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }


        public HeaderData()
        {
            // Starts with an empty list so callers can add entries right away. The setter can
            // still replace the list, null included.
            HeaderText = new List<IntroductionTextBoxObject>();
        }
    }
}
