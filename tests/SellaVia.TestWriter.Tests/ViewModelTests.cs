/*
 * These tests drive the two view models through the stub host's HostServices, whose Write stores
 * one text and raises both WriteTest and WriteReport. Each test sets the view model's
 * Record_IsChecked and Add_IsChecked flags, then pushes texts and checks the resulting Text. The
 * tests cover replacing versus appending, stopping, recording twice, clearing, and a host that
 * offers no service.
 */
using System;
using Host;
using SellaVia.Common;
using SellaVia.TestWriter.ViewModels;
using Xunit;



namespace SellaVia.TestWriter.Tests
{
    public class ViewModelTests
    {
        /// <summary>
        /// A host that offers no service.
        /// </summary>
        private class NoServices : IApplicationServices
        {
            /// <summary>
            /// Gives null for every type, so a view model built on it gets neither service.
            /// </summary>
            public object GetService(Type serviceType)
            {
                return null;
            }
        }

        [Fact]
        public void TestWriter_Record_ShowsTheHostsTexts()
        {
            HostServices services = new HostServices();
            AssertRecords(new TestWriterViewModel(services), services);
        }

        [Fact]
        public void Reporting_Record_ShowsTheHostsTexts()
        {
            HostServices services = new HostServices();
            AssertRecords(new ReportingViewModel(services), services);
        }

        [Fact]
        public void Clear_EmptiesTextAndNotifies()
        {
            HostServices services = new HostServices();
            TestWriterViewModel viewModel = new TestWriterViewModel(services);
            // Recording before Write gives Text the value "A", so Clear has text to empty.
            viewModel.Record_IsChecked = true;
            services.Write("A");

            // Fails unless Clear raises PropertyChanged naming "Text".
            Assert.PropertyChanged(viewModel, "Text", () => viewModel.Clear());
            Assert.Equal(string.Empty, viewModel.Text);
        }

        [Fact]
        public void Record_WithoutTheService_DoesNothing()
        {
            TestWriterViewModel testWriter = new TestWriterViewModel(new NoServices());
            ReportingViewModel reporting = new ReportingViewModel(new NoServices());

            testWriter.Record_IsChecked = true;
            testWriter.Record_IsChecked = false;
            reporting.Record_IsChecked = true;
            reporting.Record_IsChecked = false;

            // Toggling Record with no service must not throw and must leave Text empty.
            Assert.Equal(string.Empty, testWriter.Text);
            Assert.Equal(string.Empty, reporting.Text);
        }

        /// <summary>
        /// Serves both view models through BaseViewModel, since one Write raises both services'
        /// events.
        /// </summary>
        private static void AssertRecords(BaseViewModel viewModel, HostServices services)
        {
            viewModel.Add_IsChecked = true;
            viewModel.Record_IsChecked = true;
            services.Write("A");
            // Empty text is replaced, not appended to.
            Assert.Equal("A", viewModel.Text);
            services.Write("B");
            // With Add on, "B" follows "A" after a blank line: "A", CRLF, CRLF, "B".
            Assert.Equal("A\r\n\r\nB", viewModel.Text);

            viewModel.Add_IsChecked = false;
            services.Write("C");
            // With Add off, a new text replaces the old one.
            Assert.Equal("C", viewModel.Text);

            viewModel.Record_IsChecked = false;
            services.Write("D");
            Assert.Equal("C", viewModel.Text);

            // Recording again listens once, however often Record is set.
            viewModel.Add_IsChecked = true;
            viewModel.Record_IsChecked = true;
            viewModel.Record_IsChecked = true;
            services.Write("E");
            // A second subscription would append "E" twice.
            Assert.Equal("C\r\n\r\nE", viewModel.Text);
        }
    }
}
