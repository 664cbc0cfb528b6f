/*
 * Read-only contract for an about view: every member is get-only, exposing product and company
 * strings, the site as both text and Uri, plus one navigation command.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IAboutViewModel
    {
        string ViewTitle { get; }

        string ProductName { get; }

        string ProductVersion { get; }

        string Copyright { get; }

        string CompanyName { get; }

        string CompanySite { get; }

        Uri CompanySiteUri { get; }

        ICommand NavigateToUriCommand { get; }
    }
}
