/*
 * Provides a combo box for picking several items. Opening the drop-down is intercepted, and a
 * borderless form holding a checked list is shown under the control instead. The checked list
 * mirrors the combo's Items and DisplayMember through Synchronizuj, which runs before checks are
 * read or set. Opening records each item's check in tempCheckedState and installs an application
 * message filter. A mouse click outside the popup or Enter commits the checks, and Escape restores
 * the recorded ones. Either way, closing writes the checked items' display texts, joined by
 * ValueSeparator, into Text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CheckComboBoxTest
{
    /// <summary>
    /// ComboBox do wyboru kilku pozycji: rozwinięcie pokazuje listę z polami wyboru zamiast zwykłej listy,
    /// a tekst pola to nazwy zaznaczonych pozycji rozdzielone ValueSeparator. tempCheckedState trzyma
    /// zaznaczenia sprzed rozwinięcia; zamknięcie klawiszem Escape je przywraca,
    /// a Enter lub kliknięcie poza listą je zatwierdza.
    /// </summary>
    public class CheckedComboBox : ComboBox, IMessageFilter
    {
        private CheckedListBox lista = new CheckedListBox();
        private Form rozwiniecie = new Form();
        /// <summary>
        /// Check state per item index, captured each time the popup opens; within this class only
        /// an Escape close reads it back.
        /// </summary>
        public Dictionary<int, bool> tempCheckedState = new Dictionary<int, bool>();
        public string ValueSeparator = ", ";

        public bool CheckOnClick
        {
            get { return lista.CheckOnClick; }
            set { lista.CheckOnClick = value; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get
            {
                // Synchronized first so the returned collection reflects the combo's current
                // items.
                Synchronizuj();
                return lista.CheckedItems;
            }
        }

        public CheckedComboBox()
        {
            lista.BorderStyle = BorderStyle.FixedSingle;
            lista.IntegralHeight = false;
            lista.Dock = DockStyle.Fill;
            lista.KeyDown += Lista_KeyDown;
            rozwiniecie.FormBorderStyle = FormBorderStyle.None;
            rozwiniecie.ShowInTaskbar = false;
            rozwiniecie.StartPosition = FormStartPosition.Manual;
            rozwiniecie.Controls.Add(lista);
        }

        public void SetItemChecked(int index, bool value)
        {
            Synchronizuj();
            lista.SetItemChecked(index, value);
        }

        /// <summary>
        /// Rebuilds the checked list from the combo's items only when the counts differ. A rebuild
        /// clears every check, so checks survive only while the item count stays the same.
        /// </summary>
        private void Synchronizuj()
        {
            lista.DisplayMember = DisplayMember;
            if (lista.Items.Count != Items.Count)
            {
                lista.Items.Clear();
                foreach (object o in Items)
                    lista.Items.Add(o);
            }
        }

        protected override void OnDropDown(System.EventArgs e)
        {
            base.OnDropDown(e);
            // Deferred with BeginInvoke so it runs after the native drop-down has opened; setting
            // DroppedDown to false then closes it, and the popup form takes its place.
            BeginInvoke(new MethodInvoker(() =>
            {
                DroppedDown = false;
                Synchronizuj();
                for (int i = 0; i < lista.Items.Count; i++)
                    tempCheckedState[i] = lista.GetItemChecked(i);
                // The popup sits right under the combo and is as wide as it; e.g. ItemHeight 13
                // and MaxDropDownItems 8 give 13*8+4 = 108 pixels of height.
                rozwiniecie.Bounds = new System.Drawing.Rectangle(PointToScreen(new System.Drawing.Point(0, Height)), new System.Drawing.Size(Width, lista.ItemHeight * MaxDropDownItems + 4));
                rozwiniecie.Show(FindForm());
                lista.Focus();
                Application.AddMessageFilter(this);
            }));
        }

        public bool PreFilterMessage(ref Message m)
        {
            // WM_LBUTTONDOWN, WM_RBUTTONDOWN poza listą
            if ((m.Msg == 0x201 || m.Msg == 0x204) && !rozwiniecie.Bounds.Contains(Cursor.Position))
                Zamknij(false);
            // Returning false lets the click still reach its target after the popup has closed.
            return false;
        }

        private void Lista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter)
                Zamknij(e.KeyCode == Keys.Escape);
        }

        /// <summary>
        /// Chowa rozwinięcie; przywroc = true cofa zaznaczenia do tempCheckedState.
        /// </summary>
        private void Zamknij(bool przywroc)
        {
            // Removed before the visibility check so the filter is dropped even when the popup is
            // already hidden.
            Application.RemoveMessageFilter(this);
            if (!rozwiniecie.Visible) return;
            rozwiniecie.Hide();
            // The restore skips recorded indices that are no longer present in the list.
            if (przywroc)
                foreach (KeyValuePair<int, bool> k in tempCheckedState.Where(k => k.Key < lista.Items.Count))
                    lista.SetItemChecked(k.Key, k.Value);
            Text = string.Join(ValueSeparator, lista.CheckedItems.Cast<object>().Select(o => GetItemText(o)));
        }
    }
}
