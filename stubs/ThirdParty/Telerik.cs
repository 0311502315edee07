// Stand-in for Telerik UI for WinForms, which no registry serves: thin subclasses of the Windows Forms
// controls with only the members that the launcher calls. RadMessageBox hands on to MessageBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public enum RadMessageIcon
    {
        Question = MessageBoxIcon.Question
    }

    public static class RadMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, (MessageBoxIcon)icon);
        }

        /// <summary>
        /// Does nothing in this stub, unlike Telerik, where it sets the theme that later message
        /// boxes use.
        /// </summary>
        public static void SetThemeName(string themeName)
        {
        }
    }

    /// <summary>
    /// Its properties are only stored in this stub, unlike Telerik, where ApplyShapeToControl clips
    /// the form to the element's shape.
    /// </summary>
    public class RootRadElement
    {
        public bool ApplyShapeToControl { get; set; }
        public Size MaxSize { get; set; }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum WaitingBarStyles
    {
        DotsSpinner
    }
}

namespace Telerik.WinControls.Themes
{
    public class VisualStudio2012LightTheme : Component
    {
    }
}

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBox : TextBox
    {
    }

    public class RadButton : Button
    {
    }

    public class DotsSpinnerWaitingBarIndicatorElement
    {
        public double DistanceBetweenDots { get; set; }
        public int DotRadius { get; set; }
        public Color ElementColor { get; set; }
        public string Name { get; set; }
        public int Radius { get; set; }
    }

    /// <summary>
    /// Draws its indicators' dots in a circle while waiting; they do not spin.
    /// </summary>
    public class RadWaitingBar : Control, ISupportInitialize
    {
        private bool _waiting;

        public List<DotsSpinnerWaitingBarIndicatorElement> WaitingIndicators { get; } = new List<DotsSpinnerWaitingBarIndicatorElement>();
        /// <summary>
        /// Stored but never read in this stub, unlike Telerik, where it sets how fast the indicator
        /// moves.
        /// </summary>
        public int WaitingSpeed { get; set; }
        public WaitingBarStyles WaitingStyle { get; set; }

        public void StartWaiting()
        {
            _waiting = true;
            Invalidate();
        }

        public void StopWaiting()
        {
            _waiting = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_waiting) return;

            foreach (var indicator in WaitingIndicators)
                using (var brush = new SolidBrush(indicator.ElementColor))
                    for (var i = 0; i < 8; i++)
                    {
                        var x = Width / 2 + indicator.Radius * Math.Cos(i * Math.PI / 4) - indicator.DotRadius;
                        var y = Height / 2 + indicator.Radius * Math.Sin(i * Math.PI / 4) - indicator.DotRadius;
                        e.Graphics.FillEllipse(brush, (float)x, (float)y, indicator.DotRadius * 2, indicator.DotRadius * 2);
                    }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
