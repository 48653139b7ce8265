/*
 * A text box with a fixed-width "..." button docked to its right. Button clicks are raised again
 * as ButtonClick with this control as sender, and Text and AllowEdit read and write the inner text
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sm.Forms.Controls {
    /// <summary>
    /// Поле ввода с кнопкой «...» справа.
    /// </summary>
    public class ButtonEdit : UserControl {
        #region Private fields

        private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill };

        // Мелкий шрифт: текст кнопки виден и когда форма сжимает поле по высоте
        private readonly Button _button = new Button { Dock = DockStyle.Right, Width = 30, Text = "...", Font = new Font(FontFamily.GenericSansSerif, 6F) };

        #endregion

        #region Construction

        public ButtonEdit() {
            // The text box is added before the button: WinForms docks the control added last
            // first, so the button takes its right strip and the filling text box takes the rest.
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._button);
            this._button.Click += (sender, e) => this.ButtonClick?.Invoke(this, e);
        }

        #endregion

        #region Properties

        public bool AllowEdit {
            get {
                return !this._textBox.ReadOnly;
            }
            set {
                this._textBox.ReadOnly = !value;
            }
        }

        public override string Text {
            get {
                return this._textBox.Text;
            }
            set {
                this._textBox.Text = value;
            }
        }

        #endregion

        #region Events

        public event EventHandler ButtonClick;

        #endregion
    }
}
