using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Input;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
  internal class AboutViewModel : IAboutViewModel
  {
    #region Fields

    private RelayCommand navigateToUriCommand;

    #endregion

    #region Properties

    /// <summary>
    /// Gets header view title
    /// </summary>
    public string ViewTitle
    {
      get
      {
        return string.Format(SellaVan.Common.Utils.Properties.Resources.AboutCaption, Program.Instance.Environment.ApplicationName);
      }
    }

    public string ProductName
    {
      get
      {
        // Only the first matching attribute is used; if the attribute is absent, the property
        // returns an empty string.
        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);

        if (attributes.Length == 0)
        {
          return string.Empty;
        }

        return ((AssemblyProductAttribute)attributes[0]).Product;
      }
    }

    public string ProductVersion
    {
      get
      {
        Version version = Assembly.GetExecutingAssembly().GetName().Version;
        // All four version parts are joined with dots, so version 2.1 with build 0 and revision 0
        // shows as 2.1.0.0.
        return string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
      }
    }

    public string Copyright
    {
      get
      {
        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

        if (attributes.Length == 0)
        {
          return string.Empty;
        }

        return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
      }
    }

    public string CompanyName
    {
      get
      {
        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

        if (attributes.Length == 0)
        {
          return string.Empty;
        }

        return ((AssemblyCompanyAttribute)attributes[0]).Company;
      }
    }

    public string CompanySite
    {
      get
      {
        return Program.Instance.Environment.CompanySite;
      }
    }

    public Uri CompanySiteUri
    {
      get
      {
        return new Uri(string.Format("http://{0}", Program.Instance.Environment.CompanySite));
      }
    }

    public ICommand NavigateToUriCommand
    {
      get
      {
        // The command is created on first read and cached; running it passes the site address to
        // Process.Start.
        return navigateToUriCommand ?? (navigateToUriCommand = new RelayCommand(() => Process.Start(CompanySiteUri.ToString())));
      }
    }

    #endregion
  }
}
