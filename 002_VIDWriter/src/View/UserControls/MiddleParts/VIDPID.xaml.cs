/*
 * Holds a VID and PID pair plus a two-way choice of whether to use the default pair. Whenever the
 * handler runs with Usedefault at Left, it overwrites both strings with "FFFF" and "0000", the
 * same values the properties start with, and then announces a change named Usedefault.
 */
using System.Windows.Controls;
using System.ComponentModel;

using System.Windows;
using VIDWriter.Models;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.MiddleParts
{
    /// <summary>
    /// VIDPID.xaml에 대한 상호 작용 논리 입니다.
    /// </summary>
    public partial class VIDPID : UserControl, INotifyPropertyChanged
    {
        public VIDPID()
        {
            InitializeComponent();
        }

        #region VIDPID

        public static readonly DependencyProperty VIDProperty = DependencyProperty.Register("VID", typeof(string), typeof(VIDPID), new PropertyMetadata("FFFF"));
        public static readonly DependencyProperty PIDProperty = DependencyProperty.Register("PID", typeof(string), typeof(VIDPID), new PropertyMetadata("0000"));
        public static readonly DependencyProperty UsedefaultProperty = DependencyProperty.Register("Usedefault", typeof(SelectedValues), typeof(VIDPID), new PropertyMetadata(SelectedValues.Left));


        public string VID
        {
            get => (string)GetValue(VIDProperty);
            set => SetValue(VIDProperty, value);
        }

        public string PID
        {
            get => (string)GetValue(PIDProperty);
            set => SetValue(PIDProperty, value);
        }

        public SelectedValues Usedefault
        {
            get => (SelectedValues)GetValue(UsedefaultProperty);
            set => SetValue(UsedefaultProperty, value);
        }

        #endregion

        /// <summary>
        /// When Usedefault is not Left, any entered VID or PID is kept as it is. The reset writes
        /// through SetValue, so bindings on VID and PID update before the notification below.
        /// </summary>
        private void TwoChoiceRadio_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Usedefault == SelectedValues.Left)
            {
                PID = "0000";
                VID = "FFFF";
            }

            // The raised name is always Usedefault, whatever property name the sender reported.
            RaisePropertyChanged("Usedefault");
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
