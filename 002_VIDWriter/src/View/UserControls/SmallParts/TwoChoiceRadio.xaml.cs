/*
 * Shows a two-way choice as a pair of radio buttons kept in step with the SelectedValue dependency
 * property. Changes flow both ways: the property's change callback sets each button's IsChecked,
 * and a checked button writes its side back into the property. The isClicked flag, shared by both
 * paths, stops the callback from raising PropertyChanged while a click is being written, so the
 * click path raises it once itself.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using VIDWriter.Models;

namespace VIDWriter.View.UserControls.SmallParts
{
    /// <summary>
    /// Two radio buttons holding one SelectedValues value. PropertyChanged("SelectedValue") is
    /// raised on every change, also when a binding first applies its value.
    /// </summary>
    public partial class TwoChoiceRadio : UserControl, INotifyPropertyChanged
    {
        public TwoChoiceRadio()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(SelectedValues), typeof(TwoChoiceRadio), new PropertyMetadata(SelectedValues.None, SelectedValue_Changed));
        public static readonly DependencyProperty LeftTextProperty = DependencyProperty.Register("LeftText", typeof(string), typeof(TwoChoiceRadio));
        public static readonly DependencyProperty RightTextProperty = DependencyProperty.Register("RightText", typeof(string), typeof(TwoChoiceRadio));

        public SelectedValues SelectedValue
        {
            get => (SelectedValues)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public string LeftText
        {
            get => (string)GetValue(LeftTextProperty);
            set => SetValue(LeftTextProperty, value);
        }

        public string RightText
        {
            get => (string)GetValue(RightTextProperty);
            set => SetValue(RightTextProperty, value);
        }

        /// <summary>
        /// A value applied through a binding has already reached its source, so the event is raised
        /// here. A click raises it in Radio_Checked instead, once its bindings have passed it on.
        /// </summary>
        private static void SelectedValue_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TwoChoiceRadio radio = (TwoChoiceRadio)d;
            // A value of None unchecks both buttons, while Left or Right checks exactly one of
            // them.
            radio.LeftRadio.IsChecked = radio.SelectedValue == SelectedValues.Left;
            radio.RightRadio.IsChecked = radio.SelectedValue == SelectedValues.Right;
            if (!radio.isClicked)
            {
                radio.RaisePropertyChanged("SelectedValue");
            }
        }

        private bool isClicked;

        private void Radio_Checked(object sender, RoutedEventArgs e)
        {
            // Any sender other than LeftRadio counts as Right.
            SelectedValues value = sender == LeftRadio ? SelectedValues.Left : SelectedValues.Right;
            // Setting IsChecked in SelectedValue_Changed can fire this handler again with a value
            // that already matches. Returning here stops that write from looping back and raising
            // the event twice.
            if (SelectedValue == value)
            {
                return;
            }
            // SetValue runs the change callback synchronously, so the flag is set only while that
            // callback runs.
            isClicked = true;
            SelectedValue = value;
            isClicked = false;
            RaisePropertyChanged("SelectedValue");
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Being protected and virtual, this lets a derived control see every notification.
        /// </summary>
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
