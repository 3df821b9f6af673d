using System;



namespace SellaVia.TestWriter.Contracts
{
    /// <summary>
    /// The host's source of report text; the host implements it and hands it in through GetService.
    /// </summary>
    public interface IReportingService
    {
        /// <summary>
        /// Raised when the host has a new report text.
        /// </summary>
        event EventHandler WriteReport;

        string GetReport();
    }
}
