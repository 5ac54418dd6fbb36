/*
 * A masked text box that keeps the caret from resting past the end of the entered value. Where the
 * caret has gone beyond Value.Length, it writes Value back into Text and moves the caret. This
 * check runs on a click and on Right arrow; Space and End always send the caret to the end. Focus
 * by keyboard puts the caret at the end, and focus by click at position 0 keeps it there. Each
 * handler catches its exceptions and logs them instead of rethrowing.
 */
using System;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using C1.Silverlight;

namespace IxtaVel.Common
{
    public class MELBERENMaskedTextbox : C1MaskedTextBox
    {
        /// <summary>
        /// Set on mouse down and cleared in OnGotFocus, so a focus that follows a click is handled
        /// apart from keyboard focus.
        /// </summary>
        bool IsMouseEvent = false;
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            try
            {
                IsMouseEvent = true;
                base.OnMouseLeftButtonDown(e);
                // For example, with Value "12" and the caret at 5, Text becomes "12" and the caret
                // moves to 2.
                if (base.SelectionStart > base.Value.Length)
                {
                    base.Text = base.Value;
                    base.SelectionStart = base.Value.Length;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENMaskedTextbox.cs", "OnMouseLeftButtonDown", ex);
            }
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                if (!IsMouseEvent)
                {
                    base.Text = base.Value;
                    base.SelectionStart = base.Value.Length;
                }
                else if (base.SelectionStart == 0)
                {
                    base.Text = base.Value;
                    base.SelectionStart = 0;
                }
                IsMouseEvent = false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENMaskedTextbox.cs", "OnGotFocus", ex);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (Key.Right == e.Key)
                {
                    if (base.SelectionStart > base.Value.Length)
                    {
                        base.Text = base.Value;
                        base.SelectionStart = base.Value.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENMaskedTextbox.cs", "OnKeyDown", ex);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                base.OnKeyUp(e);
                // Runs on key up, after the base class has applied the key, and sends the caret to
                // the end whatever its position.
                if (Key.Space == e.Key || Key.End == e.Key)
                {
                    base.Text = base.Value;
                    base.SelectionStart = base.Value.Length;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENMaskedTextbox.cs", "OnKeyUp", ex);
            }
        }
    }
}
