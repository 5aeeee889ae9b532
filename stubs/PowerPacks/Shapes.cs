// Stand-in for Microsoft.VisualBasic.PowerPacks: ShapeContainer, Shape and RectangleShape with only
// the members that FrmHlavni.Designer.cs calls. The container draws the rectangles' borders and
// moves or stretches each shape with its anchored edges when it is resized.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeContainer : Control
    {
        private Size predchoziVelikost;
        private bool meritko;

        public List<Shape> Shapes { get; } = new List<Shape>();

        public ShapeContainer()
        {
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (!meritko)
                foreach (Shape tvar in Shapes)
                    tvar.Posun(Width - predchoziVelikost.Width, Height - predchoziVelikost.Height);
            predchoziVelikost = Size;
            Invalidate();
        }

        /// <summary>
        /// Scaling of the form (AutoScaleMode) scales the shapes with the container.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            foreach (Shape tvar in Shapes)
                tvar.Zmen(factor);
            meritko = true;
            base.ScaleControl(factor, specified);
            meritko = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape tvar in Shapes)
                tvar.Kresli(e.Graphics);
        }
    }

    public abstract class Shape
    {
        public string Name { get; set; }
        public AnchorStyles Anchor { get; set; } = AnchorStyles.Top | AnchorStyles.Left;
        public Color BorderColor { get; set; } = SystemColors.WindowText;
        public Point Location { get; set; }
        public Size Size { get; set; }

        /// <summary>
        /// An edge anchored on both sides stretches with the container, one anchored on the far
        /// side only moves with it.
        /// </summary>
        internal void Posun(int dx, int dy)
        {
            if ((Anchor & AnchorStyles.Right) != 0)
            {
                if ((Anchor & AnchorStyles.Left) != 0) Size = new Size(Size.Width + dx, Size.Height);
                else Location = new Point(Location.X + dx, Location.Y);
            }
            if ((Anchor & AnchorStyles.Bottom) != 0)
            {
                if ((Anchor & AnchorStyles.Top) != 0) Size = new Size(Size.Width, Size.Height + dy);
                else Location = new Point(Location.X, Location.Y + dy);
            }
        }

        internal void Zmen(SizeF factor)
        {
            Location = new Point((int)System.Math.Round(Location.X * factor.Width), (int)System.Math.Round(Location.Y * factor.Height));
            Size = new Size((int)System.Math.Round(Size.Width * factor.Width), (int)System.Math.Round(Size.Height * factor.Height));
        }

        internal abstract void Kresli(Graphics g);
    }

    public class RectangleShape : Shape
    {
        internal override void Kresli(Graphics g)
        {
            using (Pen pero = new Pen(BorderColor))
                g.DrawRectangle(pero, new Rectangle(Location, Size));
        }
    }
}
