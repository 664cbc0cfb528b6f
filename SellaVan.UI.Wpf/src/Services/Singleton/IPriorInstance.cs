/*
 * WCF contract through which a caller passes a working directory and arguments, and reads or sets
 * an active flag.
 */
using System;
using System.ServiceModel;

namespace SellaVan.UI.Wpf.Services.Singleton {
    [ServiceContract]
    public interface IPriorInstance {
        [OperationContract]
        void Signal(String currentDirectory,String[] parameters);
        /// <summary>
        /// Without OperationContract, WCF does not expose Run to remote callers.
        /// </summary>
        int Run();
        [OperationContract]
        bool IsActive();
        [OperationContract]
        void SetActive(bool active);
    }
}
