using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CheckComboBoxTest
{
    /// <summary>
    /// ComboBox do wyboru kilku pozycji: rozwinięcie pokazuje listę z polami wyboru zamiast zwykłej listy,
    /// a tekst pola to nazwy zaznaczonych pozycji rozdzielone ValueSeparator. tempCheckedState trzyma
    /// zaznaczenia sprzed rozwinięcia; zamknięcie klawiszem Escape je przywraca.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private CheckedListBox lista = new CheckedListBox();
        private ToolStripDropDown rozwiniecie = new ToolStripDropDown();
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
                Synchronizuj();
                return lista.CheckedItems;
            }
        }

        public CheckedComboBox()
        {
            lista.BorderStyle = BorderStyle.None;
            ToolStripControlHost host = new ToolStripControlHost(lista);
            host.Margin = host.Padding = Padding.Empty;
            host.AutoSize = false;
            rozwiniecie.Padding = Padding.Empty;
            rozwiniecie.Items.Add(host);
            rozwiniecie.Closed += Rozwiniecie_Closed;
        }

        public void SetItemChecked(int index, bool value)
        {
            Synchronizuj();
            lista.SetItemChecked(index, value);
        }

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
            BeginInvoke(new MethodInvoker(() =>
            {
                DroppedDown = false;
                Synchronizuj();
                for (int i = 0; i < lista.Items.Count; i++)
                    tempCheckedState[i] = lista.GetItemChecked(i);
                rozwiniecie.Items[0].Size = new System.Drawing.Size(Width, lista.ItemHeight * (MaxDropDownItems + 1));
                rozwiniecie.Show(this, 0, Height);
            }));
        }

        private void Rozwiniecie_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard)
                foreach (KeyValuePair<int, bool> k in tempCheckedState.Where(k => k.Key < lista.Items.Count))
                    lista.SetItemChecked(k.Key, k.Value);
            Text = string.Join(ValueSeparator, lista.CheckedItems.Cast<object>().Select(o => GetItemText(o)));
        }
    }
}
