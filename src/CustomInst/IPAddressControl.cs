using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EVVETIASmartInstallation
{
    /// <summary>
    /// An IPv4 address box: four numeric fields of up to three digits with dots between them.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private TextBox[] fields = new TextBox[4];
        private Label[] dots = new Label[3];
        private bool autoHeight = false;

        public IPAddressControl()
        {
            this.SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = new TextBox();
                fields[i].BorderStyle = BorderStyle.None;
                fields[i].MaxLength = 3;
                fields[i].TextAlign = HorizontalAlignment.Center;
                // Only the first field is a tab stop until AllowInternalTab is set.
                fields[i].TabStop = i == 0;
                fields[i].KeyPress += new KeyPressEventHandler(this.FieldKeyPress);
                fields[i].TextChanged += new EventHandler(this.FieldTextChanged);
                this.Controls.Add(fields[i]);
                if (i < dots.Length)
                {
                    dots[i] = new Label();
                    dots[i].AutoSize = true;
                    dots[i].Text = ".";
                    this.Controls.Add(dots[i]);
                }
            }
            this.ResumeLayout(false);
        }

        /// <summary>
        /// When true, Tab moves between the four fields before it leaves the control.
        /// </summary>
        public bool AllowInternalTab
        {
            get { return fields[1].TabStop; }
            set
            {
                for (int i = 1; i < fields.Length; i++)
                {
                    fields[i].TabStop = value;
                }
            }
        }

        /// <summary>
        /// When true, the height of the control follows its font.
        /// </summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set
            {
                autoHeight = value;
                FitHeight();
            }
        }

        /// <summary>
        /// Makes the four fields read-only.
        /// </summary>
        public bool ReadOnly
        {
            get { return fields[0].ReadOnly; }
            set
            {
                foreach (TextBox field in fields)
                {
                    field.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// The four fields joined with "."; setting it splits the value on "." into the fields.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(fields, field => field.Text)); }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i].Text = i < parts.Length ? parts[i] : string.Empty;
                }
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (autoHeight)
            {
                height = fields[0].PreferredHeight + (this.Height - this.ClientSize.Height);
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            SetBoundsCore(this.Left, this.Top, this.Width, this.Height, BoundsSpecified.Height);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int dotWidth = dots[0].PreferredWidth;
            int fieldWidth = (this.ClientSize.Width - dotWidth * dots.Length) / fields.Length;
            int left = 0;
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetBounds(left, (this.ClientSize.Height - fields[i].Height) / 2, fieldWidth, fields[i].Height);
                left += fieldWidth;
                if (i < dots.Length)
                {
                    dots[i].Location = new Point(left, (this.ClientSize.Height - dots[i].Height) / 2);
                    left += dotWidth;
                }
            }
        }

        /// <summary>
        /// Lets digits and editing keys through; '.' after a digit moves on to the next field, so
        /// the '.' typed right after a third digit's move is not taken twice.
        /// </summary>
        private void FieldKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            if (e.KeyChar == '.')
            {
                if (field.SelectionStart > 0)
                {
                    MoveToNextField(field);
                }
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A third digit typed into a field (the caret at its end) moves on to the next field;
        /// a value set through Text leaves the caret at the start and stays.
        /// </summary>
        private void FieldTextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            if (field.Focused && field.TextLength == field.MaxLength && field.SelectionStart == field.MaxLength)
            {
                MoveToNextField(field);
            }
        }

        private void MoveToNextField(TextBox field)
        {
            int next = Array.IndexOf(fields, field) + 1;
            if (next < fields.Length)
            {
                fields[next].Focus();
                fields[next].SelectAll();
            }
        }
    }
}
