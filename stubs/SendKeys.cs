// Stand-in for System.Windows.Forms.SendKeys.SendWait: Mono's own throws IndexOutOfRangeException for
// any character outside its key table, every Devanagari one among them. This one types into the
// TargetWindow's text box at the caret: {BACKSPACE} removes the character before it, {ADD} types +,
// every other character is typed as it is.
namespace System.Windows.Forms
{
    static class SendKeys
    {
        public static void SendWait(string keys)
        {
            TextBox box = CaldaLia.TargetWindow.Box;
            int caret = box.SelectionStart;
            if (keys == "{BACKSPACE}")
            {
                if (caret == 0)
                    return;
                box.Text = box.Text.Remove(caret - 1, 1);
                box.SelectionStart = caret - 1;
            }
            else
            {
                string typed = keys == "{ADD}" ? "+" : keys;
                box.Text = box.Text.Insert(caret, typed);
                box.SelectionStart = caret + typed.Length;
            }
        }
    }
}
