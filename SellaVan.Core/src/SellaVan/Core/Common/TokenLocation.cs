/*
 * Where a core token came from: the id of the math token and the id of its region (line).
 */
using System;

namespace SellaVan.Core.Common
{
  [Serializable]
  public class TokenLocation
  {
    internal Guid tokenId;
    internal string lineId;

    public TokenLocation(Guid tokenId, string lineId)
    {
      this.tokenId = tokenId;
      this.lineId = lineId;
    }

    public Guid TokenId
    {
      get { return this.tokenId; }
    }

    public string LineId
    {
      get { return this.lineId; }
    }
  }
}
