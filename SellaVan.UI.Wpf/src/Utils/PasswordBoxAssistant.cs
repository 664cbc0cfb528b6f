/*
 * Attached properties that let a PasswordBox's password be data-bound: BindPassword turns syncing
 * on, and BoundPassword holds the bindable copy, two-way by default. Typing reaches BoundPassword
 * through a PasswordChanged handler that is attached only while BindPassword is true. A new
 * BoundPassword value is pushed into the box only when it differs. During the push the handler is
 * detached, so the box's own change event does not write the value back.
 */
using System.Windows;
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Utils
{
    /// <summary>
    /// Lets a PasswordBox's password be bound: BoundPassword follows the box's password both ways
    /// once BindPassword is set.
    /// </summary>
    public static class PasswordBoxAssistant
    {
        public static readonly DependencyProperty BoundPasswordProperty =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxAssistant),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnBoundPasswordChanged));

        public static readonly DependencyProperty BindPasswordProperty =
            DependencyProperty.RegisterAttached("BindPassword", typeof(bool), typeof(PasswordBoxAssistant),
                new PropertyMetadata(false, OnBindPasswordChanged));

        public static string GetBoundPassword(DependencyObject element)
        {
            return (string)element.GetValue(BoundPasswordProperty);
        }

        public static void SetBoundPassword(DependencyObject element, string value)
        {
            element.SetValue(BoundPasswordProperty, value);
        }

        public static bool GetBindPassword(DependencyObject element)
        {
            return (bool)element.GetValue(BindPasswordProperty);
        }

        public static void SetBindPassword(DependencyObject element, bool value)
        {
            element.SetValue(BindPasswordProperty, value);
        }

        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as PasswordBox;
            // Elements other than PasswordBox are ignored, as is any box with BindPassword false,
            // so a BoundPassword value set before BindPassword does not reach the box.
            if (box == null || !GetBindPassword(box))
                return;

            // A null value from the binding clears the box.
            string password = (string)e.NewValue ?? string.Empty;
            // This comparison ends the round trip: after typing, PasswordChanged sets
            // BoundPassword to the box's own text, which arrives here equal and is not written
            // back.
            if (box.Password != password)
            {
                box.PasswordChanged -= PasswordChanged;
                box.Password = password;
                box.PasswordChanged += PasswordChanged;
            }
        }

        private static void OnBindPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as PasswordBox;
            if (box == null)
                return;

            // Removing the handler before adding it keeps at most one subscription per box.
            box.PasswordChanged -= PasswordChanged;
            if ((bool)e.NewValue)
                box.PasswordChanged += PasswordChanged;
        }

        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            SetBoundPassword(box, box.Password);
        }
    }
}
