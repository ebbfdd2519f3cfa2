using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Autodesk.UIModel.Events
{
    /// <summary>
    /// Text box that defers "select all" to mouse up, so a click selects everything but a drag or
    /// typing keeps normal selection.
    /// </summary>
    internal class AdTextBox_ClickToSelectAll : AdTextBox
    {
        /// <summary>
        /// When false, gaining keyboard focus no longer arms select-all; the first click into an
        /// unfocused box still arms it.
        /// </summary>
        public bool EnableSelectAllClick { get; set; } = true;
        private enum MOUSEBEHAVIOR
        {
            DEFAULT = 0,    // don't do special handling
            SELECT_ALL = 1, // handle a potential click as a "select all"
        }

        /// <summary>
        /// Armed on focus or first click and consumed by the next mouse up; a drag or key press
        /// disarms it.
        /// </summary>
        private MOUSEBEHAVIOR m_mouseBehavior;
        /// <summary>
        /// Compared against later mouse-move positions to tell a drag-selection from a plain click.
        /// </summary>
        private Point m_mouseDownPosition; // store initial mouse position to determine if the user used the mouse to select
        /// <summary>
        /// Arms select-all so the mouse up that follows a focusing click selects the whole text.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);

            if (EnableSelectAllClick)
                m_mouseBehavior = MOUSEBEHAVIOR.SELECT_ALL;

            // Records the pointer position at focus time, so a move before the next mouse down can
            // also disarm select-all.
            m_mouseDownPosition = Mouse.GetPosition(this);
        }

        /// SPROF-16365 - [property panel] - do not "select all" the text in an ADtextbox on mouse down to simplify
        /// DblClick to select word behavior (when clicking again on the textbox). However, we want to keep the default
        /// select all on keyboard focus behavior. The following code handles this
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // if the textbox just had keyboard focus, its not yet focused until the next Preview mouse down event.
            // if this is the case, treat this event just like the OnGotKeyboardFocus event
            if (Keyboard.FocusedElement == this)
            {
                // Still armed from the focus change: collapse the caret now so the select-all on
                // mouse up starts from a clean selection.
                if (m_mouseBehavior == MOUSEBEHAVIOR.SELECT_ALL)
                {
                    // An empty selection keeps the base handler from extending an old selection
                    // before mouse up.
                    Select(0, 0);
                }
                else if (e.ClickCount >= 3)
                {
                    // A triple click re-arms select-all, so mouse up selects the whole text.
                    m_mouseBehavior = MOUSEBEHAVIOR.SELECT_ALL;
                }
            }
            else
            {
                // do not select all on mouse down, instead do nothing.
                //    the selection will be performed on mouse up - to emulate windows default click behavior
                m_mouseBehavior = MOUSEBEHAVIOR.SELECT_ALL;
                // Clears any selection left from an earlier focus before the base handler places
                // the caret.
                Select(0, 0);
            }
            // Must be taken before the base call so the mouse-move check compares against the
            // press point.
            m_mouseDownPosition = e.GetPosition(this);

            // Runs last so the base caret placement sees the collapsed selection set above.
            base.OnPreviewMouseDown(e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            // The base handler runs first; the select-all below then overrides whatever selection
            // it left.
            base.OnMouseUp(e);

            // Fires once per arming; the state goes back to DEFAULT, so later clicks keep normal
            // caret placement.
            if (m_mouseBehavior == MOUSEBEHAVIOR.SELECT_ALL)
            {
                SelectAll();
                m_mouseBehavior = MOUSEBEHAVIOR.DEFAULT;
            }
        }

        /// <summary>
        /// Any button held while the pointer leaves the press point counts as a drag and cancels
        /// select-all.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ((e.LeftButton == MouseButtonState.Pressed) ||
                (e.RightButton == MouseButtonState.Pressed) ||
                (e.MiddleButton == MouseButtonState.Pressed))
            {
                // Exact point equality, so even a one-pixel move counts as a drag.
                if (e.GetPosition(this) != m_mouseDownPosition)
                {
                    // the mouse has been moved after mouse down event - the user is doing their own selection
                    // put back default behavior
                    m_mouseBehavior = MOUSEBEHAVIOR.DEFAULT;
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Set before the base handler so keys such as Shift+arrow are not overwritten by a
            // pending select-all.
            m_mouseBehavior = MOUSEBEHAVIOR.DEFAULT;  // keyboard input , revert to default windows behavior
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// double click select behavior is instead done using the behavior described below
        ///   When double clicking within a word, select the word from cursor position to the first delimiter (before and after the cursor)
        ///   When double clicking in between words, select the words before and after the cursor, in their entirety
        /// Words are delimited by space characters.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            // The base handler runs first; its word selection is then replaced by the
            // space-delimited range below.
            base.OnMouseDoubleClick(e);

            // Example: in "ab cd" with the caret at 4, nStart becomes 3 and nStop becomes 5, so
            // "cd" is selected.
            string strText = Text;
            int nCurIndex = SelectionStart;

            // A caret at the end (including empty text) leaves the base selection alone; FindIndex
            // below needs an index inside the text.
            if (nCurIndex >= strText.Length)
                return;
            // cursor cmd goes 1 purely space character behind... so need to start from 1 space character before!

            List<char> listText = strText.ToList();

            // to lfet of the curosr
            int nStart = nCurIndex - 1;
            // At index 0 there is nothing to the left, so the word starts at 0 after the
            // increment.
            if (nStart != -1)
                nStart = listText.FindLastIndex(nStart, a => a != ' ');// find last non-space character before

            // Searches back from the last non-space character to the space before its word; -1
            // means the word starts the text.
            if (nStart != -1)
                nStart = listText.FindLastIndex(nStart, a => a == ' ');// find last white space character before

            // Moves from the space, or from -1, onto the first character of the word.
            nStart++;

            // to right of cursor
            int nStop = nCurIndex == 0 ? 0 : nCurIndex - 1;
            // Starts one character left of the caret so a caret right after a word still includes
            // that word's trailing spaces.
            if (nStop != -1)
                nStop = listText.FindIndex(nStop, a => a == ' ');  // find first white space character after

            // Skips the run of spaces so the selection ends at the start of the next word.
            if (nStop != -1)
                nStop = listText.FindIndex(nStop, a => a != ' ');  // find first non-space character after

            // No space or no following word means the selection runs to the end of the text.
            if (nStop == -1)
                nStop = strText.Length;

            // Length is nStop - nStart; both ends lie inside 0..Text.Length.
            Select(nStart, nStop - nStart);
            // Marked handled so no later handler replaces the selection with its own word
            // selection.
            e.Handled = true;

            // JIRA SPROF-16365 - do not "select all" on ADtextbox on mouse down so as not to interfer with DBL click to select behavior.
            // The following code handles this behavior
        }
    }
}
