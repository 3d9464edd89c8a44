/*
 * Runs an endless loop that draws a rectangle, two thick lines, text and a pixel in the graphics
 * window, then samples a random color and the mouse position. Drawing happens before sampling, so
 * each pass uses the values from the pass before. Holding the left button switches the background
 * to white and turns on italic text.
 */
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram {
    private static Microsoft.SmallBasic.Library.Primitive color;
    private static Microsoft.SmallBasic.Library.Primitive mouseX;
    private static Microsoft.SmallBasic.Library.Primitive mouseY;
    private static Microsoft.SmallBasic.Library.Primitive sum;

    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"Paint with Text and lines, GO CRAZY!";
        while (true) {
            Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)600d;
            Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)700d;
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = color;
            // The color value is passed as the width argument and sum as the height.
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(mouseX, mouseY, color, sum);
            // This is set after the rectangle is drawn, so every rectangle after the first pass
            // uses width 30.
            Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)30d;
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(mouseX, sum, mouseY, (Microsoft.SmallBasic.Library.Primitive)200d);
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(sum, mouseY, (Microsoft.SmallBasic.Library.Primitive)200d, mouseX);
            // This is reset on every pass, so a white background set below lasts only until the
            // next pass.
            Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Microsoft.SmallBasic.Library.Primitive)"Black";
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(mouseX, mouseY, (Microsoft.SmallBasic.Library.Primitive)150d, (Microsoft.SmallBasic.Library.Primitive)"Bust a move!");
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(mouseX, mouseY, (Microsoft.SmallBasic.Library.Primitive)150d, (Microsoft.SmallBasic.Library.Primitive)"Bust a move!");
            Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(mouseX, mouseY, color);
            color = Microsoft.SmallBasic.Library.GraphicsWindow.GetRandomColor();
            mouseX = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
            mouseY = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
            // With the mouse at (100, 250), sum is 350, which becomes a line coordinate on the
            // next pass.
            sum = mouseX + mouseY;
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsLeftButtonDown)) {
                Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Microsoft.SmallBasic.Library.Primitive)"White";
                // Nothing resets this, so text stays italic after the first click.
                Microsoft.SmallBasic.Library.GraphicsWindow.FontItalic = (Microsoft.SmallBasic.Library.Primitive)"True";
            }
            Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)80d);
        }
    }
}
