// Stands in for the Microsoft.SmallBasic.Library runtime, with only the members that the program calls.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library {
    public struct Primitive {
        internal string text;

        public static implicit operator Primitive(string text) => new Primitive { text = text };
        public static implicit operator Primitive(double number) => number.ToString();
        /// <summary>
        /// Always adds the two values as numbers, with text that does not parse counting as 0,
        /// whereas Small Basic joins the two texts when either side is not a number.
        /// </summary>
        public static Primitive operator +(Primitive left, Primitive right) => left.Number + right.Number;
        public static bool ConvertToBoolean(Primitive primitive) => primitive.text == "True";

        internal float Number => float.TryParse(text, out var number) ? number : 0;
        internal Color Color => ColorTranslator.FromHtml(text);
    }

    public static class GraphicsWindow {
        internal static Form form;
        internal static readonly Bitmap drawing = new Bitmap(2000, 2000);
        private static readonly Random random = new Random();
        private static Color penColor;
        private static float penWidth = 2;
        private static bool italic;

        private static object OnWindow(Func<object> action) => form.Invoke(action);

        private static void Draw(Action<Graphics> action) => OnWindow(() => {
            using (var graphics = Graphics.FromImage(drawing)) action(graphics);
            form.Invalidate();
            return null;
        });

        private static Pen Pen => new Pen(penColor, penWidth);
        private static Point Pointer => (Point)OnWindow(() => form.PointToClient(Control.MousePosition));

        public static Primitive Title { set => OnWindow(() => form.Text = value.text); }
        public static Primitive Height { set => OnWindow(() => form.ClientSize = new Size(form.ClientSize.Width, (int)value.Number)); }
        public static Primitive Width { set => OnWindow(() => form.ClientSize = new Size((int)value.Number, form.ClientSize.Height)); }
        public static Primitive BackgroundColor { set => OnWindow(() => form.BackColor = value.Color); }
        public static Primitive PenColor { set => penColor = value.Color; }
        public static Primitive PenWidth { set => penWidth = value.Number; }
        public static Primitive FontItalic { set => italic = Primitive.ConvertToBoolean(value); }
        public static Primitive MouseX => Pointer.X;
        public static Primitive MouseY => Pointer.Y;

        public static void DrawRectangle(Primitive x, Primitive y, Primitive width, Primitive height) =>
            Draw(graphics => graphics.DrawRectangle(Pen, x.Number, y.Number, width.Number, height.Number));

        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2) =>
            Draw(graphics => graphics.DrawLine(Pen, x1.Number, y1.Number, x2.Number, y2.Number));

        /// <summary>
        /// Draws with a fixed deep sky blue brush and a 12-point sans-serif font, where Small Basic
        /// uses the current BrushColor, FontName and FontSize.
        /// </summary>
        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text) =>
            Draw(graphics => graphics.DrawString(text.text, new Font(FontFamily.GenericSansSerif, 12, italic ? FontStyle.Italic : 0),
                Brushes.DeepSkyBlue, new RectangleF(x.Number, y.Number, width.Number, 2000)));

        public static void SetPixel(Primitive x, Primitive y, Primitive color) =>
            Draw(graphics => graphics.FillRectangle(new SolidBrush(color.Color), x.Number, y.Number, 1, 1));

        public static Primitive GetRandomColor() => "#" + random.Next(0x1000000).ToString("X6");
    }

    public static class Mouse {
        public static Primitive IsLeftButtonDown => Control.MouseButtons.HasFlag(MouseButtons.Left) ? "True" : "False";
    }

    public static class Program {
        public static void Delay(Primitive milliseconds) => Thread.Sleep((int)milliseconds.Number);
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        public static void BeginProgram() {
            var ready = new ManualResetEvent(false);
            new Thread(() => {
                var form = GraphicsWindow.form = new Form();
                form.Paint += (sender, e) => e.Graphics.DrawImage(GraphicsWindow.drawing, 0, 0);
                form.Shown += delegate { ready.Set(); };
                form.FormClosed += delegate { Environment.Exit(0); };
                Application.Run(form);
            }).Start();
            ready.WaitOne();
        }
    }
}
