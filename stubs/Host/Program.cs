// Stand-in for the host application: it loads the plug-ins, offers them the two services and
// hands each line of standard input to those services. It is not the real host.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using SellaVia.Common;
using SellaVia.TestWriter.Contracts;
using SellaVia.TestWriter.PlugIn;



namespace Host
{
    /// <summary>
    /// The host's services: one object serves ITestWriterService and IReportingService.
    /// </summary>
    public class HostServices : IApplicationServices, ITestWriterService, IReportingService
    {
        private string text = string.Empty;

        public event EventHandler WriteTest;
        public event EventHandler WriteReport;

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(ITestWriterService) || serviceType == typeof(IReportingService))
            {
                return this;
            }
            return null;
        }

        public string GetTest()
        {
            return this.text;
        }

        public string GetReport()
        {
            return this.text;
        }

        /// <summary>
        /// Keeps the text and tells both services' listeners of it.
        /// </summary>
        public void Write(string text)
        {
            this.text = text;
            this.WriteTest?.Invoke(this, EventArgs.Empty);
            this.WriteReport?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            application.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            HostServices services = new HostServices();
            Dictionary<string, IPlugIn> plugIns = new Dictionary<string, IPlugIn>();
            foreach (Type type in typeof(TestWriterPlugIn).Assembly.GetTypes())
            {
                PlugInNameAttribute attribute = (PlugInNameAttribute)Attribute.GetCustomAttribute(type, typeof(PlugInNameAttribute));
                if (attribute != null)
                {
                    IPlugIn plugIn = (IPlugIn)Activator.CreateInstance(type);
                    plugIn.Activate(services);
                    plugIns.Add(attribute.Name, plugIn);
                    Console.WriteLine(attribute.Name);
                }
            }

            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string text = line;
                    application.Dispatcher.Invoke(() =>
                    {
                        IPlugIn plugIn;
                        if (plugIns.TryGetValue(text, out plugIn))
                        {
                            plugIn.Activate(services);
                        }
                        else
                        {
                            services.Write(text);
                        }
                    });
                }
                application.Dispatcher.Invoke(() =>
                {
                    foreach (IPlugIn plugIn in plugIns.Values)
                    {
                        plugIn.DeActivate();
                    }
                    application.Shutdown();
                });
            });
            reader.IsBackground = true;
            reader.Start();
            application.Run();
        }
    }
}
