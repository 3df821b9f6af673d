/*
 * Plug-in named "TestWriter" that keeps one window bound to a TestWriterViewModel, creating it on
 * first activation, bringing it forward later and closing it on deactivation.
 */
using SellaVia.Common;
using SellaVia.TestWriter.ViewModels;



namespace SellaVia.TestWriter.PlugIn
{
    [PlugInNameAttribute("TestWriter")]
    public class TestWriterPlugIn : IPlugIn
    {
        TestWriterWindow testWriterWindow;

        public void Activate(IApplicationServices applicationServices)
        {
            // After DeActivate the field still holds the closed window, so Show throws here in WPF
            // and the catch replaces it with a new window and view model.
            try
            {
                if (testWriterWindow == null)
                {
                    testWriterWindow = new TestWriterWindow("TestWriter", new TestWriterViewModel(applicationServices));
                }
                testWriterWindow.Show();
                testWriterWindow.Activate();
            }
            catch
            {
                // 例外になる場合、ウィンドウオブジェクトを作り直す
                testWriterWindow = new TestWriterWindow("TestWriter", new TestWriterViewModel(applicationServices));
                testWriterWindow.Show();
            }
        }

        public void DeActivate()
        {
            if (testWriterWindow != null)
            {
                testWriterWindow.Close();
            }
        }
    }
}
