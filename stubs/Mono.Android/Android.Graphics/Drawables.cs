// Stand-in for Android's android.graphics.drawable API: drawables remember what they show (a
// resource name, a bitmap's file, a colour) so the device can print an image view's source.
using System;
using Android.Content.Res;
using AndroidStandIn;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable() { }

        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public int Alpha { get; set; } = 255;
        public Rect Bounds { get; } = new Rect();

        public void SetBounds(int left, int top, int right, int bottom) => Bounds.Set(left, top, right, bottom);

        public virtual Drawable Mutate() => this;

        /// <summary>
        /// Empty in this stub, as SetTint below is; Android applies the filter or tint when
        /// drawing, and Describe shows neither.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }

        public void SetTint(int tintColor) { }

        internal abstract string Describe();

        /// <summary>A drawable resource of the app (res/drawable/NAME), known by its name.</summary>
        internal static Drawable FromResource(int id)
        {
            if (id == 0) return null;
            var name = AppResources.NameOf("Drawable", id) ?? AppResources.NameOf("Mipmap", id);
            if (name == null)
            {
                var color = AppResources.NameOf("Color", id);
                if (color != null)
                    return new ColorDrawable(new Color(Resources.App.GetColor(id)));
                throw new Resources.NotFoundException($"Drawable resource ID #0x{id:x}");
            }
            return new ResourceDrawable(id, name);
        }
    }

    internal sealed class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }
        public string Name { get; }

        /// <summary>
        /// Always a fixed 24 dp square, whereas Android takes the size from the image itself.
        /// </summary>
        public override int IntrinsicWidth => (int)(24 * Device.Density);
        public override int IntrinsicHeight => (int)(24 * Device.Density);

        internal override string Describe() => "@drawable/" + Name;
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        /// <summary>
        /// The resources argument is ignored, whereas Android uses its density to scale the bitmap.
        /// </summary>
        public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }

        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;

        internal override string Describe() => Bitmap == null ? "bitmap:null" : $"bitmap:{Bitmap.Source} ({Bitmap.Width}x{Bitmap.Height})";
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable() { }

        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; set; }

        internal override string Describe() => "color:" + Color;
    }

    public class GradientDrawable : Drawable
    {
        public GradientDrawable() { }

        public Color FillColor { get; private set; }
        public float CornerRadius { get; set; }
        public ShapeType Shape { get; private set; }

        public void SetColor(int argb) => FillColor = new Color(argb);
        public void SetColor(Color color) => FillColor = color;
        public void SetCornerRadius(float radius) => CornerRadius = radius;
        /// <summary>
        /// Empty here, so no outline is recorded.
        /// </summary>
        public void SetStroke(int width, Color color) { }
        public void SetShape(ShapeType shape) => Shape = shape;

        public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

        internal override string Describe() => "shape:" + Shape.ToString().ToLowerInvariant() + " " + FillColor;
    }
}

namespace Android.Graphics
{
    public static class PorterDuff
    {
        public enum Mode { Clear, Src, Dst, SrcOver, DstOver, SrcIn, DstIn, SrcOut, DstOut, SrcAtop, DstAtop, Xor, Multiply, Screen }
    }
}
