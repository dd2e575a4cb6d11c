using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.UserControls
{
    /// <summary>
    /// Text box whose input is held to Mask through a MaskedTextProvider. Text is what the box
    /// shows: the entered characters with the mask's literals up to the last one entered, so
    /// "5551234567" reads "(555) 123-4567" and an empty box reads "". Text set from outside
    /// (binding, code, cut, undo) is put through the mask too; characters that do not fit are
    /// dropped.
    /// </summary>
    public class MaskedTextBox : TextBox
    {
        MaskedTextProvider provider;
        bool refreshing;

        /// <summary>
        /// Mask in MaskedTextProvider terms (9 optional digit, 0 required digit, others literal).
        /// Every caller is a phone number box, so it starts as the US and Canada phone mask; an
        /// empty mask leaves a plain text box.
        /// </summary>
        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Mask.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register("Mask", typeof(string), typeof(MaskedTextBox), new PropertyMetadata("(999) 000-0000", MaskChanged));

        static void MaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MaskedTextBox This = (MaskedTextBox)d;
            This.CreateProvider();
            This.Load(This.Text);
        }

        public MaskedTextBox()
        {
            CreateProvider();
            DataObject.AddPastingHandler(this, OnPasting);
        }

        void CreateProvider()
        {
            provider = string.IsNullOrEmpty(Mask) ? null : new MaskedTextProvider(Mask);
        }

        /// <summary>
        /// Puts text through the mask and shows the result.
        /// </summary>
        void Load(string text)
        {
            if (provider == null)
            {
                return;
            }
            provider.Clear();
            if (!string.IsNullOrEmpty(text) && !provider.Set(text))
            {
                // Text that does not fit as a whole keeps the characters that do, in order.
                foreach (char c in text)
                {
                    provider.Add(c);
                }
            }
            Refresh(CaretIndex);
        }

        void Refresh(int caret)
        {
            string shown = (provider.AssignedEditPositionCount == 0) ? "" :
                provider.ToString(false, true, 0, provider.LastAssignedPosition + 1);
            // Text already in masked form is not set again, so merely showing a value does not
            // write it back through a binding.
            if (shown != (Text ?? ""))
            {
                refreshing = true;
                Text = shown;
                refreshing = false;
            }
            CaretIndex = Math.Min(caret, Text.Length);
        }

        /// <summary>
        /// Inserts at the caret, or replaces the selection; input the mask rejects changes nothing.
        /// </summary>
        void Insert(string text)
        {
            int testPosition;
            MaskedTextResultHint hint;
            bool done = (SelectionLength > 0)
                ? provider.Replace(text, SelectionStart, SelectionStart + SelectionLength - 1, out testPosition, out hint)
                : provider.InsertAt(text, SelectionStart, out testPosition, out hint);
            if (done)
            {
                Refresh(testPosition + 1);
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!refreshing)
            {
                Load(Text);
            }
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (provider == null || IsReadOnly || string.IsNullOrEmpty(e.Text) || char.IsControl(e.Text[0]))
            {
                base.OnPreviewTextInput(e);
                return;
            }
            e.Handled = true;
            Insert(e.Text);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (provider == null || IsReadOnly || (e.Key != Key.Back && e.Key != Key.Delete))
            {
                base.OnPreviewKeyDown(e);
                return;
            }
            e.Handled = true;

            int start = SelectionStart;
            int end = start + SelectionLength - 1;
            if (SelectionLength == 0)
            {
                // Backspace removes the entered character before the caret, Delete the one after;
                // literals are stepped over.
                start = (e.Key == Key.Back)
                    ? ((start == 0) ? -1 : provider.FindEditPositionFrom(start - 1, false))
                    : provider.FindEditPositionFrom(start, true);
                end = start;
            }
            if (start >= 0 && provider.RemoveAt(start, end))
            {
                Refresh(start);
            }
        }

        void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (provider == null || IsReadOnly)
            {
                return;
            }
            e.CancelCommand();
            string text = e.DataObject.GetData(DataFormats.UnicodeText) as string;
            if (!string.IsNullOrEmpty(text))
            {
                Insert(text);
            }
        }
    }
}
