/*
 * Shared state behind the window's bindings: the text plus three check-box flags, each setter
 * raising PropertyChanged only when its value actually changes. Subclasses supply
 * SetRecordEventHandler, which the record flag's setter calls so that checking the flag subscribes
 * to a host service event and unchecking it unsubscribes.
 */
using System.Windows;
using System.ComponentModel;



namespace SellaVia.TestWriter.ViewModels
{
    internal abstract class BaseViewModel : INotifyPropertyChanged
    {
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Protected so that subclass event handlers can read the flags and the text directly;
        /// topMost starts checked, while record and add start off.
        /// </summary>
        protected bool topMost_IsChecked = true;
        protected bool record_IsChecked = false;
        protected bool add_IsChecked = false;

        protected string text = string.Empty;

        #region Public Property
        /// <summary>
        /// データバインディング用プロパティ「追加」
        /// </summary>
        public bool Add_IsChecked
        {
            get { return add_IsChecked; }
            set
            {
                if (add_IsChecked != value)
                {
                    add_IsChecked = value;
                    OnPropertyChanged("Add_IsChecked");
                }
            }
        }

        /// <summary>
        /// データバインディング用プロパティ「記録」
        /// </summary>
        public bool Record_IsChecked
        {
            get { return record_IsChecked; }
            set
            {
                // The equality guard keeps a repeated true from subscribing the handler twice, and
                // the field is updated before SetRecordEventHandler so that the subclass reads the
                // new value.
                if(record_IsChecked != value)
                {
                    record_IsChecked = value;
                    this.SetRecordEventHandler();
                    OnPropertyChanged("Record_IsChecked");
                }
            }
        }

        /// <summary>
        /// データバインディング用プロパティ「テキスト」
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                if(text != value)
                {
                    text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        /// <summary>
        /// データバインディング用プロパティ「常時表示」
        /// </summary>
        public bool TopMost_IsChecked
        {
            get { return topMost_IsChecked; }
            set
            {
                if (topMost_IsChecked != value)
                {
                    topMost_IsChecked = value;
                    OnPropertyChanged("TopMost_IsChecked");
                }
            }
        }
        #endregion

        abstract protected void SetRecordEventHandler();

        #region Public Method
        public void Copy()
        {
            // Reads the backing field and puts it on the clipboard in the Text format.
            Clipboard.SetData(DataFormats.Text, text);
        }

        public void Clear()
        {
            // Goes through the property rather than the field so that bound controls get a Text
            // change notification; nothing is raised if the text is already empty.
            this.Text = string.Empty;
        }

        #endregion

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
