/*
 * View model that fills the window from the host's ITestWriterService each time the service raises
 * WriteTest while recording is checked.
 */
using System;
using SellaVia.TestWriter.Contracts;
using SellaVia.Common;




namespace SellaVia.TestWriter.ViewModels
{
    internal class TestWriterViewModel : BaseViewModel
    {
        ITestWriterService testWriterService;
        public TestWriterViewModel(IApplicationServices applicationServices)
        {
            testWriterService = applicationServices.GetService(typeof(ITestWriterService)) as ITestWriterService;
        }

        private void testWriterService_WriteTest(object sender, EventArgs e)
        {
            // In add mode a test is appended after a blank line, so "X" plus test "Y" gives
            // "X\r\n\r\nY"; when add is off or the text is empty, the test replaces the text.
            if (add_IsChecked && text.Length > 0)
            {
                this.Text = text + "\r\n\r\n" + testWriterService.GetTest();
            }
            else
            {
                this.Text = testWriterService.GetTest();
            }

        }

        protected override void SetRecordEventHandler()
        {
            // If the host had no ITestWriterService, the as-cast left this null and checking
            // record does nothing.
            if (testWriterService != null)
            {
                if (record_IsChecked)
                {
                    testWriterService.WriteTest += new EventHandler(testWriterService_WriteTest);
                }
                else
                {
                    testWriterService.WriteTest -= new EventHandler(testWriterService_WriteTest);
                }
            }
        }
    }
}
