using System;



namespace SellaVia.TestWriter.Contracts
{
    /// <summary>
    /// The host's source of test text; the host implements it and hands it in through GetService.
    /// </summary>
    public interface ITestWriterService
    {
        /// <summary>
        /// Raised when the host has a new test text.
        /// </summary>
        event EventHandler WriteTest;

        string GetTest();
    }
}
