// Stand-in for the third-party IPAddressControlLib.IPAddressControl, which no package registry
// here serves. It holds an IPv4 address typed as four numbers of 0 to 255, with only the members
// that the program's dialogs use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];
        private readonly Label[] dots = new Label[3];
        private bool autoHeight;

        public IPAddressControl()
        {
            SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.TextAlign = HorizontalAlignment.Center;
                field.MaxLength = 3;
                field.KeyPress += Field_KeyPress;
                field.TextChanged += Field_TextChanged;
                fields[i] = field;
                Controls.Add(field);
                if (i < 3)
                {
                    dots[i] = new Label { Text = ".", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter };
                    Controls.Add(dots[i]);
                }
            }
            ResumeLayout(false);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutFields();
        }

        /// <summary>When false, Tab leaves the control instead of moving between its four fields.</summary>
        public bool AllowInternalTab
        {
            get { return fields[1].TabStop; }
            set { for (int i = 1; i < 4; i++) fields[i].TabStop = value; }
        }

        /// <summary>When true, the control's height follows its font.</summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set { autoHeight = value; if (value) Height = fields[0].PreferredHeight + 4; }
        }

        public bool ReadOnly
        {
            get { return fields[0].ReadOnly; }
            set { foreach (TextBox field in fields) field.ReadOnly = value; }
        }

        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(fields, f => f.Text)); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++) fields[i].Text = i < parts.Length ? parts[i] : "";
            }
        }

        /// <summary>The four numbers; an empty field counts as 0.</summary>
        public byte[] GetAddressBytes()
        {
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                byte.TryParse(fields[i].Text, out bytes[i]);
            }
            return bytes;
        }

        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < 4; i++) fields[i].Text = bytes[i].ToString();
        }

        private void LayoutFields()
        {
            const int dot = 8;
            int width = Math.Max(1, (ClientSize.Width - 3 * dot) / 4);
            int top = Math.Max(0, (ClientSize.Height - fields[0].PreferredHeight) / 2);
            for (int i = 0; i < 4; i++)
            {
                fields[i].SetBounds(i * (width + dot), top, width, fields[0].PreferredHeight);
                if (i < 3) dots[i].SetBounds(i * (width + dot) + width, 0, dot, ClientSize.Height);
            }
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only; a dot moves on to the next field.
            int index = Array.IndexOf(fields, sender);
            if (e.KeyChar == '.' && index < 3)
            {
                fields[index + 1].Focus();
                fields[index + 1].SelectAll();
            }
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != '\b';
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            int value;
            if (field.Text != "" && (!int.TryParse(field.Text, out value) || value > 255 || value < 0))
            {
                field.Text = "255";
            }
            OnTextChanged(EventArgs.Empty);
        }
    }
}
