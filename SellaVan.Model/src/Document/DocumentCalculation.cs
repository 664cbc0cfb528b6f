/*
 * Wraps a CalculationProvider built for one document and forwards calculation requests to it.
 * Calculate is the guarded path. It runs only when the document is not loading and automatic
 * calculation is on, and it logs any exception instead of throwing. ForceCalculate, CalculateSync
 * and CalculationAbort go straight to the provider.
 */
namespace SellaVan.Model.Document
{
	using System;
	using SellaVan.Common.Calculator;
	using SellaVan.Common.Document;
	using SellaVan.Common.Utils;
	using SellaVan.Common.Utils.ExceptionHandling;

	public class DocumentCalculation : IDocumentCalculation
	{
		#region Fields

		private readonly IDocumentEntity documentEntity;
		private CalculationProvider provider;

		#endregion

		public DocumentCalculation(IDocumentEntity documentEntity)
		{
			this.documentEntity = documentEntity;
			this.provider = new CalculationProvider(documentEntity);
		}

		/// <summary>
		/// Skips the loading and automatic-calculation checks and lets provider exceptions reach
		/// the caller.
		/// </summary>
		public void ForceCalculate()
		{
			this.provider.Calculate();
		}

		public void CalculateSync()
		{
			this.provider.CalculateSync();
		}

		public void Calculate()
		{
			try
			{
				// Only update calculation information when document has finished loading.
				if (this.documentEntity.IsLoading == false)
				{
					// Only update calculation information when automatic calculation is enabled.
					if (Program.Instance.Environment.AutomaticCalculation == true)
					{
						this.provider.Calculate();
					}
				}
			}
			catch (Exception exception)
			{
				ExceptionHandlingBackground.HandleException(exception, "LogOnly Policy");
			}
		}

		public void CalculationAbort()
		{
			this.provider.CalculationAbort();
		}

		public bool IsCalculationInProgress
		{
			get
			{
				return provider.IsRunning;
			}
		}
	}
}
