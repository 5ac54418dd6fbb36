/*
 * A window that, when built, points AlliedContainer at the given URL. new Uri throws if the string
 * is not a valid absolute URI.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using C1.Silverlight;

namespace IxtaVel
{
    public partial class LanteTorAllied : C1Window
    {
        public LanteTorAllied(string strHostUrl)
        {
            InitializeComponent();
            AlliedContainer.Source = new Uri(strHostUrl);            
        }
    }
}
