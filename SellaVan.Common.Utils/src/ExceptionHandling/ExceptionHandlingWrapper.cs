/*
 * Applies an Enterprise Library exception policy and returns its result. If the policy itself
 * throws, it shows an unexpected-exception dialog naming the policy and returns false.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.ExceptionHandling
{
    public class ExceptionHandlingWrapper
    {
        public static bool HandleException(Exception ex, string policyName)
        {
            try
            {
                return ExceptionPolicy.HandleException(ex, policyName);
            }
            catch
            {   
                // This is last resort so display an exception; nothing is ended here
                DisplayUnexpectedException(policyName);               
            }

            return false;
        }

        public static void DisplayUnexpectedException(string policyName)
        {
            // The policy name is formatted into the resource message.
            string message = String.Format(Resources.MessageUnexpectedException, policyName);
            Program.Instance.UI.Dialogs.ShowOkDialog(message, Program.Instance.Environment.ApplicationName , SellaVan.Common.Application.DialogIcons.Error);
        }
    }
}
