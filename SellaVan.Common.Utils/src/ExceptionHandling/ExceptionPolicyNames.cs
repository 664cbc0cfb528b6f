namespace SellaVan.Common.Utils.ExceptionHandling
{
    /// <summary>
    /// Represent names of policies
    /// </summary>
    public class ExceptionPolicyNames
    {
        /// <summary>
        /// Logging policy
        /// </summary>
        public const string LogOnly = "LogOnly Policy";      

        /// <summary>
        /// Logging and rethrow policy
        /// </summary>
        public const string Rethrow = "Rethrow Policy";     
    }
}
