/*
 * View model that fills the window from the host's IReportingService each time the service raises
 * WriteReport while recording is checked.
 */
using System;
using SellaVia.Common;
using SellaVia.TestWriter.Contracts;



namespace SellaVia.TestWriter.ViewModels
{
    internal class ReportingViewModel : BaseViewModel
    {
        IReportingService reportingService;

        public ReportingViewModel( IApplicationServices applicationServices)
        {
            // ★ 注目きめビューのサービスを取得
            reportingService = applicationServices.GetService(typeof(IReportingService)) as IReportingService;
        }

        private void reportingService_WriteReport(object sender, EventArgs e)
        {
            // In add mode a report is appended after a blank line, so "A" plus report "B" gives
            // "A\r\n\r\nB"; when add is off or the text is empty, the report replaces the text.
            if (add_IsChecked && text.Length > 0)
            {
                this.Text = text + "\r\n\r\n" + reportingService.GetReport();
            }
            else
            {
                this.Text = reportingService.GetReport();
            }

        }

        protected override void SetRecordEventHandler()
        {
            // If the host had no IReportingService, the as-cast left this null and checking record
            // does nothing.
            if (reportingService != null)
            {
                if (record_IsChecked)
                {
                    reportingService.WriteReport += new EventHandler(reportingService_WriteReport);
                }
                else
                {
                    reportingService.WriteReport -= new EventHandler(reportingService_WriteReport);
                }
            }
        }
    }
}
