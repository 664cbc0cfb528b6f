using System.Collections.Generic;
using SellaVan.Common.Regions.RegionTokens;

namespace SellaVan.Model.Document
{
    internal partial class CalculationWorker
    {
        /// <summary>
        /// Hands the cached results, drawings and messages to every region token,
        /// the ones nested in containers included.
        /// </summary>
        void UpdateData(IEnumerable<IRegionToken> regionTokens)
        {
            if (regionTokens == null)
            {
                return;
            }

            foreach (var token in regionTokens)
            {
                UpdateData(token);

                if (token is IContainerRegionToken)
                {
                    UpdateData((token as IContainerRegionToken).Tokens);
                }
            }
        }
    }
}
