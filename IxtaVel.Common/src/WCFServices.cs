using System;
using System.Windows;
using System.Windows.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using IxtaVel.Common.LanteTorWCF;


namespace IxtaVel.Common
{
  /// <summary>
  /// Client for the LanteTorWCF service whose address is derived from the page that hosts the
  /// application, so one build works under any host or virtual directory.
  /// </summary>
  public class WCFClient : LanteTorWCFClient
  {
    // The client has no configuration file: binding and address go to the base constructor.
    public WCFClient()
      : base(CommonMethods.GetBindings(ServiceUri(), Application.Current.IsRunningOutOfBrowser), new EndpointAddress(ServiceUri()))
    {
    }

    static Uri ServiceUri()
    {
      #region Uri & Endpoint Configuration
      string strurl;
      strurl = Application.Current.Host.Source.AbsoluteUri;
      strurl = strurl.Substring(0, strurl.IndexOf("/ClientBin")) +"/WCF/LanteTorWCF.svc";
      return new System.Uri(strurl);
      #endregion
    }
  }

  /// <summary>
  /// Key/value pair with settable properties for list items; unlike a dictionary it does not
  /// enforce unique keys.
  /// </summary>
  public class SLDictionary
  {
    private string sKey;
    private string sValue;
    public string Key
    {
      get { return sKey; }
      set { sKey = value; }
    }
    public string Value
    {
      get { return sValue; }
      set { sValue = value; }
    }
    public SLDictionary(string strKey, string strValue)
    {
      Key = strKey;
      Value = strValue;
    }
  }
  //Added to convert bool to visibility
  public class BoolToVisibilityConverter : System.Windows.Data.IValueConverter
  {
    private bool isReversed;
    public bool IsReversed
    {
      get { return isReversed; }
      set { this.isReversed = value; }
    }
    /// <summary>
    /// Casts the bound value straight to bool, so a null or non-bool value throws instead of
    /// mapping to Collapsed.
    /// </summary>
    public object Convert(object value,
                          System.Type targetType,
                          object parameter,
                          System.Globalization.CultureInfo culture)
    {
      bool valueAsBool = (bool)value;
      // IsReversed flips the result so one converter can show an element when the flag is false.
      if (IsReversed) valueAsBool = !valueAsBool;
      if (valueAsBool) return Visibility.Visible; else return Visibility.Collapsed;
    }
    /// <summary>
    /// The conversion is one-way; two-way bindings get null back.
    /// </summary>
    public object ConvertBack(object value,
                              System.Type targetType,
                              object parameter,
                              System.Globalization.CultureInfo culture)
    {
      return null;
    }
  }

}
