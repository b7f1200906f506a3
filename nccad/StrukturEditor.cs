using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace nccad
{
    /// <summary>
    /// One row per public field of a data struct (a check box for bool, a text field for
    /// numbers and text), for the dialogs that show or edit such a struct as it is (the machine
    /// model, the rotary axes, the STL data of a part). The label of a row is the field name
    /// as text key. Nested structs are not listed.
    /// </summary>
    internal class StrukturEditor : Panel
    {
        private readonly FieldInfo[] Felder;
        private readonly Control[] Eingaben;

        internal StrukturEditor(Type Typ, bool NurLesen)
        {
            AutoScroll = true;
            Felder = Array.FindAll(Typ.GetFields(BindingFlags.Public | BindingFlags.Instance),
                f => f.FieldType == typeof(bool) || f.FieldType == typeof(string) || f.FieldType.IsPrimitive);
            Eingaben = new Control[Felder.Length];
            for (int i = 0; i < Felder.Length; i++)
            {
                Label Bez = new Label { Text = Sprache_nccad.TexteNccad.GetText(Felder[i].Name), Name = "lbl" + Felder[i].Name };
                Bez.SetBounds(4, 6 + i * 26, 200, 20);
                Control Eingabe = Felder[i].FieldType == typeof(bool) ? (Control)new CheckBox() : new TextBox { ReadOnly = NurLesen };
                Eingabe.Name = Felder[i].Name;
                Eingabe.Enabled = !(NurLesen && Eingabe is CheckBox);
                Eingabe.SetBounds(208, 4 + i * 26, 110, 20);
                Eingaben[i] = Eingabe;
                Controls.Add(Bez);
                Controls.Add(Eingabe);
            }
        }

        /// <summary>The height the rows need.</summary>
        internal int Hoehe { get { return 10 + Felder.Length * 26; } }

        internal void Anzeigen(object Daten)
        {
            for (int i = 0; i < Felder.Length; i++)
            {
                object Wert = Felder[i].GetValue(Daten);
                if (Eingaben[i] is CheckBox)
                    ((CheckBox)Eingaben[i]).Checked = (bool)Wert;
                else
                    Eingaben[i].Text = Convert.ToString(Wert, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Writes the rows into the boxed struct; a row whose text is no value of its field keeps the field.</summary>
        internal void Uebernehmen(object Daten)
        {
            for (int i = 0; i < Felder.Length; i++)
            {
                if (Eingaben[i] is CheckBox)
                {
                    Felder[i].SetValue(Daten, ((CheckBox)Eingaben[i]).Checked);
                    continue;
                }
                try
                {
                    Felder[i].SetValue(Daten, Convert.ChangeType(Eingaben[i].Text.Trim(), Felder[i].FieldType, CultureInfo.InvariantCulture));
                }
                catch (FormatException) { }
                catch (OverflowException) { }
            }
        }
    }
}
